/*
 * Runs real sorts of the test pictures into Dst and checks where files land under each folder
 * layout, overwrite rule and date source. The constructor points the Setting singleton at Dst in
 * copy mode. Most tests go through Sort, which queues paths on Ctrl and shows the progress dialog
 * until the job ends. The cancel and file-in-use tests call Ctrl.DoCpy directly with callbacks and
 * wait up to ten seconds on an event that one callback sets when the job finishes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Kind = WindowsFormsApplication1.Setting.ENUM_DIRNAME_KIND;
using Mode = WindowsFormsApplication1.Setting.ENUM_REWRITE_MODE;

namespace WindowsFormsApplication1.Tests
{
    public class SortTests : AppTest
    {
        public SortTests()
        {
            Setting.SetDstDirName(Dst);
            Setting.SetCopyMode(true);
        }

        [Fact]
        public void DroppedFilesAndFoldersAreSorted()
        {
            string a = Picture("a.jpg", "in/a.jpg");
            Picture("b.jpg", "in/sub/b.jpg");
            using (var form = Start("FolderNamekind=1", "DstFolder=" + Dst, "CameraModelChecked=1", "CopyMode=1"))
            {
                // The drop mixes a file and a folder, and both are sorted; with FolderNamekind=1
                // and the model box on, files go into year, month-day, then model folders.
                var data = new DataObject(DataFormats.FileDrop, new[] { a, Path.Combine(Dir, "in", "sub") });
                Call(form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }
            Assert.True(File.Exists(Out("2015", "0704", "Cam_A", "a.jpg")));
            Assert.True(File.Exists(Out("2016", "0102", "CamB", "b.jpg")));
            // Copy mode leaves the source in place.
            Assert.True(File.Exists(a));
        }

        [Fact]
        public void OpenedFolderIsSortedWithItsSubfolders()
        {
            Picture("a.jpg", "in/a.jpg");
            // b.jpg sits two levels down and is still sorted, so opened folders are scanned
            // recursively.
            Picture("b.jpg", "in/sub/deeper/b.jpg");
            // MenuStripOpen_Click with the folder chosen in the dialog.
            Sort(Path.Combine(Dir, "in"));
            Assert.True(File.Exists(Out("20150704", "a.jpg")));
            Assert.True(File.Exists(Out("20160102", "b.jpg")));
        }

        [Theory]
        [InlineData((int)Kind.MODE_NO_DIR, false, "Cam_A", "20150704/Cam_A")]
        [InlineData((int)Kind.MODE_ONE_DIR, true, "MyCam", "MyCam/2015/0704")]
        [InlineData((int)Kind.MODE_TWO_DIR, false, "", "2015/07/04")]
        [InlineData((int)Kind.MODE_TWO_DIR, true, null, "2015/07/04")]
        public void FolderLayouts(int kind, bool front, string cameraFolder, string expected)
        {
            // A null camera folder leaves the model box off. An empty stored name adds no model
            // folder even with the box on. A real name goes before the date when front is true and
            // after it otherwise.
            Setting.SetDirNameKind((Kind)kind);
            Setting.SetCameraNamePositionFront(front);
            if (cameraFolder != null)
            {
                Setting.SetCameraNameEnable(true);
                Setting.SetCameraName("Cam_A", cameraFolder);
            }
            Sort(Picture("a.jpg", "in/a.jpg"));
            // expected is split on slashes into path parts; the message argument names the failing
            // layout.
            Assert.True(File.Exists(Out(expected.Split('/')) + "/a.jpg"), expected);
        }

        [Theory]
        [InlineData((int)Mode.MODE_REWRITE_NEW, 2000, true)]
        [InlineData((int)Mode.MODE_REWRITE_NEW, 2030, false)]
        [InlineData((int)Mode.MODE_REWRITE_FORCE, 2030, true)]
        [InlineData((int)Mode.MODE_REWRITE_RENAME, 2000, false)]
        [InlineData((int)Mode.MODE_REWRITE_NONE, 2000, false)]
        public void OverwriteRules(int mode, int targetYear, bool replaced)
        {
            // NEW replaces the target dated 2000 but not the one dated 2030, and FORCE replaces
            // either. NONE leaves it alone. RENAME keeps it and writes the next free numbered
            // name.
            Setting.SetRewriteMode((Mode)mode);
            string target = Out("20150704", "a.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.WriteAllText(target, "old");
            File.SetLastWriteTime(target, new DateTime(targetYear, 1, 1));
            // With a(00).jpg already taken, RENAME has to go on to a(01).jpg.
            File.WriteAllText(Out("20150704", "a(00).jpg"), "old");

            Sort(Picture("a.jpg", "in/a.jpg"));

            Assert.Equal(replaced, File.ReadAllText(target) != "old");
            Assert.Equal(mode == (int)Mode.MODE_REWRITE_RENAME, File.Exists(Out("20150704", "a(01).jpg")));
        }

        [Fact]
        public void DateIsExifElseTheFileTime()
        {
            string a = Picture("a.jpg", "in/a.jpg");
            // The picture's file time is moved to 2001, yet it still lands under its EXIF date
            // 20150704. The text file has no such date, so its file time names its folder.
            File.SetLastWriteTime(a, new DateTime(2001, 2, 3));
            string note = Path.Combine(Dir, "in", "note.txt");
            File.WriteAllText(note, "x");
            File.SetLastWriteTime(note, new DateTime(2001, 2, 3));

            Sort(Path.Combine(Dir, "in"));

            Assert.True(File.Exists(Out("20150704", "a.jpg")));
            Assert.True(File.Exists(Out("20010203", "note.txt")));
        }

        [Fact]
        public void CancelStopsAfterTheFileInHand()
        {
            var ctrl = Ctrl.GetInstance();
            ctrl.AddSrcPath(Picture("a.jpg", "in/a.jpg"));
            ctrl.AddSrcPath(Picture("b.jpg", "in/b.jpg"));
            bool copying = false;
            var finished = new ManualResetEvent(false);
            // The second callback cancels only once the seventh has reported the copying state, so
            // a.jpg is finished and b.jpg, whose folder would be 20160102, is never started; the
            // fourth callback signals the end.
            ctrl.DoCpy(Dst, n => { }, n => { if (copying) ctrl.copyCancel(); }, n => finished.Set(),
                s => { }, n => { }, s => copying = s == "コピー中");
            Assert.True(finished.WaitOne(10000));
            Assert.True(File.Exists(Out("20150704", "a.jpg")));
            Assert.False(Directory.Exists(Out("20160102")));
        }

        [Fact]
        public void ClosingTheDialogCancelsTheSort()
        {
            // Ten pictures give the job work still left to do when the dialog is closed on the
            // first change of the file count.
            for (int i = 0; i < 10; i++)
            {
                Picture("a.jpg", "in/" + i + ".jpg");
            }
            Ctrl.GetInstance().AddSrcPath(Path.Combine(Dir, "in"));
            using (var frm = new frmProgress())
            {
                // Closed, as by the window's close box, at the first file looked at.
                Field<Label>(frm, "lblFileNum").TextChanged += (s, e) => frm.Close();
                frm.ShowDialog();
                // The dialog stays until the cancelled job has run through to its end.
                Assert.Equal("コピー中", Field<Label>(frm, "lblState").Text);
            }
            // Zero or one output file is allowed, depending on whether the first file had been
            // copied when the cancel took effect.
            Assert.InRange(Directory.GetFiles(Dst, "*", SearchOption.AllDirectories).Length, 0, 1);
        }

        [Fact]
        public void FileInUseStopsTheSortWithItsMessage()
        {
            // FORCE makes the sort try to replace the existing target, so a locked target is
            // reached rather than skipped.
            Setting.SetRewriteMode(Mode.MODE_REWRITE_FORCE);
            string a = Picture("a.jpg", "in/a.jpg");
            string target = Out("20150704", "a.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.WriteAllText(target, "old");
            // The target in use fails the copy; the source in use fails reading its date first.
            foreach (string inUse in new[] { target, a })
            {
                var ctrl = Ctrl.GetInstance();
                // ClearAll empties the source list left by the previous pass, so each pass sorts
                // only a.jpg.
                ctrl.ClearAll();
                ctrl.AddSrcPath(a);
                int err = -1;
                var finished = new ManualResetEvent(false);
                using (new FileStream(inUse, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // The sixth callback receives the error code, and either lock must end the job
                    // with code 1.
                    ctrl.DoCpy(Dst, n => { }, n => { }, n => finished.Set(), s => { }, n => err = n, s => { });
                    Assert.True(finished.WaitOne(10000));
                }
                Assert.Equal(1, err);
            }
        }
    }
}
