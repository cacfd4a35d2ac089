/*
 * Runs the main window. It loads up to three layers of segment data (line, hole, outline) and an
 * origin through Form6, turns them into integer steps of kBase, draws them scaled in pictureBox1,
 * and sends them as motion commands over serialPort1. Loading goes through genLineData, which
 * builds a display list and a job list per layer, and genHoleData, which turns hole segments into
 * crossing points. Output is driven by timer1: on each tick moveMODELA and setMODELApos advance a
 * state kept in gPos[kStatus], serialMove appends a command to gMsend and returns its travel time,
 * and serialSend writes the command once the DSR line is up, with that time setting the next tick.
 * gExpDsp names the layer being output and gExpCou indexes its list, and the paint handler reads
 * both to draw progress. Settings are read in Form1_Load and written back in Form1_FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Collections;
using System.Resources;

namespace makePCB
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Carries the Graphics source for one drawing pass. The paint handler fills gED and leaves
        /// gEP null, and the print handler does the reverse. viewLine, viewCircle and viewOrg pick
        /// whichever is set by testing gEP for null.
        /// </summary>
        struct sGraf
        {
            public PaintEventArgs gED;
            public PrintPageEventArgs gEP;
        }

        /// <summary>
        /// Serial port settings. They are read from Properties.Settings in Form1_Load, edited
        /// through Form2, applied by setSerial only when the port is closed, and written back on
        /// closing.
        /// </summary>
        struct sSerial
        {
            public int gBoudRate;
            public int gDataBits;
            public Parity gParity;
            public Handshake gHandsheke;
            public string gComName;
        }

        #region makePCB define
        ///////////////////////
        //define( makePCB )///
        /////////////////////
        private const string kHomeMoff = ";!MC0;V15.0;^PA;Z0,0,2420;";
        private const string kHomeMon = ";!MC1;V15.0;^PA;Z0,0,2420;";
        /// <summary>
        /// Size of one step of the integer grid that all coordinates are kept in. Input values are
        /// divided by it and rounded, so 1.2 becomes 48 steps, and travel times multiply step
        /// counts back by it before dividing by speed.
        /// </summary>
        private const double kBase = 0.025;
        private const double k45 = 0.5;
        private const int kChgTim = 1000;
        private const double kPenDef = 0.0;
        private const bool kON = true;
        private const bool kOFF = false;
        private const int kDefault = 0;
        private const int kXbeg = 0;
        private const int kYbeg = 1;
        private const int kXend = 2;
        private const int kYend = 3;
        private const int kXcur = 0;
        private const int kYcur = 1;
        private const int kArrow = 0;
        private const int kZin = 1;
        private const int kZout = 2;
        private const float kPen1 = 1.0f;
        private const float kPen2 = 2.0f;
        private const float kPen3 = 3.0f;
        private const int kLine = 0;
        private const int kHole = 1;
        private const int kOutline = 2;
        private const int kOrg = 3;
        /////////////////////////////////////////////////////////////////////

        private double gMagScale;

        /// <summary>
        /// Four comma-separated file names in the order line, hole, outline, origin; ",,," means
        /// nothing is loaded. A non-empty slot 3 is what paint, print and exportSetting take as a
        /// known origin. Open rebuilds this string slot by slot, so a slot left empty in the dialog
        /// keeps its old name.
        /// </summary>
        private string gAcsFile;
        /// <summary>
        /// Raw layer values as returned by Form6, kept so saveAs can hand them to Form5.
        /// </summary>
        private ArrayList gLineFile;
        /// <summary>
        /// Job list for the line layer: signed step values shifted to the layer's minimum corner,
        /// with int.MinValue pairs where the input had markers. exportStripMenuItem hands a clone
        /// of it to Form8.
        /// </summary>
        private ArrayList gLineData;
        private ArrayList gHoleFile;
        /// <summary>
        /// Hole points as x,y pairs in steps, found by genHoleData where a vertical and a
        /// horizontal hole segment cross.
        /// </summary>
        private ArrayList gHoleData;
        private ArrayList gOutFile;
        /// <summary>
        /// Job list for the outline layer, built the same way as the line job list.
        /// </summary>
        private ArrayList gOutData;
        /// <summary>
        /// Display list for the line layer: absolute step values shifted to the minimum corner,
        /// four per segment, with full-length frame edges removed. After this layer is exported it
        /// is replaced by the list Form8 returns, which the timer then walks.
        /// </summary>
        private ArrayList gLineDisp;
        /// <summary>
        /// Hole points drawn on screen and walked during hole and surface output; open sets this
        /// list to a clone of gHoleData.
        /// </summary>
        private ArrayList gHoleDisp;
        private ArrayList gOutDisp;
        private ArrayList gPCBdata;

        /// <summary>
        /// Zoom factors indexed by gScale; gMagScale is gHole[kMag] times the chosen factor.
        /// pictureBox1_MouseDown only zooms in while gScale is below 10, so the zoom tool reaches
        /// index 10 (3.0) at most. The saved scale setting is used directly as an index and must
        /// lie within 0 to 12.
        /// </summary>
        private double[] gScaleType = { 0.0625, 0.0833, 0.125, 0.1667, 0.25, 0.3333,
                                        0.5, 0.6667, 1.0, 2.0, 3.0, 4.0, 6.0
                                      };

        /// <summary>
        /// Extent of the loaded data in steps (width, height), which setViewSize scales into the
        /// picture size.
        /// </summary>
        private Point gSizeP;
        /// <summary>
        /// Scroll position passed to panel1.AutoScrollPosition; mousDownPosition recomputes it on
        /// each zoom click.
        /// </summary>
        private Point gLocP;
        /// <summary>
        /// Cursors for the zoom tools, loaded once in Form1_Load and disposed in Form1_FormClosing.
        /// </summary>
        private Cursor gZoomin;
        private Cursor gZoomout;
        private Cursor gZoomnot;

        /// <summary>
        /// Pens for the three layers. Their width and color come from settings in Form1_Load, are
        /// changed by the size menus and color buttons, and are saved on closing with the width
        /// cast to int.
        /// </summary>
        private Pen gLinePen;
        private Pen gHolePen;
        private Pen gOutLinePen;

        /// <summary>
        /// The three layer colors here are set only by the color buttons; drawing uses the pen
        /// colors, while gBackColor and gOrgColor are used directly.
        /// </summary>
        private Color gLineColor;
        private Color gHoleColor;
        private Color gOutLineColor;
        private Color gBackColor;
        private Color gOrgColor;

        /// <summary>
        /// The setting and export dialogs are kept in fields because state 122 in setMODELApos
        /// checks which one is non-null. That check decides between signalling the setting dialog
        /// and starting the cut.
        /// </summary>
        private Form7 gExportSetting = null;
        private Form8 gExport = null;
        /// <summary>
        /// Bit mask of the layers already output (kEline, kEhole, kEoutline). It is shown to Form8
        /// and Form9 and cleared by New.
        /// </summary>
        private int gOutPut;

        /// <summary>
        /// kMinInt marks a break in a job list: genLineData writes it in pairs, and setJobData and
        /// deletePoint leave such values alone.
        /// </summary>
        const int kMaxInt = int.MaxValue;
        const int kMinInt = int.MinValue;

        const int kScaleDeep = 12;

        /// <summary>
        /// Machine and drawing settings, indexed by kMag to kVspeed below. Lengths are in the
        /// input's units and are divided by kBase where they become steps.
        /// </summary>
        private double[] gHole;

        /// <summary>
        /// Index names for gHole; kVspeed is index 7, after the three thicknesses.
        /// </summary>
        const int kMag = 0;
        const int kHspeed = 1;
        const int kDeep = 2;
        const int kHoleD = 3;
        const int kVspeed = 7;
        const int kPth = 4;
        const int kAth = 5;
        const int kGth = 6;

        sSerial gSerial;

        #endregion

        #region declaration
        /// <summary>
        /// Last commanded position in steps (X, Y and Z), plus the output state at kStatus that
        /// setMODELApos switches on. serialMove replaces this array with a copy of each target.
        /// </summary>
        int[] gPos = new int[4];
        /// <summary>
        /// Pen heights and origin in steps, indexed by kPenPos to kPenZpos. MODELAcut sets the up,
        /// down and cut-depth heights; open or exportSetting sets the origin X, Y and Z. A value of
        /// -1 in the origin slots means no origin is set.
        /// </summary>
        int[] gPenPos = new int[8];

        /// <summary>
        /// Language picked this session. It stays -1 until a language menu is clicked, and only a
        /// value of 0 or more is saved, to take effect at the next start.
        /// </summary>
        int gLangTmp = -1;

        /// <summary>
        /// True once an origin is known, from an origin file or the setting dialog; paint then
        /// draws the origin mark even when slot 3 of gAcsFile is empty.
        /// </summary>
        bool gExpSet = false;

        public int gZpos = 0;

        bool gSerialInit = false;

        /// <summary>
        /// Layer bits selected for export, passed to Form6 and Form8; MODELAcut adds the layer
        /// being cut.
        /// </summary>
        int gExpSel = 0;
        /// <summary>
        /// Index of the next value in the list being output or animated. It is -1 while moveORG
        /// moves the head, which makes moveMODELA skip its list checks.
        /// </summary>
        int gExpCou = 0;
        /// <summary>
        /// Layer being output, in the low four bits (kEline, kEhole, kEoutline or kSurface). It
        /// holds kHome (8) during moveORG, has kEdemo added while it comes back from Form8, and is
        /// 0 when idle.
        /// </summary>
        int gExpDsp = 0;
        /// <summary>
        /// Holds the layer chosen in the export dialog while moveORG has gExpDsp set to kHome;
        /// MODELAcut puts it back.
        /// </summary>
        int gExpSave = 0;
        /// <summary>
        /// Value passed to and from Form8 and reset by New.
        /// </summary>
        int gExpLif = 0;
        /// <summary>
        /// Layer bits combined in gOutPut and gExpSel. kEdemo is added to the export selection for
        /// an on-screen run without the port.
        /// </summary>
        const int kEnone = 0x00;
        const int kEline = 0x01;
        const int kEhole = 0x02;
        const int kEoutline = 0x04;
        const int kEdemo = 0x80;
        const int kHome = 0x08;
        /// <summary>
        /// True during an on-screen run: timer1_Tick then only advances gExpCou, and Esc skips to
        /// the end.
        /// </summary>
        bool gEdemp = false;

        const int kNormal = 0x00;
        const int kVerticality = 0x10;
        const int kHorizontality = 0x20;
        /// <summary>
        /// Output mode compared against the low four bits of gExpDsp. Its value equals kEline |
        /// kEoutline, so a selection with both of those bits takes this path, which walks the hole
        /// points.
        /// </summary>
        const int kSurface = 0x05;

        /// <summary>
        /// Indices into gKeyBaind. The bindings are loaded in Form1_Load, passed to Form2 and
        /// Form7, and saved on closing.
        /// </summary>
        const int kBackKey = 0;
        const int kRightKey = 1;
        const int kFrontKey = 2;
        const int kLeftKey = 3;
        const int kUpKey = 4;
        const int kDownKey = 5;
        const int kMarkKey = 6;
        /// <summary>
        /// Character code of the Escape key, tested in Form1_KeyPress.
        /// </summary>
        const int kESC = 0x1b;

        private int[] gKeyBaind;
        /// <summary>
        /// Commands queued for the port: serialMove appends to it, and serialSend writes and
        /// empties it. timer1_Tick builds no new move while it is non-empty.
        /// </summary>
        string gMsend = "";

        const int kXpos = 0;
        const int kYpos = 1;
        const int kZpos = 2;
        const int kStatus = 3;
        const int kOffX = 4;
        const int kOffY = 5;
        /// <summary>
        /// Last speed passed to serialMove.
        /// </summary>
        double gSpeed = 0;

        /// <summary>
        /// Speed for moves that do not cut: travel, pen up and down, and going home.
        /// </summary>
        const double kDefMove = 15.0;
        /// <summary>
        /// Offset from the origin in input units (X, Y and Z). setMODELApos subtracts the X and Y
        /// offsets after dividing them by kBase, and exportSetting folds the Z offset into the
        /// origin Z.
        /// </summary>
        double[] gOffPos = new double[3];

        const int kPenPos = 0;
        const int kPenHome = 1;
        const int kPenUp = 2;
        const int kPenDown = 3;
        const int kPenThic = 4;
        const int kPenXpos = 5;
        const int kPenYpos = 6;
        const int kPenZpos = 7;

        /// <summary>
        /// Picture tool chosen by the three tool buttons: 0 is the arrow, 1 zoom in, 2 zoom out.
        /// </summary>
        int gJob = 0;
        /// <summary>
        /// Index into gScaleType, loaded from and saved to settings.
        /// </summary>
        int gScale = 0;

        /// <summary>
        /// Arguments for activeMenu; kBusy turns every file and setting menu off while the head
        /// moves.
        /// </summary>
        const int kOpen = 1;
        const int kExpSet = 2;
        const int kBusy = 3;
        
        int gLange = 0;

        /// <summary>
        /// Passed to and from Form7 and saved as a setting; not otherwise read here.
        /// </summary>
        int gZitem = 0;

        /// <summary>
        /// Set when Shift is held as the export dialog closes with OK; MODELAcut then sends
        /// ";!MC0;" instead of ";!MC1;".
        /// </summary>
        bool gRefKey;

        #endregion

        #region event

        ///////////////////////
        //Form1のイベント関数///
        /////////////////////

        public Form1()
        {
            // InitializeComponent wires all handlers; the rest of the setup waits for Form1_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Sets up all state before the window is shown. Form1_initialize must run first because
        /// the paint handler reads the lists it creates. gMagScale can only be formed once gHole
        /// and gScale are read from settings.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Form1_initialize();
            timer1.Enabled = false;
            gEdemp = false;
            gZpos = 0;
            gExpSel = 0;
            gExpDsp = 0;
            gExpLif = 0;
            gJob = 0;
            gOutPut = 0;
            gKeyBaind = new int[7];
            gOffPos[kXpos] = gOffPos[kYpos] = gOffPos[kZpos] = 0.0;

            //ペンの初期設定
            gLinePen = new Pen(Color.Black);
            // The default widths and colors set here are overwritten below by the saved ones.
            gLinePen.Width = 2;

            gLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            gLinePen.StartCap = LineCap.Round;
            gLinePen.EndCap = LineCap.Round;

            gHolePen = new Pen(Color.Black);
            gHolePen.Width = 2;

            gHolePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            gHolePen.StartCap = LineCap.Round;
            gHolePen.EndCap = LineCap.Round;

            gOutLinePen = new Pen(Color.Black);
            gOutLinePen.Width = 2;

            gOutLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            gOutLinePen.StartCap = LineCap.Round;
            gOutLinePen.EndCap = LineCap.Round;

            gLinePen.Color = Properties.Settings.Default.lineColor;
            gLinePen.Width = Properties.Settings.Default.linePenSize;
            gHolePen.Color = Properties.Settings.Default.holeColor;
            gHolePen.Width = Properties.Settings.Default.holePenSize;
            gOutLinePen.Color = Properties.Settings.Default.outlineColor;
            gOutLinePen.Width = Properties.Settings.Default.outlinePenSize;
            gBackColor = Properties.Settings.Default.backColor;
            gOrgColor = Properties.Settings.Default.orgColor;

            // gHole gets eight slots to match the index constants; the slot order differs from the
            // order of the setting names.
            gHole = new double[8];
            gScale = Properties.Settings.Default.scale;
            gHole[kMag] = Properties.Settings.Default.magne;
            gHole[kHspeed] = Properties.Settings.Default.Hspeed;
            gHole[kVspeed] = Properties.Settings.Default.Vspeed;
            gHole[kDeep] = Properties.Settings.Default.deep;
            gHole[kHoleD] = Properties.Settings.Default.hole;
            gHole[kPth] = Properties.Settings.Default.thicknessP;
            gHole[kAth] = Properties.Settings.Default.thicknessA;
            gHole[kGth] = Properties.Settings.Default.thicknessG;

            gSerial.gBoudRate = Properties.Settings.Default.boudrate;
            gSerial.gDataBits = Properties.Settings.Default.databits;
            gSerial.gParity = Properties.Settings.Default.parity;
            gSerial.gHandsheke = Properties.Settings.Default.handsheke;
            gSerial.gComName = Properties.Settings.Default.comname;
            gSerialInit = false;

            gKeyBaind[kBackKey] = Properties.Settings.Default.backKey;
            gKeyBaind[kRightKey] = Properties.Settings.Default.rightKey;
            gKeyBaind[kFrontKey] = Properties.Settings.Default.frontKey;
            gKeyBaind[kLeftKey] = Properties.Settings.Default.leftKey;
            gKeyBaind[kUpKey] = Properties.Settings.Default.upKey;
            gKeyBaind[kDownKey] = Properties.Settings.Default.downKey;
            gKeyBaind[kMarkKey] = Properties.Settings.Default.markKey;
           
            // Example: a magne setting of 1.0 and scale index 8 give 1.0 × 1.0, one pixel per
            // step; index 4 gives 0.25.
            gMagScale = gHole[kMag] * gScaleType[gScale];

            // The menu checks and drop-down images follow the loaded widths. A saved width other
            // than 1, 2 or 3 leaves no menu item checked and shows the 3 px image.
            setPenLineSize(gLinePen.Width);
            setPenHoleSize(gHolePen.Width);
            setPenOutLineSize(gOutLinePen.Width);
            setLineZize(toolStripDropDownButton2, gLinePen.Width);
            setLineZize(toolStripDropDownButton1, gHolePen.Width);
            setLineZize(toolStripDropDownButton3, gOutLinePen.Width);

            gLange = Properties.Settings.Default.lange;
            gZitem = Properties.Settings.Default.Zitem;

            // Only Open and Preferences are on until data is loaded; checkNew turns New off
            // because gAcsFile is still ",,,".
            activeMenu(0);

            // Cursors come from embedded resources by name.
            gZoomin = Util.CreateCursorFromFile("makePCB.zoomIn.cur");
            gZoomout = Util.CreateCursorFromFile("makePCB.zoomOut.cur");
            gZoomnot = Util.CreateCursorFromFile("makePCB.zoomNot.cur");

            // Japanese swaps the menu captions; any other value keeps the designer's English
            // captions.
            setMenu(gLange);

            this.Width = Properties.Settings.Default.width;
            this.Height = Properties.Settings.Default.higth;
        }

        /// <summary>
        /// Resets the loaded data: every list becomes a new instance and gAcsFile returns to ",,,",
        /// while pens, settings and output flags are untouched. The origin is set to -1, the value
        /// saveAs tests for "no origin".
        /// </summary>
        private void Form1_initialize()
        {
            gAcsFile = ",,,";
            gLineFile = new ArrayList();
            gLineData = new ArrayList();
            gLineDisp = new ArrayList();
            gHoleFile = new ArrayList();
            gHoleData = new ArrayList();
            gHoleDisp = new ArrayList();
            gOutFile = new ArrayList();
            gOutData = new ArrayList();
            gOutDisp = new ArrayList();
            gPCBdata = new ArrayList();

            gSizeP = new Point();
            gSizeP.X = gSizeP.Y = 0;
            gLocP = new Point();
            gLocP.X = gLocP.Y = 0;

            gPenPos[kPenXpos] = gPenPos[kPenYpos] = gPenPos[kPenZpos] = -1;
        }

        /// <summary>
        /// Writes every setting back from the live fields, saves them and disposes the cursors. If
        /// the port is still open, it is sent "!MC0;" and closed. When closing comes from Exit, the
        /// port has already been closed there, so this write is skipped.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.width = this.Width;
            Properties.Settings.Default.higth = this.Height;

            Properties.Settings.Default.lineColor = gLinePen.Color;
            // Widths are stored as int, so only the whole part is kept.
            Properties.Settings.Default.linePenSize = (int)gLinePen.Width;
            Properties.Settings.Default.holeColor = gHolePen.Color;
            Properties.Settings.Default.holePenSize = (int)gHolePen.Width;
            Properties.Settings.Default.outlineColor = gOutLinePen.Color;
            Properties.Settings.Default.outlinePenSize = (int)gOutLinePen.Width;
            Properties.Settings.Default.backColor = gBackColor;
            Properties.Settings.Default.orgColor = gOrgColor;
            Properties.Settings.Default.magne = gHole[kMag];
            Properties.Settings.Default.Hspeed = gHole[kHspeed];
            Properties.Settings.Default.Vspeed = gHole[kVspeed];
            Properties.Settings.Default.deep = gHole[kDeep];
            Properties.Settings.Default.hole = gHole[kHoleD];
            Properties.Settings.Default.scale = gScale;
            Properties.Settings.Default.thicknessP = gHole[kPth];
            Properties.Settings.Default.thicknessA = gHole[kAth];
            Properties.Settings.Default.thicknessG = gHole[kGth];
            Properties.Settings.Default.boudrate = gSerial.gBoudRate;
            Properties.Settings.Default.databits = gSerial.gDataBits;
            Properties.Settings.Default.parity = gSerial.gParity;
            Properties.Settings.Default.handsheke = gSerial.gHandsheke;
            Properties.Settings.Default.comname = gSerial.gComName;
            Properties.Settings.Default.backKey = gKeyBaind[kBackKey];
            Properties.Settings.Default.rightKey = gKeyBaind[kRightKey];
            Properties.Settings.Default.frontKey = gKeyBaind[kFrontKey];
            Properties.Settings.Default.leftKey = gKeyBaind[kLeftKey];
            Properties.Settings.Default.upKey = gKeyBaind[kUpKey];
            Properties.Settings.Default.downKey = gKeyBaind[kDownKey];
            Properties.Settings.Default.markKey = gKeyBaind[kMarkKey];

            // The language is stored only if it was chosen this session. It takes effect at the
            // next start, since setMenu runs only in Form1_Load.
            if (gLangTmp >= 0)
            {
                Properties.Settings.Default.lange = gLangTmp;
            }

            Properties.Settings.Default.Zitem = gZitem;

            Properties.Settings.Default.Save();
            gZoomin.Dispose();
            gZoomout.Dispose();
            gZoomnot.Dispose();

            //シリアルポート切断
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Write("!MC0;");
                serialPort1.Close();
            }


        }

        /// <summary>
        /// Closes the port before Application.Exit, which still raises FormClosing, so the settings
        /// are saved.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( serialPort1.IsOpen == true )
            {
                serialPort1.Close();
            }
            Application.Exit();
        }

        /// <summary>
        /// Keeps the larger value of each coordinate, so refPoint grows to cover inPoint; used to
        /// merge the hole layer's extent into gSizeP.
        /// </summary>
        private void checkMaxPoint(Point inPoint, ref Point refPoint)
        {

            refPoint.X = Math.Max(inPoint.X, refPoint.X);
            refPoint.Y = Math.Max(inPoint.Y, refPoint.Y);
        }

        /// <summary>
        /// Turns hole segments into drill points; inFile is a display list from genLineData, four
        /// values per segment. Each vertical segment is tested against every later horizontal one,
        /// and each horizontal segment against every later vertical one. Where two cross, endpoints
        /// included, the crossing is added to refFile as an x,y pair: (5,0)-(5,10) followed by
        /// (0,4)-(8,4) adds (5,4). Each pair is tested once, diagonal and zero-length segments add
        /// nothing, and a point is added again for every further pair that crosses there.
        /// </summary>
        private void genHoleData(ArrayList inFile, ref ArrayList refFile)
        {
            try
            {
                for (int i = 0; i < inFile.Count; i += 4)
                {
                    //x1,y1,x2,y2
                    int x1 = (int)inFile[i];
                    int y1 = (int)inFile[i + 1];
                    int x2 = (int)inFile[i + 2];
                    int y2 = (int)inFile[i + 3];

                    // Vertical means the same x and different y values.
                    if ((x1 == x2) && (y1 != y2))
                    {
                        for (int j = i + 4; j < inFile.Count; j += 4)
                        {
                            //x3,y3,x4,y4
                            int x3 = (int)inFile[j];
                            int y3 = (int)inFile[j + 1];
                            int x4 = (int)inFile[j + 2];
                            int y4 = (int)inFile[j + 3];

                            // The x range of the later segment, used only if that segment is
                            // horizontal.
                            int Max = Math.Max(x3, x4);    //大小関係取得
                            int min = Math.Min(x3, x4);

                            if ((x3 != x4) && (y3 == y4))  //水平線判定か?
                            {
                                if ((x1 >= min) && (x1 <= Max))//一致判定か?
                                {
                                    Max = Math.Max(y1, y2);    //大小関係取得
                                    min = Math.Min(y1, y2);

                                    if ((y3 >= min) && (y3 <= Max))
                                    {
                                        refFile.Add(x1);
                                        refFile.Add(y3);
                                    }
                                }
                            }
                        }
                    }
                    else if ((x1 != x2) && (y1 == y2))  //水平線判定か?
                    {
                        for (int j = i + 4; j < inFile.Count; j += 4)
                        {
                            //x3,y3,x4,y4
                            int x3 = (int)inFile[j];
                            int y3 = (int)inFile[j + 1];
                            int x4 = (int)inFile[j + 2];
                            int y4 = (int)inFile[j + 3];

                            int Max = Math.Max(y3, y4);    //大小関係取得
                            int min = Math.Min(y3, y4);

                            // The later segment must be vertical: same x, different y.
                            if ((y3 != y4) && (x3 == x4))
                            {
                                if ((y1 >= min) && (y1 <= Max))//一致判定か?
                                {
                                    Max = Math.Max(x1, x2);    //大小関係取得
                                    min = Math.Min(x1, x2);

                                    if ((x3 >= min) && (x3 <= Max))
                                    {
                                        refFile.Add(x3);
                                        refFile.Add(y1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception myError)
            {
                // A count that is not a multiple of four throws here; the points found so far stay
                // in refFile.
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Converts one layer from Form6 into two lists. refJob keeps each value's sign, in steps
        /// of kBase, with int.MinValue pairs where the input has its "-2147483648" marker; refData
        /// takes the absolute values of each segment and no markers. Both lists are shifted so the
        /// smallest absolute x and y become 0, segments lying on a full edge of the layer's extent
        /// are dropped, and inPain gets the extent. deletePoint then drops zero-length groups from
        /// refJob only.
        /// </summary>
        private void genLineData(ArrayList inFile, ref ArrayList refData, ref ArrayList refJob, ref Point inPain)
        {
            int x1, y1, x2, y2, i2, j;
            int maxx = 0;
            int maxy = 0;
            int minx = 0;
            int miny = 0;
            // Start values that any real segment replaces; with no segments at all, the extents
            // are never updated.
            int xmax = int.MinValue;
            int ymax = int.MinValue;
            int xmin = int.MaxValue;
            int ymin = int.MaxValue;

            try
            {
                // A trailing group of fewer than four values is ignored.
                for (int i = 0; i < inFile.Count - 3; i += 4)
                {
                    //座標を25.4um単位に変更
                    double k45 = 0.5;

                    // Rounds half away from zero: 1.21 gives 48.4 + 0.5, truncated to 48, and
                    // -1.21 gives -48.9, truncated to -48. The sign of the group's first value
                    // picks the offset for all four values.
                    if (Convert.ToDouble(inFile[i]) >= 0)
                        k45 = 0.5;
                    else
                        k45 = -0.5;

                    x1 = (int)((Convert.ToDouble(inFile[i]) / kBase) + k45);
                    y1 = (int)((Convert.ToDouble(inFile[i + 1]) / kBase) + k45);
                    x2 = (int)((Convert.ToDouble(inFile[i + 2]) / kBase) + k45);
                    y2 = (int)((Convert.ToDouble(inFile[i + 3]) / kBase) + k45);

                    // The signed values go to the job list before the marker test, so the marker
                    // branch can trim them.
                    refJob.Add(x1);
                    refJob.Add(y1);
                    refJob.Add(x2);
                    refJob.Add(y2);

                    // The comparison is on the text, so the marker must appear exactly as the
                    // string form of int.MinValue.
                    if ((string)inFile[i] != "-2147483648")
                    {

                        // Display values lose their sign, and only they set the extent.
                        x1 = Math.Abs(x1);
                        y1 = Math.Abs(y1);
                        x2 = Math.Abs(x2);
                        y2 = Math.Abs(y2);

                        //最大最小を求める
                        xmax = Math.Max(Math.Max(x1, x2), xmax);
                        xmin = Math.Min(Math.Min(x1, x2), xmin);
                        ymax = Math.Max(Math.Max(y1, y2), ymax);
                        ymin = Math.Min(Math.Min(y1, y2), ymin);

                        refData.Add(x1);
                        refData.Add(y1);
                        refData.Add(x2);
                        refData.Add(y2);
                    }
                    else
                    {
                        // A marker takes two input values, not four: the group's last two values
                        // are dropped from refJob, and i -= 2 makes the next group start right
                        // after the marker pair.
                        refJob.RemoveRange(refJob.Count - 2, 2);
                        // The marker's value is out of int's range once divided by kBase, and
                        // converting it is platform-dependent (0 on ARM64), so it is set here.
                        refJob[refJob.Count - 2] = refJob[refJob.Count - 1] = kMinInt;
                        i -= 2;
                    }
                }

                // Closing marker pair at the end of every job list.
                refJob.Add(kMinInt);
                refJob.Add(kMinInt);

                // xmax and ymax now hold the width and height; x running from 10 to 110 gives a
                // width of 100.
                xmax -= xmin;
                ymax -= ymin;

                inPain.X = xmax;
                inPain.Y = ymax;

                i2 = j = 0;

                // Walks refJob in groups of four and refData in step with it through j. A group
                // starting with a marker holds j back, since refData has no markers.
                for (int i = 0; i < refJob.Count - 3; i += 4, j += 4)
                {
                    // setJobData moves each value toward zero by the minimum, keeping its sign and
                    // leaving markers as they are.
                    refJob[i] = setJobData((int)refJob[i], xmin);
                    refJob[i + 1] = setJobData((int)refJob[i + 1], ymin);
                    refJob[i + 2] = setJobData((int)refJob[i + 2], xmin);
                    refJob[i + 3] = setJobData((int)refJob[i + 3], ymin);

                    if ((int)refJob[i] != kMinInt)
                    {
                        //座標を残ったやつを移動
                        x1 = (int)refData[j] - xmin;
                        y1 = (int)refData[j + 1] - ymin;
                        x2 = (int)refData[j + 2] - xmin;
                        y2 = (int)refData[j + 3] - ymin;

                        refData[j] = x1;
                        refData[j + 1] = y1;
                        refData[j + 2] = x2;
                        refData[j + 3] = y2;

                        //最大最小を求める
                        maxx = Math.Max(x1, x2);
                        minx = Math.Min(x1, x2);
                        maxy = Math.Max(y1, y2);
                        miny = Math.Min(y1, y2);

                        // A segment is a frame edge when its bounding box is a whole side of the
                        // extent: left, bottom, top or right. With an extent of 100 × 60,
                        // (0,0)-(0,60) matches the first test and is removed, while (0,0)-(0,30)
                        // stays.
                        if (((minx == 0) && (miny == 0) && (maxx == 0) && (maxy == ymax)) ||
                            ((minx == 0) && (miny == 0) && (maxx == xmax) && (maxy == 0)) ||
                            ((minx == 0) && (miny == ymax) && (maxx == xmax) && (maxy == ymax)) ||
                            ((minx == xmax) && (miny == 0) && (maxx == xmax) && (maxy == ymax)))
                        {
                            refJob.RemoveRange(i, 4);
                            // If a marker follows the dropped segment, it is removed too, so no
                            // marker is left with nothing after it. The closing pair (two values,
                            // last) stays: a CSV layer has no markers and may end on the frame.
                            if ((int)refJob[i] == kMinInt && refJob.Count - i > 2)
                            {
                                refJob.RemoveRange(i, Math.Min(4, refJob.Count - i - 2));
                            }
                            // Both indices step back so the loop's += 4 lands on the group that
                            // slid into place.
                            refData.RemoveRange(j, 4);
                            j -= 4;
                            i -= 4;
                        }
                    }
                    else
                    {
                        j -= 4;
                    }
                }
                deletePoint(ref refJob);
            }
            catch (Exception myError)
            {
                // Any failure shows the message and leaves the lists partly filled.
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Shifts one job value toward zero by inOff while keeping its sign. With inOff 10, 50
        /// gives 40 and -50 gives -40, and int.MinValue is returned as it is.
        /// </summary>
        private int setJobData(int inA, int inOff)
        {
            if (inA >= 0)
            {
                return (inA - inOff);
            }
            else if (inA == kMinInt)
            {
                return inA;
            }
            else
            {
                return (inA + inOff);
            }
        }

        /// <summary>
        /// Removes each non-marker group of four whose start equals its end; groups starting with
        /// int.MinValue are skipped. The index steps back after a removal so the group that moves
        /// into place is checked too.
        /// </summary>
        private void deletePoint(ref ArrayList inA)
        {
            int i;
            int x2 = int.MaxValue;
            int y2 = int.MaxValue;

            for (i = 0; i < inA.Count; i += 4)
            {
                if ((int)inA[i] != kMinInt)
                {
                    x2 = (int)inA[i + 2];
                    y2 = (int)inA[i + 3];

                    if ((x2 == (int)inA[i]) && (y2 == (int)inA[i + 1]))
                    {
                        inA.RemoveRange(i, 4);
                        i -= 4;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only once something is loaded, showing Form9 with button set 3. OK (1) clears all
        /// layers and the origin and returns the menus to their empty state. Retry (2) only clears
        /// the output record so layers can be output again, and any other result does nothing.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gAcsFile != ",,,")
            {
                int lwk = areatDialog(3);
                if (lwk == 1)
                {
                    gOutPut = kEnone;
                    gExpLif = 0;
                    gExpDsp = 0;

                    // The old lists are cleared before Form1_initialize replaces them with new
                    // ones.
                    gLineFile.Clear();
                    gHoleFile.Clear();
                    gOutFile.Clear();
                    Form1_initialize();
                    activeMenu(0);
                    pictureBox1.Invalidate();
                }
                else if (lwk == 2)
                {
                    gOutPut = kEnone;
                    gExpLif = 0;
                }
            }
        }

        /// <summary>
        /// Opens the file dialog and rebuilds each layer whose slot in the returned name string is
        /// non-empty; slots left empty keep their old data and name.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList AreData = new ArrayList();
                Point myPoint = new Point();

                Form6 myForm = new Form6();

                myForm.lange = gLange;

                myForm.Text = "openFile";

                string[] tmpS = new string[4] ;

                tmpS = gAcsFile.Split(',');

                myForm.acsecFile = gAcsFile;
                myForm.selExpFile = gExpSel;
                bool tmPb = false;

                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    string[] wkS = new string[4];

                    wkS = myForm.acsecFile.Split(',');

                    tmpS = gAcsFile.Split(',');

                    gExpSel = myForm.selExpFile;

                    if (myForm.acsecFile != ",,,") 
                        activeMenu(1); //最初だけファイルありのメニューを有効にする

                    if (wkS[0] != "")
                    {
                        gLineFile = myForm.setLineFile;
                        tmPb = true;

                        if (gLineFile.Count != 0)
                        {
                            gLineData.Clear();
                            gLineDisp.Clear();

                            // Line and outline write their extents straight into gSizeP, so the
                            // later of the two sets it; the hole extent is merged in with
                            // checkMaxPoint.
                            genLineData(gLineFile, ref gLineDisp, ref gLineData, ref gSizeP);
                        }
                        tmpS[0] = wkS[0];
                    }

                    //Hole
                    if (wkS[1] != "")
                    {
                        gHoleFile = myForm.setHoleFile;
                        tmPb = true;

                        if (gHoleFile.Count != 0)
                        {
                            gHoleData.Clear();
                            // Hole segments are converted like lines, but only the display values
                            // in AreData are used, to find crossings. The job values appended to
                            // gHoleDisp are cleared and replaced by the points.
                            genLineData(gHoleFile, ref AreData, ref gHoleDisp, ref myPoint);
                            genHoleData(AreData, ref gHoleData);
                            checkMaxPoint(myPoint, ref gSizeP);
                            gHoleDisp.Clear();
                            gHoleDisp = (ArrayList)gHoleData.Clone();
                        }
                        tmpS[1] = wkS[1];
                    }

                    if (wkS[2] != "")
                    {
                        gOutFile = myForm.setOutlineFile;
                        tmPb = true;

                        if (gOutFile.Count != 0)
                        {
                            gOutData.Clear();
                            gOutDisp.Clear();

                            genLineData(gOutFile, ref gOutDisp, ref gOutData, ref gSizeP);
                        }
                        tmpS[2] = wkS[2];
                    }

                    // The origin is applied only when at least one layer came with it. Its list
                    // has the layout saveAs writes: X, Y, Z, a zero, then the X and Y offsets;
                    // with exactly four values, only the position is read. Convert.ToInt16 throws
                    // for values beyond ±32767, which ends in the error box with gAcsFile not yet
                    // updated.
                    if ((wkS[3] != "") && (tmPb == true))
                    {
                        AreData = myForm.setOriginFile;
                        if (AreData.Count != 0)
                        {
                            gPenPos[kPenXpos] = Convert.ToInt16(AreData[0]);
                            gPenPos[kPenYpos] = Convert.ToInt16(AreData[1]);
                            gPenPos[kPenZpos] = Convert.ToInt16(AreData[2]);

                            if (AreData.Count != 4)
                            {
                                gOffPos[kXpos] = Convert.ToDouble(AreData[4]);
                                gOffPos[kYpos] = Convert.ToDouble(AreData[5]);
                            }

                            gExpSet = true;
                            tmpS[3] = wkS[3];
                        }
                    }

                    gAcsFile = tmpS[0] + "," + tmpS[1] + "," + tmpS[2] + "," + tmpS[3];

                    // Resizes the picture to the new extent and repaints.
                    setViewSize(gLocP, gSizeP);

                    checkNew();
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Hands the raw layers and the origin to Form5; the dialog result is not used here.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ArrayList AreData = new ArrayList();

            try
            {
                Form5 myForm = new Form5();
                string[] wkfi;

                myForm.lange = gLange;

                myForm.Text = "saveAs";

                wkfi = gAcsFile.Split(',');

                // An origin set through the setting dialog has no file name yet; "null" in slot 3
                // gives Form5 a non-empty slot there.
                if ((gPenPos[kPenXpos] != -1) && (wkfi[3] == ""))
                    gAcsFile = wkfi[0] + ',' + wkfi[1] + ',' + wkfi[2] + ',' +"null";

                myForm.acsecFile = gAcsFile;
                myForm.setLineFile = gLineFile;
                myForm.setHoleFile = gHoleFile;
                myForm.setOutlineFile = gOutFile;

                //ペン位置の記憶
                AreData.Clear();
                // Eight values, which open reads back at indices 0 to 2 and 4 to 5.
                AreData.Add(gPenPos[kPenXpos].ToString());
                AreData.Add(gPenPos[kPenYpos].ToString());
                AreData.Add(gPenPos[kPenZpos].ToString());
                AreData.Add("0");
                AreData.Add(gOffPos[kXpos].ToString());
                AreData.Add(gOffPos[kYpos].ToString());
                AreData.Add(gOffPos[kZpos].ToString());
                AreData.Add("0");
                myForm.setOriginFile = AreData;

                if (myForm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Runs Form8 on clones of the job lists, so the stored lists stay as loaded whatever the
        /// dialog does. On OK, the returned list for the chosen layer replaces its display list and
        /// the layer's bit is added to gOutPut. Then either an on-screen run starts on timer1, or
        /// the port is opened and the head is sent to its start point, after which state 122 calls
        /// MODELAcut.
        /// </summary>
        private void exportStripMenuItem_Click(object sender, EventArgs e)
        {
            int tmpI;
            Exception kErr;
            try
            {
                //ペンパスの設定
                gExport = new Form8();

                gExport.lange = gLange;
                gExport.lifrect = gExpLif;
                gExport.Text = "export";
                gExport.opend = gExpSet;
                gExport.acsecFile = gAcsFile;

                gExport.lifSize = gSizeP;
                gExport.outputed = gOutPut;

                gExport.setLineFile = (ArrayList)gLineData.Clone();
                gExport.setHoleFile = (ArrayList)gHoleData.Clone();
                gExport.setOutlineFile = (ArrayList)gOutData.Clone();

                gExport.selExpFile = gExpSel;

                // The demo bit stays set in the selection given to the dialog while an on-screen
                // run has been active.
                if (gEdemp)
                    gExport.selExpFile = gExpSel + kEdemo;
                else
                    gExport.selExpFile = gExpSel;


                if (gExport.ShowDialog() == DialogResult.OK)
                {
                    // Lets the form see Esc through Form1_KeyPress while output runs; endJob turns
                    // this off again.
                    KeyPreview = true;
                    tmpI = gExport.outputed;
                    int dobjfile = gExport.locexp;

                    gExpDsp = gExport.selExpFile;
                    gExpLif = gExport.lifrect;
                    gExpCou = 0;

                    // Holding Shift while confirming changes the mode command that MODELAcut
                    // sends.
                    if ((Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                        gRefKey = true;
                    else
                        gRefKey = false;

                    // locexp names a single layer; only that display list is replaced.
                    if (dobjfile == kEline)
                    {
                        gLineDisp.Clear();
                        gLineDisp = gExport.setLineFile;
                        gOutPut = gOutPut | kEline;
                    }
                    if (dobjfile == kEhole)
                    {
                        gHoleDisp.Clear();
                        gHoleDisp = gExport.setHoleFile;
                        gOutPut = gOutPut | kEhole;
                    }
                    if (dobjfile == kEoutline)
                    {
                        gOutDisp.Clear();
                        gOutDisp = gExport.setOutlineFile;
                        gOutPut = gOutPut | kEoutline;
                    }

                    // Example: a selection of 0x82 (kEdemo + kEhole) starts an on-screen hole run
                    // with gExpDsp 2.
                    if (gExpDsp >= kEdemo)
                    {
                        gExpDsp -= kEdemo;
                        gExpSel = gExpDsp;
                        gEdemp = true;
                        timer1.Interval = 10;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        // setSerial returns its exception instead of throwing it.
                        kErr = setSerial(gSerial);
                        if (kErr == null)
                        {
                            // moveORG sets gExpDsp to kHome, so the chosen layer waits in
                            // gExpSave.
                            gExpSave = gExpDsp;
                            // State 120 lifts Z to 0, then goes to X 0, Y 0. At state 122 the cut
                            // starts, since gExport is set and the setting dialog is not
                            // referenced.
                            moveORG(gPos, 120);
                        }
                        else
                        {
                            // Nothing runs: the layer is drawn whole again and not counted as output.
                            gExpDsp = 0;
                            gOutPut = tmpI;
                            MessageBox.Show(kErr.Message, "Error");
                        }
                    }
                }
                
                pictureBox1.Invalidate();
            }

            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }


        }

        /// <summary>
        /// Prepares the cut of the layer chosen in Form8 and sends the mode command. It sets
        /// gExpDsp back from gExpSave, restarts at the list's first value, and derives pen heights
        /// from the origin Z. Pen up is the origin Z plus gHole[kGth] in steps, so Z 1000 and 1.0
        /// give 1040. Pen down is the origin Z, and the cut depth lies below it by a thickness that
        /// depends on the layer.
        /// </summary>
        private void MODELAcut()
        {
            bool boH;

            gExpDsp = gExpSave;

            gExpCou = 0;
            // Records the layer in the export selection.
            gExpSel |= gExpDsp & 0x0F;
            gEdemp = false;
            gPenPos[kPenHome] = 0;
            gPenPos[kPenUp] = (int)(gPenPos[kPenZpos] + (gHole[kGth] / kBase) + 0.5);
            gPenPos[kPenDown] = gPenPos[kPenZpos];
            gSpeed = 0;
            gPos[kZpos] = 0;
            gPos[kXpos] = 0;
            gPos[kYpos] = 0;
            gMsend = "";

            boH = false;
            // The start state picks the path in setMODELApos: 1 for segments, 10 for holes, 20 for
            // surface. Example: origin Z 1000 and a line thickness of 0.5 give a depth of 1000 -
            // 20 = 980.
            switch (gExpDsp & 0x0F)
            {
                case kEline:
                    gPos[kStatus] = 1;
                    gPenPos[kPenThic] = (int)(gPenPos[kPenZpos] - gHole[kAth] / kBase);
                    boH = false;
                    break;
                case kEhole:
                    gPos[kStatus] = 10;
                    gPenPos[kPenThic] = (int)(gPenPos[kPenZpos] - gHole[kPth] / kBase);
                    boH = false;
                    break;
                case kEoutline:
                    gPos[kStatus] = 1;
                    // The outline starts one gHole[kDeep] below the surface; moveMODELA lowers it
                    // by the same step on each pass.
                    gPenPos[kPenThic] = (int)(gPenPos[kPenZpos] - gHole[kDeep] / kBase);
                    boH = false;
                    break;
                case kSurface:
                    gPos[kStatus] = 20;
                    // Surface sets no depth of its own: pen down takes whatever kPenThic holds
                    // from the last cut.
                    gPenPos[kPenDown] = gPenPos[kPenThic];
                    boH = true;
                    break;
            }

            // Surface sends kHomeMoff; other layers send one of two mode strings, chosen by
            // gRefKey.
            if (boH == true)
            {
                serialPort1.Write(kHomeMoff);
            }
            else
            {
                if (gRefKey == true)
                {
                    serialPort1.Write(";!MC0;");
                }
                else
                {
                    serialPort1.Write(";!MC1;");
                }
            }
        }

        /// <summary>
        /// Shows Form9 with the given button set and the current output bits, then maps its result:
        /// OK gives 1, Retry gives 2, and anything else or an exception gives 0. Callers pass 0 for
        /// a plain notice, 1 for the surface prompt and 3 for New.
        /// </summary>
        private int areatDialog(int inDisp)
        {
            int lret = 0;
            try
            {
                DialogResult result;
                Form9 myForm = new Form9();

                myForm.lange = gLange;
                myForm.button = inDisp;
                myForm.outputed = gOutPut;

                result = myForm.ShowDialog();
                myForm.Dispose();

                if (result == DialogResult.OK)
                {
                    lret = 1;    //終了
                }
                else if (result == DialogResult.Retry)
                {
                    lret = 2;    //リトライ
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
            return lret; //キャンセル
        }

        /// <summary>
        /// Opens the port, moves the head home, then shows Form7 with the port, key bindings,
        /// origin and offsets. While the dialog is up, state 122 in setMODELApos finds
        /// gExportSetting set and tells the dialog through setWait. On OK it takes back the origin,
        /// folds the Z offset into the origin Z, and moves to the dialog's current position through
        /// states 110 to 112, which turn the menus back on.
        /// </summary>
        private void exportSettingStripMenuItem_Click(object sender, EventArgs e)
        {
            Exception myError;
            double k45;
            int[] posGet = new int[3];
            myError = setSerial(gSerial);

            if (myError == null)
            {
                gExportSetting = new Form7();
                moveORG(gPos, 120);

                string[] wkfi = gAcsFile.Split(',');

                // With no origin known, the dialog starts from 0, 0, 0.
                if ((wkfi[3] != "") || (gExpSet == true)) //ペン座標の記憶が有れば代入
                {
                    posGet[kXpos] = gPenPos[kPenXpos];
                    posGet[kYpos] = gPenPos[kPenYpos];
                    posGet[kZpos] = gPenPos[kPenZpos];
                }
                else
                {
                    posGet[kXpos] = posGet[kYpos] = posGet[kZpos] = 0;
                }

                gExportSetting.lange = gLange;
                gExportSetting.setZitem = gZitem;
                gExportSetting.setSerial = serialPort1;
                gExportSetting.keyBaind = gKeyBaind;
                gExportSetting.setPositon = posGet;
                gExportSetting.setOffset = gOffPos;
                gExportSetting.setSerialInit = gSerialInit;

                if (gExportSetting.ShowDialog() == DialogResult.OK)
                {
                    gZitem = gExportSetting.setZitem;
                    gSerialInit = gExportSetting.setSerialInit ;
                    gOffPos = gExportSetting.setOffset;
                    posGet = gExportSetting.setPositon;

                    // getPush stores the whole origin; getPushZ stores only its height.
                    if (gExportSetting.getPush == true)
                    {
                        gExpSet = true;
                        gPenPos[kPenXpos] = posGet[kXpos];
                        gPenPos[kPenYpos] = posGet[kYpos];
                        gPenPos[kPenZpos] = posGet[kZpos];
                    }
                    else if ( gExportSetting.getPushZ == true )
                    { 
                        gPenPos[kPenZpos] = posGet[kZpos];
                    }

                    //Offsetの数値をAbsに移す、最終数値まで出力したらペン位置が微妙に変わるので。
                    if (gOffPos[kZpos] >= 0) k45 = 0.5;
                    else k45 = -0.5;
                    // Example: a Z offset of -0.3 is -12 steps after rounding away from zero,
                    // added to the origin Z. The offset is then reset to zero so it is not counted
                    // twice.
                    gPenPos[kPenZpos] += (int)((gOffPos[kZpos] / kBase) + k45);
                    gOffPos[kZpos] = 0;

                    posGet = gExportSetting.setNowPos;
                    moveORG(posGet, 110);
                    pictureBox1.Invalidate();
                }
                else
                {
                    // Cancel leaves the head where state 122 put it and turns the busy menus back
                    // on.
                    gExportSetting = null;
                    activeMenu(2);
                }
            }
            else
            {
                MessageBox.Show(myError.Message);
            }
        }

        /// <summary>
        /// Starts a move of the head as a run of timer1 ticks; inItem is the start state in
        /// setMODELApos. State 110 ends at (0, 4100) and returns control to the menus. State 120
        /// ends at (0, 0) and then either signals the setting dialog or starts the cut. gExpDsp is
        /// set to kHome and gExpCou to -1, so moveMODELA goes straight to setMODELApos, and the
        /// wait cursor and busy menus hold until the last state.
        /// </summary>
        private void moveORG(int[] inPos, int inItem)
        {
            this.Cursor = Cursors.WaitCursor;

            activeMenu(kBusy);
            gEdemp = false;
            gExpDsp = 8;
            gExpCou = -1;
            timer1.Interval = 100;
            timer1.Enabled = true;
            gPos[kXpos] = inPos[kXpos];
            gPos[kYpos] = inPos[kYpos];
            gPos[kStatus] = inItem;
        }

        /// <summary>
        /// Edits settings in Form2. On OK, the zoom and picture size are recalculated from the new
        /// gHole[kMag]; serial changes apply only the next time setSerial opens a closed port.
        /// </summary>
        private void preferencsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form2 myForm = new Form2();

                //言語
                myForm.lange = gLange;

                myForm.srialCom = SerialPort.GetPortNames();

                myForm.magData = gHole;
                myForm.srialBoudrate = gSerial.gBoudRate;
                myForm.srialDatabits = gSerial.gDataBits;
                myForm.srialParity = gSerial.gParity;
                myForm.srialHandsake = gSerial.gHandsheke;
                myForm.srialComName = gSerial.gComName;
                myForm.keyBaind = gKeyBaind;

                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    gHole = myForm.magData;
                    gSerial.gBoudRate = myForm.srialBoudrate;
                    gSerial.gDataBits = myForm.srialDatabits;
                    gSerial.gParity = myForm.srialParity;
                    gSerial.gHandsheke = myForm.srialHandsake;
                    gSerial.gComName = myForm.srialComName;
                    gKeyBaind = myForm.keyBaind;
                    gMagScale = gHole[kMag] * gScaleType[gScale];

                    setViewSize(gLocP, gSizeP);
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Sizes the picture to the extent times gMagScale, rounded, plus one pixel so the last row
        /// and column fit; 400 × 240 steps at 0.25 give 101 × 61. It then scrolls to inPos and
        /// repaints.
        /// </summary>
        private void setViewSize(Point inPos, Point inPain)
        {
            pictureBox1.Width = (int)(inPain.X * gMagScale + 0.5) + 1;
            pictureBox1.Height = (int)(inPain.Y * gMagScale + 0.5) + 1;
            panel1.AutoScrollPosition = inPos;

            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Shows the product name and version; the result is not used.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form3 myForm = new Form3();
                myForm.setApplication = Application.ProductName;
                myForm.setVersion = "ver " + Application.ProductVersion;

                if (myForm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {

            pageSetupDialog1.EnableMetric = true;
            // Ties the dialog to printDocument1 so its page settings are used by Print.
            pageSetupDialog1.Document = printDocument1;
            pageSetupDialog1.ShowDialog();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Prints the same picture as the screen at the current zoom. Layers are always printed
        /// whole, and the origin mark only when an origin file name is set.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int len = (int)(gSizeP.Y * gMagScale + 0.5);
                string[] wkfi;
                sGraf myGraf;
                myGraf.gED = null;
                myGraf.gEP = e;

                pictureBox1.BackColor = gBackColor;

                if (gLineDisp.Count != 0)
                {
                    viewLine(myGraf, gLineDisp, len, gLinePen, gLineDisp.Count, gMagScale);
                }

                if (gHoleDisp.Count != 0)
                {
                    viewCircle(myGraf, gHoleDisp, len, gHolePen, gHoleDisp.Count, gMagScale);
                }

                if (gOutDisp.Count != 0)
                {
                    viewLine(myGraf, gOutDisp, len, gOutLinePen, gOutDisp.Count, gMagScale);
                }

                if ((gLineDisp.Count != 0) || (gHoleDisp.Count != 0) || (gOutDisp.Count != 0))
                {
                    wkfi = gAcsFile.Split(',');
                    if (wkfi[3] != "")
                        viewOrg(myGraf, len);
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Draws the three layers and the origin mark. The y axis is flipped against len, the
        /// scaled height, so y 0 is at the bottom. For the layer being output, only values before
        /// gExpCou are drawn, which shows progress during a run.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int tmpM = 0;
            try
            {
                //エイリアシングを行う
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                int len;
                string[] wkfi;
                sGraf myGraf;
                myGraf.gED = e;
                myGraf.gEP = null;

                len = (int)(gSizeP.Y * gMagScale + 0.5);

                pictureBox1.BackColor = gBackColor;

                //ラインデータ表示
                if (gLineDisp.Count != 0)
                {
                    // During a home move gExpDsp is 8, which matches no layer, so all layers are
                    // drawn whole.
                    if ((gExpDsp & 0x0F) == kEline)
                        tmpM = gExpCou;
                    else
                        tmpM = gLineDisp.Count;

                    viewLine(myGraf, gLineDisp, len, gLinePen, tmpM, gMagScale);
                }

                //穴データ表示
                if (gHoleDisp.Count != 0)
                {
                    // Surface output walks the hole points, so it also limits how many holes are
                    // drawn.
                    if (((gExpDsp & 0x0F) == kEhole) || ((gExpDsp & 0x0F) == kSurface))
                        tmpM = gExpCou;
                    else
                        tmpM = gHoleDisp.Count;

                    viewCircle(myGraf, gHoleDisp, len, gHolePen, tmpM, gMagScale);
                }

                //外形データ表示
                if (gOutDisp.Count != 0)
                {
                    if ((gExpDsp & 0x0F) == kEoutline)
                        tmpM = gExpCou;
                    else
                        tmpM = gOutDisp.Count;
                    viewLine(myGraf, gOutDisp, len, gOutLinePen, tmpM, gMagScale);
                }

                if ((gLineDisp.Count != 0) || (gHoleDisp.Count != 0) || (gOutDisp.Count != 0))
                {
                    wkfi = gAcsFile.Split(',');
                    if ((wkfi[3] != "") || (gExpSet == true))
                        viewOrg(myGraf, len);
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Draws each x,y pair of inArray, up to inEnd, as a circle of the hole diameter centred on
        /// the point. A diameter of 0.8 is 32 steps, or 8 px at zoom 0.25, and the circle's box
        /// then starts 4 px left of and above the centre.
        /// </summary>
        private void viewCircle(sGraf inG, ArrayList inArray, int inWid, Pen inPen, int inEnd, double inM)
        {
            int i, x1, y1;
            int r1 = (int)(gHole[kHoleD] / kBase * inM + 0.5);

            for (i = 0; i < inEnd; i += 2)
            {
                //始点
                x1 = (int)(Convert.ToDouble(inArray[i]) * inM + 0.5);
                y1 = (int)(Convert.ToDouble(inArray[i + 1]) * inM + 0.5);

                //描画Ａｒｅａ系に変更
                y1 = inWid - y1;

                if (inG.gEP == null)
                {
                    inG.gED.Graphics.DrawEllipse(gHolePen, x1 - r1 / 2, y1 - r1 / 2, r1, r1);
                }
                else
                {
                    inG.gEP.Graphics.DrawEllipse(gHolePen, x1 - r1 / 2, y1 - r1 / 2, r1, r1);
                }
            }
        }

        /// <summary>
        /// Draws each group of four values, up to inEnd, as a line from start to end, scaled and
        /// rounded, with y flipped against inWid. A segment whose scaled start x is 0 is not drawn.
        /// </summary>
        private void viewLine(sGraf inG, ArrayList inArray, int inWid, Pen inPen, int inEnd, double inM)
        {
            //始点,終点
            int x1, y1, x2, y2;

            for (int i = 0; i < inEnd; i += 4)
            {
                //始点
                x1 = (int)(Convert.ToDouble(inArray[i]) * inM + 0.5);
                y1 = (int)(Convert.ToDouble(inArray[i + 1]) * inM + 0.5);

                //終点
                x2 = (int)(Convert.ToDouble(inArray[i + 2]) * inM + 0.5);
                y2 = (int)(Convert.ToDouble(inArray[i + 3]) * inM + 0.5);

                //描画Ａｒｅａ系に変更
                y1 = inWid - y1;
                y2 = inWid - y2;

                if (x1 != 0)
                {
                    if (inG.gEP == null)
                    {
                        inG.gED.Graphics.DrawLine(inPen, x1, y1, x2, y2);
                    }
                    else
                    {
                        inG.gEP.Graphics.DrawLine(inPen, x1, y1, x2, y2);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the origin mark: two 14-pixel strokes, one right and one up, from the bottom-left
        /// corner of the drawing.
        /// </summary>
        private void viewOrg(sGraf inG, int inHight)
        {
            Pen orgPen = new Pen(gOrgColor);
            orgPen.Width = 2;
            if (inG.gEP == null)
            {
                inG.gED.Graphics.DrawLine(orgPen, 1, inHight - 1, 15, inHight - 1);        //始点,終点
                inG.gED.Graphics.DrawLine(orgPen, 1, inHight - 1, 1, inHight - 1 - 15);    //始点,終点
            }
            else
            {
                inG.gEP.Graphics.DrawLine(orgPen, 1, inHight - 1, 15, inHight - 1);        //始点,終点
                inG.gEP.Graphics.DrawLine(orgPen, 1, inHight - 1, 1, inHight - 1 - 15);    //始点,終点
            }
            orgPen.Dispose();
        }

        /// <summary>
        /// Zooms one step on a click with a zoom tool. The ratio of the new factor to the old one
        /// (2 when going from 1.0 to 2.0) goes to mousDownPosition to keep the clicked point in
        /// place. At the last step, the cursor changes to the "not" cursor instead.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (gJob != 0)
                {
                    if ((gJob == 1) && (gScale < 10))
                    {
                        double x = gScaleType[gScale + 1] / gScaleType[gScale];
                        gMagScale = gHole[kMag] * gScaleType[++gScale];
                        mousDownPosition(e, x);
                    }
                    else if ((gJob == 2) && (gScale > 0))
                    {
                        double x = gScaleType[gScale - 1] / gScaleType[gScale];
                        gMagScale = gHole[kMag] * gScaleType[--gScale];
                        mousDownPosition(e, x);
                    }
                    else
                    {
                        pictureBox1.Cursor = gZoomnot;
                    }
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Keeps the clicked point under the mouse. pictureBox1's location is minus the scroll
        /// offset, so x1 is the click in panel coordinates, and the new scroll is the click scaled
        /// by inMag minus x1. Example: a click at 100 with the picture at -50 and a ratio of 2
        /// gives a scroll of 200 - 50 = 150.
        /// </summary>
        private void mousDownPosition(MouseEventArgs inMouse, double inMag)
        {
            int x1 = inMouse.X + pictureBox1.Location.X;
            int y1 = inMouse.Y + pictureBox1.Location.Y;

            gLocP.X = (int)(inMouse.X * inMag + 0.5) - x1;
            gLocP.Y = (int)(inMouse.Y * inMag + 0.5) - y1;

            setViewSize(gLocP, gSizeP);
        }

        /// <summary>
        /// Shows a width image on the drop-down; any width other than 1 or 2 gets the 3 px image.
        /// </summary>
        private void setLineZize(ToolStripDropDownButton inButton, float inLine)
        {
            if (inLine == 1)
                inButton.Image = makePCB.Properties.Resources.pen1;
            else if (inLine == 2)
                inButton.Image = makePCB.Properties.Resources.pen2;
            else
                inButton.Image = makePCB.Properties.Resources.pen3;
        }

        /// <summary>
        /// Each of the nine size items sets the check marks, the pen width and the drop-down image,
        /// and repaints; each handles one of three pens at one of three widths.
        /// </summary>
        private void pen1toolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPenLineSize(1);
            gLinePen.Width = 1;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton2, 1);   //サイズボタンにも反映
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setPenHoleSize(1);
            gHolePen.Width = 1;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton1, 1);   //サイズボタンにも反映
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            setPenOutLineSize(1);
            gOutLinePen.Width = 1;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton3, 1);   //サイズボタンにも反映
        }
        private void pen2toolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPenLineSize(2);
            gLinePen.Width = 2;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton2, 2);   //サイズボタンにも反映
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            setPenHoleSize(2);
            gHolePen.Width = 2;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton1, 2);   //サイズボタンにも反映
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            setPenOutLineSize(2);
            gOutLinePen.Width = 2;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton3, 2);   //サイズボタンにも反映
        }
        private void pen3toolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPenLineSize(3);
            gLinePen.Width = 3;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton2, 3);   //サイズボタンにも反映
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            setPenHoleSize(3);
            gHolePen.Width = 3;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton1, 3);   //サイズボタンにも反映
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            setPenOutLineSize(3);
            gOutLinePen.Width = 3;
            pictureBox1.Invalidate();
            setLineZize(toolStripDropDownButton3, 3);   //サイズボタンにも反映
        }

        /// <summary>
        /// Checks the item matching the width; a width other than 1, 2 or 3 leaves none checked.
        /// </summary>
        private void setPenLineSize(float inPenSize)
        {
            pen1toolStripMenuItem.Checked = false;
            pen2toolStripMenuItem.Checked = false;
            pen3toolStripMenuItem.Checked = false;

            if (inPenSize == 1)
                pen1toolStripMenuItem.Checked = true;
            else if ( inPenSize == 2)
                pen2toolStripMenuItem.Checked = true;
            else if (inPenSize == 3)
                pen3toolStripMenuItem.Checked = true;
        }

        private void setPenHoleSize(float inPenSize)
        {
            toolStripMenuItem1.Checked = false;
            toolStripMenuItem2.Checked = false;
            toolStripMenuItem3.Checked = false;

            if (inPenSize == 1)
                toolStripMenuItem1.Checked = true;
            else if (inPenSize == 2)
                toolStripMenuItem2.Checked = true;
            else if (inPenSize == 3)
                toolStripMenuItem3.Checked = true;
        }

        private void setPenOutLineSize(float inPenSize)
        {
            toolStripMenuItem4.Checked = false;
            toolStripMenuItem5.Checked = false;
            toolStripMenuItem6.Checked = false;

            if (inPenSize == 1)
                toolStripMenuItem4.Checked = true;
            else if (inPenSize == 2)
                toolStripMenuItem5.Checked = true;
            else if (inPenSize == 3)
                toolStripMenuItem6.Checked = true;
        }

        /// <summary>
        /// Arrow tool: unchecks the current tool's button, checks this one and restores the default
        /// cursor.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            setButton(gJob, false);
            setButton(0, true);
            gJob = 0;

            pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            setButton(gJob, false);
            setButton(1, true);
            gJob = 1;

            pictureBox1.Cursor = gZoomin;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            setButton(gJob, false);
            setButton(2, true);
            gJob = 2;

            pictureBox1.Cursor = gZoomout;
        }

        /// <summary>
        /// Checks or unchecks the button of a tool number; other numbers do nothing.
        /// </summary>
        private void setButton(int inJob, bool inSwitch)
        {
            if (inJob == 0)
                toolStripButton1.Checked = inSwitch;
            else if (inJob == 1)
                toolStripButton3.Checked = inSwitch;
            else if (inJob == 2)
                toolStripButton4.Checked = inSwitch;
        }

        /// <summary>
        /// Picks the line color. The drop-down is repainted so its sample lines take the new color.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = gLineColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gLineColor = colorDialog1.Color;
                gLinePen.Color = gLineColor;
                toolStripDropDownButton2.Invalidate();
                pictureBox1.Invalidate();
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = gHoleColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gHoleColor = colorDialog1.Color;
                gHolePen.Color = gHoleColor;
                toolStripDropDownButton1.Invalidate();
                pictureBox1.Invalidate();
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = gOutLineColor;
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                gOutLineColor = colorDialog1.Color;
                gOutLinePen.Color = gOutLineColor;
                toolStripDropDownButton3.Invalidate();
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Background color, applied to pictureBox1 on the next paint.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = gBackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gBackColor = colorDialog1.Color;
                pictureBox1.Invalidate();
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = gOrgColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gOrgColor = colorDialog1.Color;
                pictureBox1.Invalidate();
            }

        }

        private void toolStripDropDownButton2_Paint(object sender, PaintEventArgs e)
        {
            drawLineWidth(gLinePen.Color, e);
        }

        private void toolStripDropDownButton1_Paint(object sender, PaintEventArgs e)
        {
            drawLineWidth(gHolePen.Color, e);
        }

        private void toolStripDropDownButton3_Paint(object sender, PaintEventArgs e)
        {
            drawLineWidth(gOutLinePen.Color, e);
        }

        /// <summary>
        /// Draws three sample strokes, 1, 2 and 3 px wide, over the drop-down button in the pen's
        /// color.
        /// </summary>
        private void drawLineWidth(Color inColor, PaintEventArgs inE)
        {
            Pen tmpPen = new Pen(inColor);

            tmpPen.Width = 1;
            inE.Graphics.DrawLine(tmpPen, 6, 5, 15, 5);
            tmpPen.Width = 2;
            inE.Graphics.DrawLine(tmpPen, 6, 9, 15, 9);
            tmpPen.Width = 3;
            inE.Graphics.DrawLine(tmpPen, 6, 13, 15, 13);
            tmpPen.Dispose();
        }

        /// <summary>
        /// New is on only when some file name is set.
        /// </summary>
        private void checkNew()
        {
            if (gAcsFile == ",,,")
            {
                newToolStripMenuItem.Enabled = false;
            }
            else
            {
                newToolStripMenuItem.Enabled = true;
            }

        }

        /// <summary>
        /// Sets which menus are on: 0 before any data, 1 and 2 with data (both give the same
        /// result), and kBusy while the head is moving. Cases 0 to 2 leave New to checkNew, and
        /// Save stays off in every case.
        /// </summary>
        private void activeMenu(int inSel)
        {
            switch (inSel)
            {
                case 0:
                    checkNew();     //new メニューのEN だけ見る
                    openToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = false;
                    exportSettingStripMenuItem.Enabled = false;
                    exportStripMenuItem.Enabled = false;
                    printSetupToolStripMenuItem.Enabled = false;
                    printToolStripMenuItem.Enabled = false;
                    preferencsToolStripMenuItem.Enabled = true;
                    break;
                case 1:
                    checkNew();     //new メニューのEN だけ見る
                    openToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = true;
                    exportSettingStripMenuItem.Enabled = true;
                    exportStripMenuItem.Enabled = true;
                    printSetupToolStripMenuItem.Enabled = true;
                    printToolStripMenuItem.Enabled = true;
                    preferencsToolStripMenuItem.Enabled = true;
                    break;
                case 2:
                    checkNew();     //new メニューのEN だけ見る
                    openToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = true;
                    exportSettingStripMenuItem.Enabled = true;
                    exportStripMenuItem.Enabled = true;
                    printSetupToolStripMenuItem.Enabled = true;
                    printToolStripMenuItem.Enabled = true;
                    preferencsToolStripMenuItem.Enabled = true;
                    break;
                case 3:
                    newToolStripMenuItem.Enabled = false;
                    openToolStripMenuItem.Enabled = false;
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = false;
                    exportSettingStripMenuItem.Enabled = false;
                    exportStripMenuItem.Enabled = false;
                    printSetupToolStripMenuItem.Enabled = false;
                    printToolStripMenuItem.Enabled = false;
                    preferencsToolStripMenuItem.Enabled = false;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Opens the port with the stored settings if it is closed, sends kHomeMoff, resets gPos to
        /// 0, 0, 0 and raises DTR. An open port is left as it is, so changed settings apply only
        /// after it has been closed. Errors are returned rather than thrown, and null means no
        /// exception occurred.
        /// </summary>
        private Exception setSerial(sSerial inSerial)
        {
            try
            {
                if (serialPort1.IsOpen == false)
                {
                    serialPort1.BaudRate = inSerial.gBoudRate;
                    serialPort1.DataBits = inSerial.gDataBits;
                    serialPort1.Parity = inSerial.gParity;
                    serialPort1.Handshake = inSerial.gHandsheke;
                    serialPort1.PortName = inSerial.gComName;
                    serialPort1.Open();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(kHomeMoff);
                    gPos[kXpos] = gPos[kYpos] = 0;
                    gPos[kZpos] = 0;
                    serialPort1.DtrEnable = true;
                }
                return null;
            }
            catch (Exception myError)
            {
                return myError;
            }
        }

        /// <summary>
        /// Drives both kinds of run. In an on-screen run it only advances gExpCou, one segment or
        /// hole per tick, and shows Form9 at the end. Otherwise it builds the next move when
        /// nothing is queued, sends the queue when DSR allows, and sets the next tick to the move's
        /// travel time, so commands go out at about the pace the head moves.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            double taim = 0;
            int[] nPos = new int[5];

            try
            {
                if (gEdemp == true)
                {
                    switch (gExpDsp & 0x0F)
                    {
                        case kEline:
                            // Lines tick every 1 ms, holes every 100 ms and outlines every 50 ms.
                            if (gLineDisp.Count > gExpCou)      //line
                            {
                                timer1.Interval = 1;
                                gExpCou += 4;
                            }
                            else
                            {
                                timer1.Enabled = false;
                                areatDialog(0);
                            }
                            break;
                        case kEhole:
                            if (gHoleDisp.Count > gExpCou)     //Hole
                            {
                                timer1.Interval = 100;
                                gExpCou += 2;
                            }
                            else
                            {
                                timer1.Enabled = false;
                                areatDialog(0);
                            }
                            break;
                        case kEoutline:
                            if (gOutDisp.Count > gExpCou)      //Area
                            {
                                timer1.Interval = 50;
                                gExpCou += 4;
                            }
                            else
                            {
                                timer1.Enabled = false;
                                areatDialog(0);
                            }
                            break;
                        // The timer stays off while Form9 asks whether to stop; after the last
                        // point, the count starts over at 0.
                        case kSurface:     //ホームポジションに移動
                            timer1.Enabled = false;
                            timer1.Interval = 100;
                            if (gHoleDisp.Count > gExpCou)
                                gExpCou += 2;
                            else
                                gExpCou = 0;
                            if (areatDialog(1) == 1)
                            {
                                timer1.Enabled = false;
                                areatDialog(0);
                            }
                            else
                                timer1.Enabled = true;
                            break;
                    }
                }
                else
                {
                    // A command that could not be sent is still in gMsend: it goes out before the
                    // next move is made.
                    if (gMsend == "")
                    switch (gExpDsp & 0x0F)
                    {
                        case kEhole:
                            taim = moveMODELA(gHoleDisp);
                            break;
                        case kEline:
                            taim = moveMODELA(gLineDisp);
                            break;
                        case kEoutline:
                            taim = moveMODELA(gOutDisp);
                            break;
                        case kSurface:
                            taim = moveMODELA(gHoleDisp);
                            break;
                        case kHome:
                            taim = moveMODELA(null);
                            break;
                    }

                    // Example: 400 steps at speed 15 take 400 × 0.025 / 15 = 0.667 s, so the next
                    // tick comes after 667 ms. A zero time becomes 1 ms, since the timer needs an
                    // interval above zero.
                    if (serialSend(ref gMsend) == true)
                    {
                        taim = taim * 1000;
                        if (gPos[kStatus] == kMaxInt)
                            taim = taim * 1.0;
                        if (taim <= 0)
                            taim = 1;
                        timer1.Interval =(int)( taim + 0.5 );
                    }
                    else
                    {
                        // Sending failed. The command stays in gMsend and is sent again after
                        // 10 ms, before moveMODELA moves on.
                        timer1.Interval = 10;
                    }
                }
                pictureBox1.Invalidate();
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }
        }

        /// <summary>
        /// Esc stops a run. In an on-screen run it sets gExpCou to the list end, so the next tick
        /// finishes. On the machine it acts only in states below 10, the segment states: state 100
        /// lifts the head and goes home, starting with the tick after 10 ms. Hole and surface runs
        /// carry on.
        /// </summary>
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == kESC)
            {
                if (gEdemp == true)      //デモの時
                {
                    switch (gExpDsp & 0x0F)
                    {
                        case kEline:
                            gExpCou = gLineDisp.Count;
                            break;
                        case kEhole:
                            gExpCou = gHoleDisp.Count;
                            break;
                        case kEoutline:
                            gExpCou = gOutDisp.Count;
                            break;
                        case kSurface:
                            break;
                    }
                }
                else
                {
                    if ((gPos[kStatus] < 10))
                    {
                        gPos[kStatus] = 100;
                        timer1.Interval = 10;
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Picks the next step of a run. While gExpCou is below 0 or inside the list, it hands over
        /// to setMODELApos. Past the end, a state of 0 or 10 becomes 100, the homing path, and
        /// gExpDsp decides what follows. For the outline, passes repeat deeper until the depth
        /// reaches PenUpPos.
        /// </summary>
        private double moveMODELA(ArrayList inArray)
        {
            double ret = 0;
            if (gExpCou < 0)
            {
                ret += setMODELApos(inArray);
            }
            else if (gExpCou < inArray.Count)     //line
            {
                ret += setMODELApos(inArray);
            }
            else
            {
                if ((gPos[kStatus] == 0) || (gPos[kStatus] == 10))
                    gPos[kStatus] = 100;

                // Compared on the whole value, unlike the masked tests elsewhere.
                switch (gExpDsp)
                {
                    case kEline:
                        ret += setMODELApos(inArray);
                        break;
                    case kEhole:
                        ret += setMODELApos(inArray);
                        break;
                    case kEoutline:
                        // PenUpPos is the final depth: pen down minus gHole[kPth]. Example: pen
                        // down 1000, kPth 1.6 (64 steps) and kDeep 0.5 (20 steps) give passes at
                        // 980, 960, 940, then 936 after clamping. The run ends once the depth is
                        // at 936.
                        int PenUpPos = gPenPos[kPenDown] - (int)(gHole[kPth] / kBase);
                        if (gPenPos[kPenThic] <= PenUpPos)    //もっと外形を切る必要があるか
                        {
                            ret += setMODELApos(inArray);
                        }
                        else
                        {
                            gPenPos[kPenThic] -= (int)(gHole[kDeep] / kBase);
                            if (gPenPos[kPenThic] < PenUpPos)
                            {
                                gPenPos[kPenThic] = PenUpPos;
                            }
                            // State 5 lifts the pen, then state 1 goes back to the first segment's
                            // start; 0.01 s gives a 10 ms tick.
                            gPos[kStatus] = 5;
                            gExpCou =  0;
                            ret = 0.01;
                        }
                        break;
                    case kSurface:   //ホームポジションに移動
                        // Surface starts over at the first point and goes on.
                        gExpCou =  0;
                        ret += setMODELApos(inArray);
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Makes one step of the state kept in gPos[kStatus], queues the move through serialMove
        /// and returns its time in seconds. List values are scaled by gHole[kMag] and shifted by
        /// the origin minus the offset: value 100, mag 1, origin X 2000 and X offset 1.0 give 2000
        /// - 40 + 100 = 2060. States 0 to 5 cut segments, 10 to 13 drill holes, 20 to 22 step over
        /// points, and 100 and up go home and end the run.
        /// </summary>
        private double setMODELApos(ArrayList inArray)
        {
            Point preP = new Point();
            Point getP = new Point();
            Point nextP = new Point();
            int[] oldPos = new int[5];

            double ret = 0;

            // Targets start from the current position, so a step changes only the axes it sets.
            oldPos = (int[])gPos.Clone();

            double xOff, yOff;

            // States from 100 on read no list, which lets moveORG run with gExpCou at -1 and no
            // list.
            if (gPos[kStatus] < 100)
            {
                xOff = (double)gPenPos[kPenXpos] - (gOffPos[kXpos] / kBase);
                yOff = (double)gPenPos[kPenYpos] - (gOffPos[kYpos] / kBase);

                getP.X = (int)((int)inArray[gExpCou] * gHole[kMag] + xOff + 0.5 );    //始点ＸＹ
                getP.Y = (int)((int)inArray[gExpCou + 1] * gHole[kMag] + yOff + 0.5 );

                // preP and nextP are needed only by the segment states.
                if (gPos[kStatus] < 10)
                {
                    preP.X = gPos[kXpos];     //現在ＸＹ
                    preP.Y = gPos[kYpos];

                    nextP.X = (int)((int)inArray[gExpCou + 2] * gHole[kMag] + xOff + 0.5 );   //終点ＸＹ
                    nextP.Y = (int)((int)inArray[gExpCou + 3] * gHole[kMag] + yOff + 0.5 );
                }
            }

            switch (gPos[kStatus])
            {
                case 0:
                    // If the start is away from the current position, the pen is lifted for
                    // travel. If it equals the current position, the last cut ended here, so the
                    // head cuts on to this segment's end without lifting.
                    if (getP != preP)
                    {
                        oldPos[kZpos] = gPenPos[kPenUp];
                        ret = serialMove(oldPos, kDefMove);
                        gPos[kStatus] += 1;
                    }
                    else
                    {
                        oldPos[kXpos] = nextP.X;
                        oldPos[kYpos] = nextP.Y;
                        gExpCou += 4;
                        ret = serialMove(oldPos, gHole[kHspeed]);
                        gPos[kStatus] = 0;
                    }
                    break;
                // States 1 to 4 travel to the start, lower to pen-down height, plunge to the depth
                // at vertical speed, then cut to the end at horizontal speed and go back to 0 for
                // the next segment.
                case 1:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 2:
                    oldPos[kXpos] =getP.X;
                    oldPos[kYpos] = getP.Y;
                    oldPos[kZpos] =gPenPos[kPenDown];
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 3:
                    oldPos[kZpos] = gPenPos[kPenThic];
                    ret = serialMove(oldPos, gHole[kVspeed]);
                    gPos[kStatus] += 1;
                    break;
                case 4:
                    oldPos[kXpos] =nextP.X;
                    oldPos[kYpos] =nextP.Y;
                    gExpCou += 4;
                    ret = serialMove(oldPos, gHole[kHspeed]);
                    gPos[kStatus] = 0;
                    break;
                // Used between outline passes: lift, then travel to the first segment's start.
                case 5:
                    oldPos[kZpos] =gPenPos[kPenUp];
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] = 1;
                    break;
                // States 10 to 13 travel over the hole, lower, drill at vertical speed, then lift
                // and move on to the next point.
                case 10:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 11:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    oldPos[kZpos] = gPenPos[kPenDown];
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 12:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    oldPos[kZpos] = gPenPos[kPenThic];
                    ret = serialMove(oldPos, gHole[kVspeed]);
                    gPos[kStatus] += 1;
                    break;
                case 13:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    oldPos[kZpos] = gPenPos[kPenUp];
                    gExpCou +=2;
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] = 10;
                    break;
                // States 20 to 22 travel over the point, lower to the origin height, then pause
                // for Form9. OK ends the run; anything else lifts to Z 0 and goes on to the next
                // point.
                case 20:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 21:
                    oldPos[kXpos] = getP.X;
                    oldPos[kYpos] = getP.Y;
                    oldPos[kZpos] = gPenPos[kPenZpos];
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 22:
                    // The timer is off while the modal dialog is open, so no tick runs on its
                    // message loop in the meantime.
                    timer1.Enabled = false;
                    gExpCou += 2;
                    if (areatDialog(1) == 1)
                    {
                        gPos[kStatus] = 100;
                    }
                    else
                    {
                        oldPos[kZpos] = 0;
                        ret = serialMove(oldPos, kDefMove);
                        gPos[kStatus] = 20;
                    }
                    timer1.Enabled = true;
                    break;
                // State 100 lifts to Z 0 where the head is; states 110 and 120 do the same at the
                // position moveORG stored.
                case 100:
                    oldPos[kZpos] = 0;
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                case 110:
                case 120:
                    oldPos[kZpos] = 0;
                    oldPos[kXpos] = gPos[kXpos];
                    oldPos[kYpos] = gPos[kYpos];
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                // These states write "!MC0;" straight to the port, ahead of the move queued in
                // gMsend. They then travel with Z at 0 to X 0 and Y 4100 (states 101 and 111) or Y
                // 0 (state 121).
                case 101:
                case 111:
                case 121:
                    switch (gPos[kStatus])
                    {
                        case 101:
                            activeMenu(1);  //file open メニューのEN にする
                            oldPos[kYpos] = 4100;
                            break;
                        case 111:
                            oldPos[kYpos] = 4100;
                            break;
                        case 121:
                            oldPos[kYpos] = 0;
                            break;
                    }
                    oldPos[kXpos] = 0;
                    serialPort1.Write("!MC0;");
                    ret = serialMove(oldPos, kDefMove);
                    gPos[kStatus] += 1;
                    break;
                // State 102 ends a cutting run.
                case 102:
                    endJob();
                    ret = 0;
                    break;
                // State 112 ends a setting-dialog move: the menus come back and the timer stops.
                case 112:
                    if (gExportSetting != null)
                        gExportSetting = null;
                    activeMenu(2);  //file open メニューのEN にする
                    this.Cursor = Cursors.Default;
                    gExportSetting = null;
                    ret = 0;
                    timer1.Enabled = false;   //念の為タイマーを切る
                    break;
                // State 122 ends the move to (0, 0). With the setting dialog open, the dialog is
                // told through setWait; otherwise, after an export, the cut starts with a 0.8 s
                // pause.
                case 122:
                    if (gExportSetting != null)
                    {
                        gExportSetting.setWait = 0;
                        timer1.Enabled = false;
                        ret = 0;
                    }   
                    else if (gExport != null)
                    {
                        MODELAcut();
                        gExport = null;
                        timer1.Enabled = true;
                        ret = 0.8;
                    }   
                    this.Cursor = Cursors.Default;
                    break;
                // Any other state stops the run and shows Form9.
                default:
                    timer1.Enabled = false;
                    gExpDsp = 0;
                    areatDialog(0);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Stops the timer, clears the layer being output so the whole picture is drawn again,
        /// shows Form9 and stops taking keys at form level.
        /// </summary>
        private void endJob()
        {
            timer1.Enabled = false;
            gExpDsp = 0;
            areatDialog(0);

            KeyPreview = false;

        }

        /// <summary>
        /// Queues a speed command and an absolute move to inPos, records inPos as the new position
        /// and returns the travel time in seconds. Speed 15 to (2060, 1500, 980) adds
        /// "V15;Z2060,1500,980;". A move of 300 in X and 400 in Y is 500 steps, truncated to whole
        /// steps, and 500 × 0.025 / 15 gives about 0.83 s.
        /// </summary>
        private double serialMove(int[] inPos, double inSpeed)
        {

            int x, y, z;    //移動量
            int ret = 0;
            try
            {
                // The speed is written with no decimals.
                gMsend += "V" + inSpeed.ToString("f0") + ";";
                gSpeed = inSpeed;
                gMsend += "Z" + inPos[kXpos].ToString() + ",";
                gMsend += inPos[kYpos].ToString() + ",";
                gMsend += inPos[kZpos].ToString() + ";";

                x = Math.Abs(inPos[kXpos] - gPos[kXpos]);
                y = Math.Abs(inPos[kYpos] - gPos[kYpos]);
                z = Math.Abs(inPos[kZpos] - gPos[kZpos]);

                gPos = (int[])inPos.Clone();

                double l = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
                ret = (int)Math.Sqrt(Math.Pow(z, 2) + Math.Pow(l, 2));
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error");
            }

            return (ret * kBase) / inSpeed; //秒数を返す
        }

        /// <summary>
        /// Writes the queue only while the device holds DSR up; otherwise it returns false and
        /// leaves the text for the next tick.
        /// </summary>
        private bool serialSend(ref string refStr)
        {
            if (serialPort1.DsrHolding == true)
            {
                serialPort1.Write(refStr);
                refStr = "";
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Takes focus on hover so that wheel messages reach Form1_MouseWheel.
        /// </summary>
        private void Form1_MouseEnter(object sender, EventArgs e)
        {
            //自フォームがアクティブになる
            this.Focus();
        }

        /// <summary>
        /// Scrolls the panel vertically: one notch (Delta 120) moves 8 px, upward for a positive
        /// delta. AutoScrollPosition reads back negative, so it is negated before use; at 100, one
        /// notch up gives 92.
        /// </summary>
        private void Form1_MouseWheel(object sender, MouseEventArgs e)
        {
            Point pt = new Point();
            pt.X = -panel1.AutoScrollPosition.X;
            pt.Y = (-panel1.AutoScrollPosition.Y) - (e.Delta * 8 / 120);
            panel1.AutoScrollPosition = pt;

            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Sets the check marks and remembers the choice; the captions change only after a restart.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gLangTmp = (int)Languages.ENGLISH;
            englishToolStripMenuItem.Checked = true;
            japanToolStripMenuItem.Checked = false;
        }

        private void japanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gLangTmp = (int)Languages.JAPANESE;
            englishToolStripMenuItem.Checked = false;
            japanToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Japanese sets the Japanese captions and checks. Any other value keeps the designer's
        /// English captions and checks English.
        /// </summary>
        private void setMenu( int inLange )
        {
            if (inLange == (int)Languages.JAPANESE)
            {
                englishToolStripMenuItem.Checked = false;
                japanToolStripMenuItem.Checked = true;

                newToolStripMenuItem.Text = "新規(&N)...";
                fileToolStripMenuItem.Text = "ファイル(&F)";
                openToolStripMenuItem.Text = "開く(&O)...";
                saveToolStripMenuItem.Text = "保存...";
                saveAsToolStripMenuItem.Text = "別名で保存...";
                exportSettingStripMenuItem.Text = "出力設定...";
                exportStripMenuItem.Text = "出力...";
                printSetupToolStripMenuItem.Text = "ページ設定...";
                printToolStripMenuItem.Text = "プリント(&P)...";
                exitToolStripMenuItem.Text = "終了";
                editToolStripMenuItem.Text = "編集(&E)";
                copyToolStripMenuItem.Text = "コピー";
                cutToolStripMenuItem.Text = "切り取り";
                pasteToolStripMenuItem.Text = "貼り付け)";
                toolToolStripMenuItem.Text = "設定";
                preferencsToolStripMenuItem.Text = "設定...";
                aboutToolStripMenuItem.Text = "アボウト...";
            }
            else
            {
                englishToolStripMenuItem.Checked = true;
                japanToolStripMenuItem.Checked = false;
            }
        }
       
    }
}
