using System.Windows.Forms;
using Xunit;

namespace makePCB.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithSettingsApplied()
        {
            var form = Ui.StartMain();
            Assert.Equal(Properties.Settings.Default.width, form.Width);
            Assert.True(Ui.Get<ToolStripMenuItem>(form, "pen2toolStripMenuItem").Checked);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "exportStripMenuItem").Enabled);
            form.Close();
        }
    }
}
