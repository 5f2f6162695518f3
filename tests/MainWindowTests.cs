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
                Assert.True(Field<RadioButton>(form, "RadioModelBefore").Checked);
                Assert.True(Field<RadioButton>(form, "RadioRewriteRename").Checked);
                Assert.True(Field<RadioButton>(form, "RadioCopy").Checked);
                Assert.Equal(Dst, Field<Label>(form, "TxtBaseFolder").Text);
                Assert.Equal("機種名\\" + Today("yyyy\\\\MMdd"), Field<Label>(form, "txtFolderPattern").Text);
                Assert.Matches(@"^\d+\.\d{3}[MGT]B$", Field<Label>(form, "txtDiskSpace").Text);
            }
        }

        [Fact]
        public void FolderPatternAndModelPositionAreIndependent()
        {
            using (var form = Start())
            {
                Field<CheckBox>(form, "ChkBoxCameraModeAfter").Checked = true;
                Field<RadioButton>(form, "RadioModelAfter").Checked = true;
                Assert.True(Field<RadioButton>(form, "RadioAll").Checked);
                Assert.Equal(Today("yyyyMMdd") + "\\機種名", Field<Label>(form, "txtFolderPattern").Text);

                Field<RadioButton>(form, "RadioDay").Checked = true;
                Field<RadioButton>(form, "RadioModelBefore").Checked = true;
                Assert.True(Field<RadioButton>(form, "RadioDay").Checked);
                Assert.Equal(Setting.ENUM_DIRNAME_KIND.MODE_TWO_DIR, Setting.GetDirNameKind());
                Assert.True(Setting.GetCameraNamePositionFront());
                Assert.Equal("機種名\\" + Today("yyyy\\\\MM\\\\dd"), Field<Label>(form, "txtFolderPattern").Text);

                Field<CheckBox>(form, "ChkBoxCameraModeAfter").Checked = false;
                Assert.Equal(Today("yyyy\\\\MM\\\\dd"), Field<Label>(form, "txtFolderPattern").Text);
            }
        }

        [Fact]
        public void FreeSpaceViewFollowsStoredDestination()
        {
            using (var form = Start("DstFolder=" + Dst))
            {
                var text = Field<Label>(form, "txtDiskSpace");
                Assert.NotEqual("no folder", text.Text);
                Setting.SetDstDirName(Path.Combine(Dir, "gone"));
                Pump(() => text.Text == "no folder");
            }
        }

        [Fact]
        public void HelpPageShipsBesideTheProgram()
        {
            string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.html");
            Assert.Contains("上書きモード", File.ReadAllText(help));
        }
    }
}
