/*
 * Checks the export-setting dialog, Form7, against a board whose origin file puts the pen at 1000,
 * 1000, 400. The mill's port is connected, Answer registers a Form7 handler before clicking the
 * menu, and that handler jogs and then presses OK or Cancel. One test traces the commands the mill
 * receives and the origin that is stored; the other uses a port that does not exist.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    public class ExportSettingTests
    {
        static Form1 StartWithBoard(string port)
        {
            string dir = Board.Write();
            var form = Ui.StartMain();
            Board.Open(form, "button1", Path.Combine(dir, "line.csv"), "button7", Path.Combine(dir, "origin.csv"));
            Mill.Connect(form, port);
            return form;
        }

        // Answers Form7 once the move to origin is done: act, then press OK or Cancel.
        static void Answer(Form1 form, string button, System.Action<Form7> act)
        {
            Ui.When<Form7>(f =>
            {
                Mill.RunUntil(() => f.setWait == 0);
                act(f);
                Ui.Get<Button>(f, button).PerformClick();
            });
            Ui.Click(form, "exportSettingStripMenuItem_Click");
        }

        [Fact]
        public void JoggingAndSettingTheOriginReachTheMachineAndAreStored()
        {
            using (var mill = new Mill())
            {
                var form = StartWithBoard(mill.Port);
                var timer = Ui.Get<Timer>(form, "timer1");
                Answer(form, "button1", f =>
                {
                    Ui.Get<Button>(f, "buttonRight").PerformClick();
                    Ui.Call(f, "ProcessCmdKey", new Message(), Keys.PageUp);
                    Ui.Call(f, "ProcessCmdKey", new Message(), Keys.Home);
                });
                // timer1 keeps running while the closing moves go out, so the command checks wait
                // until it stops.
                Mill.RunUntil(() => !timer.Enabled);

                // Right adds 1 to x and PageUp adds 1 to Z, so 1000,1000,400 becomes
                // 1001,1000,401. The Home move to Z 0 that follows is sent to the mill but not
                // stored.
                Assert.Equal(new[] { 1001, 1000, 401 }, new[] { Ui.Get<int[]>(form, "gPenPos")[5], Ui.Get<int[]>(form, "gPenPos")[6], Ui.Get<int[]>(form, "gPenPos")[7] });
                Assert.EndsWith("V15;Z0,0,0;!MC0;V15;Z0,0,0;V15;Z1001,1000,400;V15;Z1001,1000,401;V15;Z1001,1000,0;!MC0;V15;Z0,4100,0;",
                             mill.Received());
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "exportStripMenuItem").Enabled);

                // Cancel keeps the old origin and gives the menus back.
                Answer(form, "button2", f => Ui.Get<Button>(f, "buttonLeft").PerformClick());
                // Left would have made x 1000, but after Cancel it stays 1001.
                Assert.Equal(1001, Ui.Get<int[]>(form, "gPenPos")[5]);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "exportStripMenuItem").Enabled);
                Assert.Null(Ui.Get<Form7>(form, "gExportSetting"));
                Ui.Get<SerialPort>(form, "serialPort1").Close();
                form.Close();
            }
        }

        [Fact]
        public void AMissingPortShowsTheErrorAndNothingElseHappens()
        {
            // This path names no serial device, so opening the port fails.
            var form = StartWithBoard(Path.Combine(Path.GetTempPath(), "no-such-port"));
            string message = null;
            // This is registered before the click, so the message box text is caught when the box
            // shows.
            Ui.WhenMessage(text => message = text);
            Ui.Click(form, "exportSettingStripMenuItem_Click");

            Assert.NotNull(message);
            Assert.Null(Ui.Get<Form7>(form, "gExportSetting"));
            Assert.False(Ui.Get<Timer>(form, "timer1").Enabled);
            // The menu is left enabled after the failure.
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "exportSettingStripMenuItem").Enabled);
            form.Close();
        }
    }
}
