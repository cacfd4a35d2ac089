using System.IO.Ports;
using System.Windows.Forms;

namespace makePCB
{
    public class Form7 : Form
    {
        public int lange { get; set; }
        public int setZitem { get; set; }
        public SerialPort setSerial { get; set; }
        public int[] keyBaind { get; set; }
        public int[] setPositon { get; set; }
        public double[] setOffset { get; set; }
        public bool setSerialInit { get; set; }
        public bool getPush { get; set; }
        public bool getPushZ { get; set; }
        public int[] setNowPos { get; set; }
        public int setWait { get; set; }
    }
}
