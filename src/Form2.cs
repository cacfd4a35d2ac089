using System.IO.Ports;
using System.Windows.Forms;

namespace makePCB
{
    public class Form2 : Form
    {
        public int lange { get; set; }
        public string[] srialCom { get; set; }
        public double[] magData { get; set; }
        public int srialBoudrate { get; set; }
        public int srialDatabits { get; set; }
        public Parity srialParity { get; set; }
        public Handshake srialHandsake { get; set; }
        public string srialComName { get; set; }
        public int[] keyBaind { get; set; }
    }
}
