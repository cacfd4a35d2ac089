#!/bin/sh
# Stand-in for the milling machine (a device, not rebuilt): a pseudo-terminal made by socat
# that keeps all the program sends in a log file, and modem.so, which lets Mono's SerialPort
# open it. Usage: stubs/mill.sh [port link] [log file]   (defaults: /dev/ttyUSB0, mill.log)
# Then start the program with LD_PRELOAD=<this folder>/modem.so and pick the port in Preferences.
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-/dev/ttyUSB0}
log=${2:-mill.log}
[ "$here/modem.so" -nt "$here/modem.c" ] || gcc -shared -fPIC -o "$here/modem.so" "$here/modem.c" -ldl || exit 1
exec socat -u pty,raw,echo=0,link="$port" open:"$log",creat,append
