/*
 * Loads drawing geometry for four board layers (line, hole, outline and origin) from DXF or CSV
 * files into lists shared with Form4. Each layer has a button that opens a file dialog. DXF input
 * is read as pairs of lines, a group code and then its value. A bit-flag state machine tracks the
 * current section and entity and collects coordinates. Circles, arcs and B-splines are sampled
 * into point runs, more densely until the measured chord deviation is within kBase. setXYpos
 * flattens each run into records of four values (x1, y1, x2, y2), closed by a block of four
 * Int32.MinValue markers, while CSV rows supply those four values directly. refineVector then
 * rounds the records, drops zero-length ones, merges collinear neighbours and turns all values
 * into strings; the origin list skips that step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace makePCB
{
    /// <summary>
    /// Reuses Form4's controls and shared state (buttons, picture boxes, openFileDialog1,
    /// gAcsesFile, gExtFile and the four *File4 lists) and overrides its button handlers to fill
    /// those lists.
    /// </summary>
    public class Form6 : Form4
    {
        /// <summary>
        /// Bits of gExtFile, one per layer; a handler clears its layer's bit once a file has been
        /// chosen for it, and kEnone is the value with no bit set.
        /// </summary>
        const int kEnone = 0;
        const int kEline = 1;   // 1: line
        const int kEhole = 2;   // 2: hole
        const int kEoutline = 4;    // 4: outline
        const int kEorg = 8;    // 8: origin

        /// <summary>
        /// Largest allowed distance between a curve and the chord that replaces it, used by
        /// getCIRCLE and setSPLYINE.
        /// </summary>
        const double kBase = 0.025;
        /// <summary>
        /// Bits of StartFLG in getDXFfile: kSECTION marks being inside a SECTION and the low bits
        /// name the entity being read; the case labels there are whole combined values, e.g.
        /// 0x0001000A is kSECTION | kPOLYLINE | kVERTEX.
        /// </summary>
        const int kSECTION = 0x00010000;
        const int kALINE = 1;
        const int kPOLYLINE = 2;
        const int kLWPOLYLINE = 4;
        const int kVERTEX = 8;
        const int kSEQEND = 16;
        const int kSPLINE = 32;
        const int kCIRCLE = 64;
        const int kARC = 128;
        /// <summary>
        /// Modes for setXYpos: 0 and 1 only end the run with markers, 2 also adds a segment from
        /// the last point back to the first.
        /// </summary>
        const int kSINGLINE = 0;
        const int kOPENLINE = 1;
        const int kCLOSELINE = 2;

        //-----------------------------------------

        //---構造体定義 Structure
        private struct sCIRCLE
        {
            /// <summary>
            /// Centre, radius and start/end angles in degrees of the circle or arc being read;
            /// gAngDir false makes getCIRCLE step the angle clockwise.
            /// </summary>
            public double gPosX;
            public double gPosY;
            public double gPosR;
            public double gStaA;
            public double gEndA;
            public bool gAngDir;
        }
        private struct sPOLYLINE
        {
            public ArrayList gPosX; // Array added by XY-coordinates
            public ArrayList gPosY;
            public ArrayList gP40; // Array added by T-valiable 
            public int gP70;    // Data 70 value
            public int gP72;    // Data 72 size
            public int gP73;    // Data 73 size
            public int gP74;    // Data 74 size
            /// <summary>
            /// Counts knots equal to the first knot, and BspCalc passes it to baseN as the spline
            /// order, e.g. knots 0,0,0,0,1,1,1,1 give 4.
            /// </summary>
            public int gIDL;    // Knot Last ID
            /// <summary>
            /// Largest knot; BspCalc samples t from 0 up to it.
            /// </summary>
            public double gTmax;    // Max T-value
        }

        //---構造体宣言と初期化 Initialize of Structure
        private sCIRCLE gCIRCLE;
        /// <summary>
        /// getDXFfile refills these for each circle, arc or spline and passes them by value to the
        /// helpers; the ArrayLists inside sPOLYLINE are still shared, not copied.
        /// </summary>
        private sPOLYLINE gPOLYLINE;

        //-----------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        #region デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(289, 173);
            this.Name = "Form6";
            this.Load += new System.EventHandler(this.Form6_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the designer layout, which also hooks Form6_Load to the Load event.
		/// </summary>
		public Form6()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        //---------------------------------------- Loadイベント
        private void Form6_Load(object sender, EventArgs e)
        {
            // For gLange 1 the title is replaced with a fixed caption; other values keep the
            // existing title.
            if (gLange == 1) this.Text = "開く";

            // Hides button6, then calls selLump with the remembered paths, as every handler below
            // also does after a load attempt.
            this.button6.Hide();
            selLump(this.gAcsesFile);
        }

        //---------------------------------------- Transmission of sketch
        public override void button1_Click(object sender, EventArgs e)
        {
            // openPCBfile(0) shows the dialog for the line layer and stores the chosen path in
            // gAcsesFile[0]; nothing in this block runs if the user cancels.
            if (openPCBfile(0))
            {
                gExtFile &= ~kEline;
                this.button5.Enabled = true;
                this.button5.Focus();
                this.pictureBox1.Image = Properties.Resources.check_ON;
                // The list is cleared before parsing, so a new file replaces the old data instead
                // of adding to it.
                gLineFile4.Clear();

                // FilterIndex 1 is the DXF entry of the filter set by openPCBfile, and index 2 is
                // CSV.
                if (openFileDialog1.FilterIndex == 1)
                {
                    getDXFfile(this.openFileDialog1.FileName, ref gLineFile4);
                }
                else
                {
                    getCVSfile(this.openFileDialog1.FileName, ref gLineFile4);
                }
                // Rounds, trims and merges the records and leaves every value as a string.
                refineVector(ref gLineFile4);
            }

            // Runs whether or not a file was picked.
            selLump(this.gAcsesFile);
        }
        //---
        public override void button2_Click(object sender, EventArgs e)
        {
            // Same sequence as button1_Click for the hole layer: path slot 1, bit kEhole, list
            // gHoleFile4.
            if (openPCBfile(1))
            {
                gExtFile &= ~kEhole;
                this.button5.Enabled = true;
                this.button5.Focus();
                this.pictureBox2.Image = Properties.Resources.check_ON;
                gHoleFile4.Clear();

                if (openFileDialog1.FilterIndex == 1)
                {
                    getDXFfile(this.openFileDialog1.FileName, ref gHoleFile4);
                }
                else
                {
                    getCVSfile(this.openFileDialog1.FileName, ref gHoleFile4);
                }
                refineVector(ref gHoleFile4);
            }

            selLump(this.gAcsesFile);
        }
        //---
        public override void button3_Click(object sender, EventArgs e)
        {
            // Same sequence for the outline layer: path slot 2, bit kEoutline, list gOutlineFile4.
            if (openPCBfile(2))
            {
                gExtFile &= ~kEoutline;
                this.button5.Enabled = true;
                this.button5.Focus();
                this.pictureBox3.Image = Properties.Resources.check_ON;
                gOutlineFile4.Clear();

                if (openFileDialog1.FilterIndex == 1)
                {
                    getDXFfile(this.openFileDialog1.FileName, ref gOutlineFile4);
                }
                else
                {
                    getCVSfile(this.openFileDialog1.FileName, ref gOutlineFile4);
                }
                refineVector(ref gOutlineFile4);
            }

            selLump(this.gAcsesFile);
        }
        //---
        public override void button7_Click(object sender, EventArgs e)
        {
            // Origin layer, path slot 3: its dialog offers only CSV, and the rows stay doubles
            // because refineVector is not applied.
            if (openPCBfile(3))
            {
                gExtFile &= ~kEorg;
                this.button5.Enabled = true;
                this.button5.Focus();
                this.pictureBox9.Image = Properties.Resources.check_ON;
                gOriginFile4.Clear();

                getCVSfile(this.openFileDialog1.FileName, ref gOriginFile4);
            }
            selLump(this.gAcsesFile);
        }

        //-----------------------------------------
        private bool openPCBfile(int inSel)
        {
            // Slot 3 allows only CSV; the others list DXF first, which is what FilterIndex 1 means
            // to the callers.
            if (inSel == 3)
            {
                this.openFileDialog1.Filter = "CSVfile(*.csv)|*.csv";
            }
            else
            {
                this.openFileDialog1.Filter = "DXFfile(*.dxf)|*.dxf|CSVfile(*.csv)|*.csv";
            }
            // The dialog starts at the path last used for this slot, and the new path is stored
            // only when OK is pressed.
            this.openFileDialog1.FileName = this.gAcsesFile[inSel];
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.gAcsesFile[inSel] = this.openFileDialog1.FileName;
                return true;
            }
            else return false;
        }

        /*   DXF-file table list
         * 0SECTION..2ENTITIES..3LINE       .4LWPOLYLINE.5SPLINE    .6VERTEX   .7CIRCLE    .8ARC
         *                  ..5SPLINE       .73..74..75..42..43..44
         *                  ..6VERTEX       .10..20..30
         *                  ..7SEQEND
         *           ..3LINE..10..20..30..11..21..31
         *           ..4POLYLINE..66..73..74..10..20..42..43..30
         *           ..5LINE..10..20..30..11..21..31
         * .6TABLES..7LAYER..70....2LINEcolor..1layername
         * .9HEADER..2ANGBASE..50
         *          ..2ANGDIR..70
         * 0EOF
        */
        #region getDXFfile()
        private void getDXFfile(string inFileName, ref ArrayList refFile)
        {
            StreamReader customerData = null;
            ArrayList xPos = new ArrayList();
            ArrayList yPos = new ArrayList();
            // setPOS gets one bit per group code seen for the current entity, and the entity is
            // emitted once all its bits are set; yosoR is the setXYpos mode for a POLYLINE, 1 for
            // open and 2 for closed.
            int StartFLG, temp;
            int setPOS = 0;
            int yosoR = 1;

            // Remaining counts for a spline: knots (72), control point values (73 × 2) and fit
            // point values (74 × 2); the spline is finished when all three are zero or below.
            int s42size = 0;
            int s44size = 0;
            int s50size = 0;
            double d44;
            string dDATA = "";

            try
            {
                // Arcs run counter-clockwise by default, reset on every call.
                gCIRCLE.gAngDir = true;
                StartFLG = 0;
                gPOLYLINE.gPosX = new ArrayList();
                gPOLYLINE.gPosY = new ArrayList();
                gPOLYLINE.gP40 = new ArrayList();

                customerData = new StreamReader(inFileName, System.Text.Encoding.Default);

                // Reads pairs of lines, group code then value, until the value is EOF or the
                // stream ends; at the end ReadLine returns null, Convert.ToInt16(null) gives 0,
                // and the null value ends the loop.
                while (dDATA != null && dDATA != "EOF") 
                {
                    temp = Convert.ToInt16(customerData.ReadLine());
                    dDATA = customerData.ReadLine();

                    #region Data 0
                    // Group code 0 names a new entity or section marker; setSTART empties xPos and
                    // yPos, so an entity that was not yet complete is dropped.
                    if (temp == 0)
                    {
                        switch (dDATA)
                        {
                            case "SECTION":
                                StartFLG |= kSECTION;
                                break;
                            case "ENDSEC":
                                StartFLG &= ~kSECTION;
                                break;
                            case "LINE":
                                setSTART((int)kALINE, ref StartFLG, ref xPos, ref yPos);
                                break;
                            case "POLYLINE":
                                // A POLYLINE is open (yosoR 1) until its flag value 70 says
                                // otherwise.
                                setSTART((int)kPOLYLINE, ref StartFLG, ref xPos, ref yPos);
                                yosoR = 1;
                                break;
                            case "LWPOLYLINE":
                                // LWPOLYLINE changes nothing, so StartFLG keeps its earlier value.
                                break;
                            case "SPLINE":
                                setSTART((int)kSPLINE, ref StartFLG, ref xPos, ref yPos);
                                gPOLYLINE.gIDL = 0;
                                gPOLYLINE.gTmax = 0;
                                // s42size starts at 1 so the finish test below is not met on this
                                // same pair, before the counts 72–74 have been read.
                                s42size = 1;
                                s50size = 0;
                                s44size = 0;
                                gPOLYLINE.gP40.Clear();
                                gPOLYLINE.gPosX.Clear();
                                gPOLYLINE.gPosY.Clear();
                                break;
                            case "3DFACE":
                                break;
                            case "VERTEX":
                                // VERTEX and SEQEND add their bit to the POLYLINE state instead of
                                // restarting it, so vertices and the end marker select the
                                // 0x0001000A and 0x0001001A cases below.
                                StartFLG |= kVERTEX;
                                break;
                            case "CIRCLE":
                                setSTART((int)kCIRCLE, ref StartFLG, ref xPos, ref yPos);
                                // setPOS restarts so the centre, radius and angle bits are counted
                                // afresh.
                                setPOS = 0;
                                break;
                            case "ARC":
                                setSTART((int)kARC, ref StartFLG, ref xPos, ref yPos);
                                setPOS = 0;
                                break;
                            case "$ANGDIR":
                                // A $ANGDIR value under group code 0 makes later arcs of this file
                                // run clockwise.
                                gCIRCLE.gAngDir = false;
                                break;
                            case "SEQEND":
                                StartFLG |= kSEQEND;
                                break;
                        }
                    }
                    #endregion

                    // Runs on every pair, including the code-0 pair just handled, so SEQEND is
                    // emitted in the same pass; StartFLG must match a case exactly, so an entity
                    // read outside a SECTION (no kSECTION bit) is ignored.
                    switch (StartFLG)
                    {
                        #region // Section-Line process
                        // LINE: start point 10/20 and end point 11/21, appended in file order, so
                        // with the usual order 10,20,30,11,21,31 the lists hold [x1, x2] and [y1,
                        // y2]; clearing the line bit makes later values of this entity fall
                        // through.
                        case 0x00010001:
                            switch (temp)
                            {
                                case 10:
                                    setPOS |= 1;
                                    xPos.Add(Convert.ToDouble(dDATA));
                                    break;
                                case 11:
                                    setPOS |= 2;
                                    xPos.Add(Convert.ToDouble(dDATA));
                                    break;
                                case 20:
                                    setPOS |= 4;
                                    yPos.Add(Convert.ToDouble(dDATA));
                                    break;
                                case 21:
                                    setPOS |= 8;
                                    yPos.Add(Convert.ToDouble(dDATA));
                                    break;
                            }
                            if (setPOS == (1 + 2 + 4 + 8))
                            {
                                setPOS = 0;
                                StartFLG &= ~kALINE;
                                // Example: the line (0,0)–(3,4) gives xPos [0, 3, marker, marker],
                                // and setXYpos emits 0, 0, 3, 4 followed by four markers.
                                setSepareter(ref xPos, ref yPos);
                                setXYpos(kSINGLINE, ref xPos, ref yPos, ref refFile);
                            }
                            break;
                        #endregion
                        #region // Section-Polyline process
                        // POLYLINE vertices: every 10/20 of each VERTEX is appended, and the run
                        // is emitted only at SEQEND.
                        case 0x0001000A:
                            switch (temp)
                            {
                                case 10:
                                    xPos.Add(Convert.ToDouble(dDATA));
                                    break;
                                case 20:
                                    yPos.Add(Convert.ToDouble(dDATA));
                                    break;
                                case 42:
                                    break;
                            }
                            break;
                        // POLYLINE header before its first VERTEX; only its flags (70) are read,
                        // and its own 10/20 are skipped.
                        case 0x00010002:
                            if (temp == 70)
                            {
                                // Flag bit 1 makes the polyline closed (yosoR 2, kCLOSELINE), so
                                // setXYpos adds the closing segment.
                                if ((Convert.ToInt16(dDATA) & 1) != 0) yosoR = 2;
                            }
                            break;
                        // SEQEND: drops back to the section-only state and emits the vertex run,
                        // open or closed as set by yosoR.
                        case 0x0001001A:
                            StartFLG &= ~(kPOLYLINE | kVERTEX | kSEQEND);
                            setSepareter(ref xPos, ref yPos);
                            setXYpos(yosoR, ref xPos, ref yPos, ref refFile);
                            break;
                        #endregion
                        #region // Section-Lwpolyline process
                        // Stores codes 10 and 20 as their raw text and clears the vertex bit once
                        // both are seen; nothing is emitted from this state.
                        case 0x0001000C:
                            switch (temp)
                            {
                                case 10:
                                    setPOS |= 1;
                                    xPos.Add(dDATA);
                                    break;
                                case 20:
                                    setPOS |= 2; 
                                    yPos.Add(dDATA);
                                    break;
                            }
                            if (setPOS == 3)
                            {
                                setPOS = 0;
                                StartFLG &= ~kVERTEX;
                            }
                            break;
                        #endregion
                        #region // Section-Spline process
                        // SPLINE: control points (10/20), knots (40) and the counts 70–74; each 10
                        // or 20 lowers both the control and the fit counters by one.
                        case 0x00010020:
                            switch (temp)
                            {
                                case 10:
                                    gPOLYLINE.gPosX.Add(Convert.ToDouble(dDATA));
                                    s50size--;
                                    s44size--;
                                    break;
                                case 20:
                                    gPOLYLINE.gPosY.Add(Convert.ToDouble(dDATA));
                                    s50size--;
                                    s44size--;
                                    break;
                                case 40:
                                    d44 = Convert.ToDouble(dDATA);
                                    gPOLYLINE.gP40.Add(d44);
                                    gPOLYLINE.gTmax = Math.Max(d44, gPOLYLINE.gTmax);
                                    if ((double)gPOLYLINE.gP40[0] == d44 ) gPOLYLINE.gIDL++;
                                    s42size--;
                                    break;
                                case 70:
                                    gPOLYLINE.gP70 = Convert.ToInt16(dDATA);
                                    break;
                                case 72:
                                    s42size = Convert.ToInt16(dDATA);
                                    gPOLYLINE.gP72 = s42size;
                                    break;
                                case 73:
                                    s50size = Convert.ToInt16(dDATA);
                                    gPOLYLINE.gP73 = s50size;
                                    // Doubled because each control point takes two decrements, one
                                    // for 10 and one for 20.
                                    s50size *= 2;
                                    break;
                                case 74:
                                    s44size = Convert.ToInt16(dDATA);
                                    gPOLYLINE.gP74 = s44size;
                                    s44size *= 2;
                                    break;
                            }
                            // Example: 72 = 8, 73 = 4, 74 = 0 give counters 8, 8 and 0; after
                            // eight knots and eight coordinate values all are at or below zero and
                            // the curve is sampled.
                            if (s42size <= 0 && s50size <= 0 && s44size <= 0)
                            {
                                // StartFLG becomes every bit except kSPLINE, a value no case
                                // matches, so the rest of this entity falls through until the next
                                // entity's setSTART masks it back to kSECTION.
                                StartFLG = ~kSPLINE;
                                setSPLYINE(gPOLYLINE, ref xPos, ref yPos);
                                setXYpos((int)kOPENLINE, ref xPos, ref yPos, ref refFile);
                            }
                            break;
                        #endregion
                        #region // Section-Circle process
                        // Circle: centre 10/20 and radius 40, emitted as a full 0–360° sweep in
                        // closed mode.
                        case 0x00010040:
                            switch (temp)
                            {
                                case 10:
                                    gCIRCLE.gPosX = Convert.ToDouble(dDATA);
                                    setPOS |= 1;
                                    break;
                                case 20:
                                    gCIRCLE.gPosY = Convert.ToDouble(dDATA);
                                    setPOS |= 2;
                                    break;
                                case 40:
                                    gCIRCLE.gPosR = Convert.ToDouble(dDATA);
                                    setPOS |= 4;
                                    break;
                            }
                            if (setPOS == 1 + 2 + 4)
                            {
                                setPOS = 0;
                                StartFLG &= ~kCIRCLE;
                                gCIRCLE.gStaA = 0;
                                gCIRCLE.gEndA = 360;
                                getCIRCLE(gCIRCLE, ref xPos, ref yPos);
                                setXYpos((int)kCLOSELINE, ref xPos, ref yPos, ref refFile);
                            }
                            break;
                        #endregion
                        #region // Section-Arc process
                        // Arc: angles 50/51 are reduced with % 360, so 360 becomes 0 and a
                        // negative angle keeps its sign.
                        case 0x00010080:
                            switch (temp)
                            {
                                case 10:
                                    gCIRCLE.gPosX = Convert.ToDouble(dDATA);
                                    setPOS |= 1;
                                    break;
                                case 20:
                                    gCIRCLE.gPosY = Convert.ToDouble(dDATA);
                                    setPOS |= 2;
                                    break;
                                case 40:
                                    gCIRCLE.gPosR = Convert.ToDouble(dDATA);
                                    setPOS |= 4;
                                    break;
                                case 50:
                                    gCIRCLE.gStaA = Convert.ToDouble(dDATA);
                                    gCIRCLE.gStaA %= 360;
                                    setPOS |= 8;
                                    break;
                                case 51:
                                    gCIRCLE.gEndA = Convert.ToDouble(dDATA);
                                    gCIRCLE.gEndA %= 360;
                                    setPOS |= 16;
                                    break;
                            }
                            if (setPOS == (1 + 2 + 4 + 8 + 16))
                            {
                                setPOS = 0;
                                StartFLG &= ~kARC;
                                getCIRCLE(gCIRCLE, ref xPos, ref yPos);
                                setXYpos((int)kOPENLINE, ref xPos, ref yPos, ref refFile);
                            }
                            break;
                        #endregion
                    } //switch	
                } 
            }
            catch (Exception err)
            {
                // Shows the error and stops reading; segments emitted before the failure stay in
                // refFile.
                System.Windows.Forms.MessageBox.Show(err.Message, "Error");
            }
            finally
            {
                if (customerData != null) customerData.Close();
            }
        }
        #endregion

        #region setSPLYINE()
        /// <summary>
        /// Samples the spline with n points per unit of t, starting at 3 and adding one per pass,
        /// until the tested bends are within kBase. Each test takes samples j, j+1 and j+2: half
        /// the chord j→j+2 and the side j→j+1 give sqrt(side² − half²), the height of the middle
        /// point if it sits midway. Example: (0,0), (1,0.1), (2,0) give half 1, side ≈ 1.005 and
        /// height 0.1 &gt; 0.025, so n grows.
        /// </summary>
        private void setSPLYINE(sPOLYLINE inP, ref ArrayList inX, ref ArrayList inY)
        {
            ArrayList N4base = new ArrayList();
            double abs, g;
            int j;
            int n = 3;
            abs = Int32.MaxValue;

            // abs starts huge so the first pass always runs; the condition also ends the loop when
            // the half chord left in abs by a failed test is kBase or less, keeping that pass's
            // points.
            while (abs > kBase)
            {
                BspCalc(inP, ref inX, ref inY, ref N4base, n);

                j = 0;
                while (j + 2 < inX.Count)
                {
                    abs = (double)N4base[j];
                    g = (double)N4base[j + 1];
                    // Only pairs where both samples have a positive N4base value are tested;
                    // BspCalc stores 0 for samples whose index has no control point, so those are
                    // skipped.
                    if (abs > 0 && g > 0)
                    {
                        abs = getABS(inX, inY, j, j + 2) / 2;
                        g = getABS(inX, inY, j, j + 1);
                        g = Math.Pow(g,2) - Math.Pow(abs, 2);
                        if (Math.Sqrt(g) > kBase)
                        {
                            // BspCalc appends to N4base, so it is cleared here before the next,
                            // denser pass.
                            N4base.Clear();
                            break;
                        }
                    }
                    // Steps by two, so neighbouring windows share an end sample: 0–2, 2–4 and so
                    // on.
                    j += 2;
                }
                // Every bend of this pass was checked and none was over kBase.
                if (j + 2 >= inX.Count) break;
                n++;
            }
            // Ends the sample run with the two markers setXYpos expects.
            setSepareter(ref inX, ref inY);
        }
	    #endregion

        #region setSepareter()
        /// <summary>
        /// setXYpos stops making segments three entries before the end, so these two markers make
        /// that stop fall on the last real point.
        /// </summary>
        private void setSepareter(ref ArrayList inX, ref ArrayList inY)
        {
            inX.Add((double)Int32.MinValue);
            inY.Add((double)Int32.MinValue);
            inX.Add((double)Int32.MinValue);
            inY.Add((double)Int32.MinValue);
        }
        #endregion

        #region BspCalc() B-Spline算出
        /// <summary>
        /// Fills inX and inY with the curve at t = k / inM for k = 0 … gTmax·inM, each point being
        /// the control points weighted by baseN of order gIDL, stored negated; inN gets, per
        /// sample, the basis value of control point k, or 0 when there is no such point. Example:
        /// gTmax 1 and inM 3 give t 0, 1/3, 2/3 and 0.999.
        /// </summary>
        private void BspCalc(sPOLYLINE inP, ref ArrayList inX, ref ArrayList inY, ref ArrayList inN, int inM)
        {
            double t, posX, posY, n;
            int i;
            int k;

            // Only the point lists are cleared; inN is cleared by the caller.
            inX.Clear();
            inY.Clear();

            for (k = 0; k <= inP.gTmax * inM; k++)
            {
                t = ((double)k / (double)inM);
                // The last sample is moved 0.001 inside the range because order 1 in baseN uses
                // half-open knot intervals and would give 0 at the last knot.
                if (k == inP.gTmax * inM) t -= 0.001;
                posX = posY = 0;

                i = 0;
                n = 0;
                while (i <= inP.gP73 - 1)
                {
                    double chk = baseN(i, inP.gIDL, t, inP);
                    if (i == k) 
                        n = chk;
                    posX = posX + ((double)inP.gPosX[i]) * chk;
                    posY = posY + ((double)inP.gPosY[i]) * chk;
                    i++;
                };
                inN.Add(n);
                // Coordinates are stored negated.
                inX.Add(posX * -1);
                inY.Add(posY * -1);
            }
        }
        #endregion

        #region baseN() 基準値
        /// <summary>
        /// Cox–de Boor recursion: the value at t of B-spline basis i of order k over the knots
        /// gP40. Order 1 is 1 inside the half-open interval from knot i to knot i+1 and 0
        /// elsewhere. Higher orders combine two order k−1 terms, each weighted by how far t lies
        /// across its knot span, and a span of zero length drops its term, which handles repeated
        /// knots. Needs knots up to index i + k.
        /// </summary>
        private double baseN(int i, int k, double t, sPOLYLINE inP)
        {
            double n1 = 0;
            double n2 = 0;

            if (k == 1)
            {
                if (t >= (double)inP.gP40[i] && t < (double)inP.gP40[i + 1])
                    return 1;
                else
                    return 0;
            }
            n1 = 0;
            n2 = 0;
            if ((double)inP.gP40[i + k] - (double)inP.gP40[i + 1] != 0)
            {
                n1 = ((double)inP.gP40[i + k] - t) / ((double)inP.gP40[i + k] - (double)inP.gP40[i + 1]) * baseN(i + 1, k - 1, t, inP);
            }
            if ((double)inP.gP40[i + k - 1] - (double)inP.gP40[i] != 0)
            {
                n2 = (t - (double)inP.gP40[i]) / ((double)inP.gP40[i + k - 1] - (double)inP.gP40[i]) * baseN(i, k - 1, t, inP);
            }
            return n1 + n2;
        }
        #endregion

        #region getABS() 2点間距離算出
        /// <summary>
        /// Euclidean distance between points inP1 and inP2 of the coordinate lists.
        /// </summary>
        private double getABS(ArrayList inX, ArrayList inY, int inP1, int inP2)
        {
            double d = (double)inX[inP1] - (double)inX[inP2];
            double e = (double)inY[inP1] - (double)inY[inP2];
            return Math.Sqrt(Math.Pow(d,2) + Math.Pow(e,2));
        }
        #endregion

        #region setSTART() 開始処理
        /// <summary>
        /// Keeps only kSECTION in the state, adds the new entity bit and empties the point lists,
        /// so an entity outside a section gets a state without kSECTION.
        /// </summary>
        private void setSTART(int inPOS, ref int inSTA, ref ArrayList inXpos, ref ArrayList inYpos)
        {
            inSTA &= kSECTION;
            inSTA |= inPOS;
            inXpos.Clear();
            inYpos.Clear();
        }
        #endregion

        #region setXYpos() 位置情報追加
        /// <summary>
        /// Turns a point run ending in two markers into segment records: each pair of neighbours
        /// adds x1, y1, x2, y2 to refA. i runs to Count inclusive, so four tail indices (Count−3 …
        /// Count) take the else branch and add four markers. Example: points A, B, C (Count 5) give
        /// A–B, B–C, then four markers; in mode 2, i = 2 first adds C–A.
        /// </summary>
        private void setXYpos(int inFLG, ref ArrayList inX, ref ArrayList inY, ref ArrayList refA)
        {
            int i;
            for (i = 0; i <= inX.Count; i++)
            {
                if (inX.Count - 3 > i)
                {
                    refA.Add(inX[i]);
                    refA.Add(inY[i]);
                    refA.Add(inX[i + 1]);
                    refA.Add(inY[i + 1]);
                        
                }
                else
                {
                    // Modes other than 0, 1 and 2 add nothing here, so no markers follow.
                    switch (inFLG)
                    {
                        case 0:
                        case 1:
                            refA.Add((double)Int32.MinValue);
                            break;
                        case 2: // ポリラインによる閉合移行線
                            if (inX.Count - 3 == i)
                            {
                                refA.Add(inX[i]);
                                refA.Add((double)inY[i]);
                                refA.Add(inX[0]);
                                refA.Add((double)inY[0]);
                            }
                            refA.Add((double)Int32.MinValue);
                            break;
                    }
                }
            }
            // Lists are emptied for the next entity.
            inX.Clear();
            inY.Clear();
        }
        #endregion

        #region getCIRCLE() 円情報座標算出
        /// <summary>
        /// Splits the sweep from start to end angle into n chords whose sagitta R − R·cos(sweep /
        /// 2n) is at most kBase, then appends the n + 1 points, negated, followed by the two
        /// markers.
        /// </summary>
        private void getCIRCLE(sCIRCLE inR, ref ArrayList inX, ref ArrayList inY)
        {
            int s;
            int n;
            double r;
            double baseP = Math.PI * inR.gStaA / 180;
            double endP = Math.PI * inR.gEndA / 180;
            double baseA;

            // The sweep is end minus start when end is larger, otherwise it wraps through 360°:
            // start 350° and end 10° give 20°, and equal angles give a full turn.
            if (endP > baseP)
            {
                baseA = endP - baseP;
            }
            else
            {
                baseA = 2 * Math.PI - (baseP - endP);
            }

            // 算出密度
            n = 1;
            r = 0;
            // Example, radius 1 on a full circle: n 14 leaves 1 − cos(π/14) ≈ 0.0251, n 15 gives ≈
            // 0.0219, then n++ makes n 16, so 17 points are made; a radius of kBase or less skips
            // the loop, leaving n 1 and only the start and end points.
            while (inR.gPosR - r > kBase)
            {
                r = (Math.Cos(baseA / (2 * n)) * inR.gPosR);
                n++;
            }

            for (s = 0; s <= n; s++)
            {
                double dif = baseA * s / n;		    // 差分
                // With gAngDir false the angle steps clockwise from the start angle.
                if (!inR.gAngDir) dif *= -1;		// 向きの判定
                r = Math.Cos(baseP + dif) * inR.gPosR + inR.gPosX;
                inX.Add(r*-1);
                r = Math.Sin(baseP + dif) * inR.gPosR + inR.gPosY;
                inY.Add(r*-1);
            }
            setSepareter(ref inX, ref inY);
        }
        #endregion

        #region refineVector() 冗長や連続変化点などの修正処理
        /// <summary>
        /// Works on four-value records; marker blocks are also four long, so s % 4 == 3 is the last
        /// value of each record. Each coordinate is rounded to 5 decimals when reached. At a
        /// record's end a zero-length segment is removed; otherwise, if it starts where the
        /// previous kept segment ended and has the same atan slope, the two become one segment from
        /// the earlier start to the later end. Finally every value, markers included, becomes a
        /// string.
        /// </summary>
        private void refineVector(ref ArrayList inA)
        {
            ArrayList AA = new ArrayList();

            #region 精密度変数
            // End point and slope of the previous kept segment; at1 is reset at each marker block,
            // so segments of different shapes never merge.
            double tx1 = Int32.MaxValue;
            double ty1 = Int32.MaxValue;
            double at1 = Int32.MaxValue;
            #endregion

            try
            {
                for (int s = 0; s < inA.Count; s++)
                {
                    // The unboxing cast needs every entry to be a boxed double; any other type
                    // throws and ends the pass through the catch.
                    double tmp = (double)inA[s];

                    if (tmp != Int32.MinValue)
                    {
                        // double型
                        inA[s] = Math.Round(tmp, 5);	// 四捨五入

                        if (s % 4 == 3)	//最後の引数
                        {
                            #region 座標点が同一かつ下地変化が無ければ、削除
                            double tx2 = (double)inA[s - 3];
                            double ty2 = (double)inA[s - 2];
                            if (tx2 == (double)inA[s - 1] && ty2 == (double)inA[s])
                            {
                                inA.RemoveRange(s - 3, 4);
                                // Steps s back to the last value of the previous record. If the
                                // segment was its shape's only one (a marker or the list's start
                                // before it, a marker after it), the marker after it is removed
                                // too, so an empty shape leaves no marker behind.
                                s -= 4;

                                if ((s < 0 || (double)inA[s] == Int32.MinValue) && s + 1 < inA.Count && (double)inA[s + 1] == Int32.MinValue)
                                {
                                    inA.RemoveRange(s + 1, 4);
                                }
                            }
                            else
                            {
                                #region 傾きが同じならば、削除
                                // dx and dy are start minus end; Atan of their ratio gives the
                                // angle in −π/2…π/2 whichever way the segment runs, and a vertical
                                // segment gives ±π/2 from an infinite ratio.
                                double dx = (double)inA[s - 3] - (double)inA[s - 1];
                                double dy = (double)inA[s - 2] - (double)inA[s];
                                tmp = Math.Atan(dy / dx);
                                if (tx2 == tx1 && ty2 == ty1)
                                {
                                    if (at1 == tmp)
                                    {
                                        // Removes the previous end point and this start point (s−5
                                        // … s−2), leaving one record from the previous start to
                                        // this end, e.g. (0,0)–(1,1) and (1,1)–(2,2) become
                                        // (0,0)–(2,2); s then points to that record's last value.
                                        inA.RemoveRange(s - 5, 4);
                                        s -= 4;
                                    }
                                    else at1 = tmp;
                                }
                                else
                                {
                                    at1 = tmp;
                                }
                                // Remembers the end of the record just kept or merged for the next
                                // comparison.
                                tx1 = (double)inA[s - 1];
                                ty1 = (double)inA[s];
                            }
                            #endregion
                            #endregion
                        }
                    }
                    else
                    {
                        // Skips the rest of the four-value marker block.
                        at1 = Int32.MaxValue;
                        s += 3;
                    }
                }
                for (int s = 0; s < inA.Count; s++)
                {
                    // Markers are converted too, as the text of Int32.MinValue.
                    inA[s] = Convert.ToString((double)inA[s]);
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "Error");
            }
        }
        #endregion

        //-----------------------------------------
        #region getCVSfile()
        private void getCVSfile(string inFileName, ref ArrayList refFile)
        {
            // Reads comma-separated lines; a line whose first field parses as a number adds its
            // first four fields as x1, y1, x2, y2, and other lines such as headers are skipped. No
            // markers are added, so CSV rows form one continuous record list.
            StreamReader customerData = null;
            try
            {
                customerData = new StreamReader(inFileName, System.Text.Encoding.Default);
                string line = customerData.ReadLine();

                while (line != null)
                {
                    //, で分割して配列に格納する
                    string[] split = line.Split(',');

                    //0番目が全部数値の時のみ取得
                    double conv;
                    if (double.TryParse(split[0], out conv))
                    {
                        // A numeric row with fewer than four fields throws, so reading stops at
                        // that row through the catch, keeping everything added before it,
                        // including that row's earlier fields.
                        for (int s = 0; s < 4; s++)
                        {
                            refFile.Add(Convert.ToDouble(split[s]));
                        }
                    }
                    line = customerData.ReadLine();
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "Error");
            }
            finally
            {
                if (customerData != null) customerData.Close();
            }
        }
        #endregion
    }
}
