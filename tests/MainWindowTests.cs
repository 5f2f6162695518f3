/*
 * Opens the main window from a written PictMov.inf and checks that its radio buttons, labels and
 * disk-space view show the stored options and push changes back into the Setting singleton.
 * Private fields, handlers and helpers are reached through reflection. Today builds expected
 * folder-pattern previews from the current date. One test saves through the exit menu handler,
 * renews both singletons and starts again to see the options return. Others cover out-of-range
 * values in the file, move and copy labels, the destination's free space, the shipped help page
 * and the version dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainWindowTests : AppTest
    {
        /// <summary>
        /// The preview label shows today's date, so expected texts use the same clock with the
        /// matching format.
        /// </summary>
        private static string Today(string format)
        {
            return DateTime.Now.ToString(format);
        }

        [Fact]
        public void StartShowsStoredOptions()
        {
            // Each stored value maps to one checked radio: FolderNamekind=1 to the year radio,
            // CameraModelPlace=1 to the model-before radio, RewriteMode=2 to the rename radio and
            // CopyMode=1 to the copy radio.
            using (var form = Start("FolderNamekind=1", "DstFolder=" + Dst, "CameraModelChecked=1",
                "CameraModelPlace=1", "RewriteMode=2", "CopyMode=1"))
            {
                Assert.True(Field<RadioButton>(form, "RadioYear").Checked);
                Assert.True(Field<RadioButton>(form, "RadioModelBefore").Checked);
                Assert.True(Field<RadioButton>(form, "RadioRewriteRename").Checked);
                Assert.True(Field<RadioButton>(form, "RadioCopy").Checked);
                Assert.Equal(Dst, Field<Label>(form, "TxtBaseFolder").Text);
                // In the format string a doubled backslash prints one literal backslash, so the
                // preview reads the model placeholder, a backslash, the year, a backslash, then
                // month and day.
                Assert.Equal("機種名\\" + Today("yyyy\\\\MMdd"), Field<Label>(form, "txtFolderPattern").Text);
                // Free space is shown as whole units, a point, three decimals and an MB, GB or TB
                // suffix.
                Assert.Matches(@"^\d+\.\d{3}[MGT]B$", Field<Label>(form, "txtDiskSpace").Text);
            }
        }

        [Fact]
        public void LoadInfFallsBackOnOutOfRangeValues()
        {
            // No PictMov.inf exists in the fresh directory, so the destination falls back to the
            // desktop folder.
            Setting.LoadInf();
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Setting.GetDstDirName());

            // Other values are set first, so the checks can tell a fallback from a field the load
            // left unchanged.
            Setting.SetDirNameKind(Setting.ENUM_DIRNAME_KIND.MODE_TWO_DIR);
            Setting.SetRewriteMode(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NONE);
            // FolderNamekind=3 and RewriteMode=4 fall back to MODE_NO_DIR and MODE_REWRITE_NEW,
            // and CameraModelPlace=2 leaves the model in front.
            File.WriteAllLines("PictMov.inf", new[] { "FolderNamekind=3", "RewriteMode=4", "CameraModelPlace=2" });
            Setting.LoadInf();
            Assert.Equal(Setting.ENUM_DIRNAME_KIND.MODE_NO_DIR, Setting.GetDirNameKind());
            Assert.Equal(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW, Setting.GetRewriteMode());
            Assert.True(Setting.GetCameraNamePositionFront());
        }

        [Fact]
        public void ChosenDestinationShowsFreeSpaceAndUse()
        {
            using (var form = Start())
            {
                // BtnOpenFolderDialog_Click with the folder chosen in the dialog.
                Assert.True((bool)Call(form, "isWritableDrive", Dst));
                // A UNC share path is not accepted as a writable drive.
                Assert.False((bool)Call(form, "isWritableDrive", @"\\server\share"));
                Call(form, "viewDriveInfo", Dst);

                // The expected bar value is the used part of the whole drive as a percent
                // truncated by integer division, so 60 GB used of 200 GB gives 30.
                var drive = new DriveInfo(Dst.Substring(0, 1));
                long used = drive.TotalSize - drive.TotalFreeSpace;
                Assert.Equal((int)(used * 100 / drive.TotalSize), Field<ProgressBar>(form, "progressDiskSpace").Value);
                Assert.Matches(@"^\d+\.\d{3}[MGT]B$", Field<Label>(form, "txtDiskSpace").Text);
            }
        }

        [Fact]
        public void FolderPatternAndModelPositionAreIndependent()
        {
            using (var form = Start())
            {
                // Choosing the model and its position leaves the folder-kind radio at RadioAll, so
                // the preview is the full date followed by the model placeholder.
                Field<CheckBox>(form, "ChkBoxCameraModel").Checked = true;
                Field<RadioButton>(form, "RadioModelAfter").Checked = true;
                Assert.True(Field<RadioButton>(form, "RadioAll").Checked);
                Assert.Equal(Today("yyyyMMdd") + "\\機種名", Field<Label>(form, "txtFolderPattern").Text);

                // Folder kind and model position are set one after the other; each choice survives
                // the other's change, both on screen and in Setting.
                Field<RadioButton>(form, "RadioDay").Checked = true;
                Field<RadioButton>(form, "RadioModelBefore").Checked = true;
                Assert.True(Field<RadioButton>(form, "RadioDay").Checked);
                Assert.Equal(Setting.ENUM_DIRNAME_KIND.MODE_TWO_DIR, Setting.GetDirNameKind());
                Assert.True(Setting.GetCameraNamePositionFront());
                Assert.Equal("機種名\\" + Today("yyyy\\\\MM\\\\dd"), Field<Label>(form, "txtFolderPattern").Text);

                // Unchecking the model box drops the model part of the preview but keeps the
                // two-level date layout.
                Field<CheckBox>(form, "ChkBoxCameraModel").Checked = false;
                Assert.Equal(Today("yyyy\\\\MM\\\\dd"), Field<Label>(form, "txtFolderPattern").Text);
            }
        }

        [Fact]
        public void OverwriteRadiosStoreTheirRule()
        {
            using (var form = Start())
            {
                // Indexing by (int)mode needs the four enum values to be 0, 1, 2 and 3 in the
                // order listed, matching these names.
                var radios = new[] { "RadioRwriteTimeStamp", "RadioRewriteAbs", "RadioRewriteRename", "RadioRewriteNone" };
                foreach (var mode in new[] { Setting.ENUM_REWRITE_MODE.MODE_REWRITE_FORCE, Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW,
                    Setting.ENUM_REWRITE_MODE.MODE_REWRITE_RENAME, Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NONE })
                {
                    Field<RadioButton>(form, radios[(int)mode]).Checked = true;
                    Assert.Equal(mode, Setting.GetRewriteMode());
                }
            }
        }

        [Fact]
        public void MoveRadioRelabelsAndSortMoves()
        {
            string src = Picture("a.jpg", "in/a.jpg");
            using (var form = Start("DstFolder=" + Dst, "CopyMode=1"))
            {
                // Move mode changes both group captions and makes the sort remove the source; with
                // default settings the copy lands in the single date folder 20150704.
                Field<RadioButton>(form, "RadioMove").Checked = true;
                Assert.Equal("移動先", Field<GroupBox>(form, "grpDest").Text);
                Assert.Equal("移動先空き容量", Field<GroupBox>(form, "grpDiskSpace").Text);
                Sort(src);
                Assert.False(File.Exists(src));
                Assert.True(File.Exists(Out("20150704", "a.jpg")));

                Field<RadioButton>(form, "RadioCopy").Checked = true;
                Assert.True(Setting.GetCopyMode());
                Assert.Equal("コピー先", Field<GroupBox>(form, "grpDest").Text);
            }
        }

        [Fact]
        public void ExitSavesWhatTheNextStartShows()
        {
            using (var form = Start("DstFolder=" + Dst))
            {
                Field<RadioButton>(form, "RadioDay").Checked = true;
                Field<CheckBox>(form, "ChkBoxCameraModel").Checked = true;
                Field<RadioButton>(form, "RadioModelAfter").Checked = true;
                Field<RadioButton>(form, "RadioRewriteAbs").Checked = true;
                Field<RadioButton>(form, "RadioCopy").Checked = true;
                Setting.SetCameraName("Cam_A", "MyCam");
                // Invoked before the form is disposed. After Renew, the second Start writes no
                // lines, so everything it shows comes from what the exit path saved.
                Call(form, "MenuStripEnd_Click", null, EventArgs.Empty);
            }
            Renew();
            using (var form = Start())
            {
                Assert.True(Field<RadioButton>(form, "RadioDay").Checked);
                Assert.True(Field<CheckBox>(form, "ChkBoxCameraModel").Checked);
                Assert.True(Field<RadioButton>(form, "RadioModelAfter").Checked);
                Assert.True(Field<RadioButton>(form, "RadioRewriteAbs").Checked);
                Assert.True(Field<RadioButton>(form, "RadioCopy").Checked);
                Assert.Equal(Dst, Field<Label>(form, "TxtBaseFolder").Text);
                Assert.Equal("MyCam", Setting.GetCameraConvName("Cam_A"));
            }
        }

        [Fact]
        public void FreeSpaceViewFollowsStoredDestination()
        {
            using (var form = Start("DstFolder=" + Dst))
            {
                var text = Field<Label>(form, "txtDiskSpace");
                Assert.NotEqual("no folder", text.Text);
                // Pointing the stored destination at a folder that does not exist makes the window
                // change the label by itself, so the loop is pumped until it reads no folder.
                Setting.SetDstDirName(Path.Combine(Dir, "gone"));
                Pump(() => text.Text == "no folder");
            }
        }

        [Fact]
        public void HelpPageShipsBesideTheProgram()
        {
            string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.html");
            // help.html must sit beside the test assembly and contain the overwrite-mode heading.
            Assert.Contains("上書きモード", File.ReadAllText(help));
        }

        [Fact]
        public void VersionDialogShowsVersionAndIcon()
        {
            using (var form = new FormVersion())
            {
                form.Show();
                // The dialog shows version 1.1 and a 32-pixel-wide icon.
                Assert.Equal("1.1", Field<Label>(form, "txtVersion").Text);
                Assert.Equal(32, Field<PictureBox>(form, "pictIcon").Image.Width);
            }
        }
    }
}
