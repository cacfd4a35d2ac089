using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace makePCB
{
    public class Form8 : Form
    {
        public int lange { get; set; }
        public int lifrect { get; set; }
        public bool opend { get; set; }
        public string acsecFile { get; set; }
        public Point lifSize { get; set; }
        public int outputed { get; set; }
        public ArrayList setLineFile { get; set; }
        public ArrayList setHoleFile { get; set; }
        public ArrayList setOutlineFile { get; set; }
        public int selExpFile { get; set; }
        public int locexp { get; set; }
    }
}
