using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainWindowTests : AppTest
    {
        private static string Today(string format)
        {
            return DateTime.Now.ToString(format);
        }

        [Fact]
        public void StartShowsStoredOptions()
        {
            using (var form = Start("FolderNamekind=1", "DstFolder=" + Dst, "CameraModelChecked=1",
                "CameraModelPlace=1", "RewriteMode=2", "CopyMode=1"))
            {
                Assert.True(Field<RadioButton>(form, "RadioYear").Checked);
                Assert.True(Field<RadioButton>(form, "RadioRewriteRename").Checked);
                Assert.True(Field<RadioButton>(form, "RadioCopy").Checked);
                Assert.Equal(Dst, Field<Label>(form, "TxtBaseFolder").Text);
                Assert.Equal("機種名\\" + Today("yyyy\\\\MMdd"), Field<Label>(form, "txtFolderPattern").Text);
                Assert.Matches(@"^\d+\.\d{3}[MGT]B$", Field<Label>(form, "txtDiskSpace").Text);
            }
        }
    }
}
