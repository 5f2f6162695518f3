/*
 * Drives the camera-name window against real pictures and checks the model table held by the
 * Setting singleton. Read copies the two test pictures, plus thirty more when a stop is wanted,
 * then starts the window's read worker directly with the input folder and pumps the message loop
 * until the state label gets text. The tests edit, clear and delete table entries through the
 * window's controls and private handlers. The last test round-trips the table through save and
 * load on a renewed singleton, and shows how unknown models are registered.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class CameraNameTests : AppTest
    {
        private FormCameraName Read(bool stop)
        {
            Picture("a.jpg", "in/a.jpg");
            Picture("b.jpg", "in/sub/b.jpg");
            // The thirty extra copies leave the worker enough files that the stop request arrives
            // while most remain unread; the loop condition ends it at once when no stop is wanted.
            for (int i = 0; stop && i < 30; i++)
            {
                Picture("a.jpg", "in/more/" + i + ".jpg");
            }
            var frm = new FormCameraName();
            frm.Show();
            // BtnReadCameraName_Click with the folder chosen in the dialog.
            Call(frm, "SetDisableWithoutCancel");
            // The worker argument is the input folder, and both a.jpg and in/sub/b.jpg end up in
            // the list, so the read walks subfolders.
            Field<BackgroundWorker>(frm, "BGWorkerReadCameraName").RunWorkerAsync(Dir + "/in");
            if (stop)
            {
                // Requested right after the worker starts, while nearly all of the 32 files are
                // still ahead of it.
                Call(frm, "BtnReadStop_Click", null, null);
            }
            // An empty state label means the worker has not yet reported its end; Pump gives up
            // and fails after ten seconds.
            Pump(() => Field<Label>(frm, "TxtReadState").Text != "");
            return frm;
        }

        [Fact]
        public void ReadModelsThenEditAndDeleteThem()
        {
            // A pre-existing entry shows that read models are appended after what the table
            // already holds, in the order the pictures are found.
            Setting.SetCameraName("Old", "");
            using (var frm = Read(false))
            {
                var combo = Field<ComboBox>(frm, "CmbCameraName");
                var folder = Field<TextBox>(frm, "TxtCameraFolderName");
                var noFolder = Field<CheckBox>(frm, "ChkBoxNoCameraFolder");
                Assert.Equal("完了", Field<Label>(frm, "TxtReadState").Text);
                Assert.Equal("2機種追加", Field<Label>(frm, "txtNewCameraNum").Text);
                Assert.Equal(new[] { "Old", "Cam_A", "CamB" }, combo.Items.Cast<string>());
                Assert.True(noFolder.Checked);

                // The edited name is checked only after selecting another entry and coming back to
                // CamB.
                combo.SelectedIndex = 2;
                folder.Text = "MyB";
                combo.SelectedIndex = 0;
                combo.SelectedIndex = 2;
                Assert.Equal("MyB", Setting.GetCameraConvName("CamB"));

                // Checking the no-folder box for the selected model stores an empty conversion
                // name.
                noFolder.Checked = true;
                Assert.Equal("", Setting.GetCameraConvName("CamB"));

                // The delete handler blocks in a modal confirmation box; this UI-thread timer
                // keeps ticking inside that modal loop and answers every open form with the
                // confirmation title with Yes.
                var answer = new Timer { Interval = 50, Enabled = true };
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "確認").ToList())
                    {
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                Call(frm, "btnDelete_Click", null, null);
                answer.Dispose();
                Assert.Equal(new[] { "Old", "Cam_A" }, combo.Items.Cast<string>());
                Assert.Equal(-1, Setting.GetCameraNameIndex("CamB"));
            }
        }

        [Fact]
        public void NoFolderBoxWithNoModelSelectedChangesNothing()
        {
            // On a fresh singleton the table is empty, and checking the box with nothing selected
            // must not add an entry.
            using (var frm = new FormCameraName())
            {
                frm.Show();
                Field<CheckBox>(frm, "ChkBoxNoCameraFolder").Checked = true;
                Assert.Equal(0, Setting.GetCameraNameNum());
            }
        }

        [Fact]
        public void UnreadableFileEndsTheReadWithAnError()
        {
            string inUse = Picture("b.jpg", "in/in-use.jpg");
            // FileShare.None keeps the copy locked for the whole read, so the worker cannot open
            // it and ends with the error state text.
            using (new FileStream(inUse, FileMode.Open, FileAccess.Read, FileShare.None))
            using (var frm = Read(false))
            {
                Assert.Equal("読み込みエラー", Field<Label>(frm, "TxtReadState").Text);
            }
        }

        [Fact]
        public void StopEndsTheReadAfterTheFileInHand()
        {
            using (var frm = Read(true))
            {
                Assert.Equal("キャンセルされました", Field<Label>(frm, "TxtReadState").Text);
                // The read must end early, leaving the bar below 50, and must enable the read
                // button again.
                Assert.True(Field<ProgressBar>(frm, "progressBar1").Value < 50);
                Assert.True(Field<Button>(frm, "BtnReadCameraName").Enabled);
            }
        }

        [Fact]
        public void TableSavesLoadsAndRegistersUnknownModels()
        {
            // Setting Cam_A twice keeps a single entry at index 0 that holds the later, empty
            // conversion name.
            Setting.SetCameraName("Cam_A", "A");
            Setting.SetCameraName("CamB", "B");
            Setting.SetCameraName("Cam_A", "");
            Setting.SaveCameraName();
            // Renew throws away the in-memory table, so everything checked after LoadCameraName
            // comes from the saved file.
            Renew();
            Setting.LoadCameraName();
            Assert.Equal("Cam_A", Setting.GetCameraName(0));
            Assert.Equal("", Setting.GetCameraConvName("Cam_A"));
            Assert.Equal("B", Setting.GetCameraConvName("CamB"));

            string name;
            // The out overload only reports the miss and adds nothing, so the count stays 2; the
            // single-argument overload then registers New at index 2 with its own name as
            // conversion name.
            Assert.False(Setting.GetCameraConvName("New", out name));
            Assert.Equal(2, Setting.GetCameraNameNum());
            Assert.Equal("New", Setting.GetCameraConvName("New"));
            Assert.Equal(2, Setting.GetCameraNameIndex("New"));
        }
    }
}
