/*
 * Lets the user maintain the camera model names stored in Setting and, for each model, a folder
 * name, where an empty folder name means no folder. The combo box, checkbox and text box each
 * write straight back to Setting from their change handlers, and setting one control's value fires
 * another's handler. A scan runs on the BackgroundWorker. It walks every file under a chosen
 * folder and reads a text property from each JPEG. It adds each unseen name with itself as folder
 * name, and on completion the combo box is rebuilt from Setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace WindowsFormsApplication1
{
    public partial class FormCameraName : Form
    {
        public FormCameraName()
        {
            InitializeComponent();
            Setting setting = Setting.GetInstance();
            // With no stored names the combo box stays empty and nothing is selected, so none of
            // the change handlers run here.
            if (setting.GetCameraNameNum() > 0)
            {
                int selindex = 0;
                int i;
                String cmbItemName;
                for (i = 0; i < setting.GetCameraNameNum(); i++)
                {
                    cmbItemName = setting.GetCameraName(i);
                    CmbCameraName.Items.Add(cmbItemName);
                }
                // Moving from no selection to index 0 fires CmbCameraName_SelectedIndexChanged,
                // which fills the checkbox and folder text box for the first model.
                CmbCameraName.SelectedIndex = selindex;

                String name = setting.GetCameraConvName(selindex);
                if (name == "")
                {
                    ChkBoxNoCameraFolder.Enabled = true;
                }
            }
        }

        private void ChkBoxNoCameraFolder_CheckedChanged(object sender, EventArgs e)
        {
            int selindex = CmbCameraName.SelectedIndex;
            Setting setting = Setting.GetInstance();
            // The range check keeps the handler from reading Setting when nothing is selected
            // (index -1).
            if (setting.GetCameraNameNum() > selindex && selindex >= 0)
            {
                String nameSet = setting.GetCameraName(selindex);
                if (ChkBoxNoCameraFolder.Checked)
                {
                    TxtCameraFolderName.Enabled = false;
                    // Checking stores an empty folder name for the model; clearing the text box on
                    // the next line also fires TxtCameraFolderName_TextChanged, which stores the
                    // same empty value.
                    setting.SetCameraName(nameSet, "");
                    TxtCameraFolderName.Text = "";
                }
                else
                {
                    // Unchecking resets the folder name to the model name itself, so any earlier
                    // custom folder name for this model is replaced.
                    TxtCameraFolderName.Enabled = true;
                    TxtCameraFolderName.Text = nameSet;
                    setting.SetCameraName(nameSet, nameSet);
                }
            }
        }

        private void BtnReadCameraName_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd;
            Setting setting;

            fbd = new FolderBrowserDialog();
            setting = Setting.GetInstance();
            // The dialog opens at the destination folder held in Setting.
            fbd.SelectedPath = setting.GetDstDirName();
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                TxtReadState.Text = "処理中";
                String target = fbd.SelectedPath;
                // The read button is disabled before RunWorkerAsync, so a second click cannot
                // start the worker while it is still busy, which would throw.
                SetDisableWithoutCancel();
                BGWorkerReadCameraName.RunWorkerAsync(target);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a worker thread and touches no controls, sending the running count of added
        /// names to the UI through ReportProgress. If the target folder does not exist, nothing is
        /// read and the run completes as a success.
        /// </summary>
        private void BGWorkerReadCameraName_DoWork(object sender, DoWorkEventArgs e)
        {
            String target = (String)e.Argument;
            String camName;
            String[] FileList;
            int max = 0, i= 0, j = 0, num = 0;
            Setting setting = Setting.GetInstance();

            if (Directory.Exists(target))
            {
                i = 0;
                // Every path is listed before reading starts, so max is fixed for the percentage.
                // An exception while listing ends the work and reaches RunWorkerCompleted as
                // e.Error.
                FileList = FormCameraName.GetFilesMostDeep(target, "*.*");
                max = FileList.Count();
                for (i = 0; i < max; i++)
                {
                    camName = GetCameraName(FileList[i]);
                    if (camName != "")
                    {
                        // Only names with no index yet are stored and counted, so scanning the
                        // same photos again adds nothing.
                        if (setting.GetCameraNameIndex(camName) < 0)
                        {
                            setting.SetCameraName(camName, camName);
                            num++;
                        }
                    }
                    // j equals i here, so the percentage is taken before the current file counts.
                    // With max 4 it reports 0, 25, 50, 75, and 100 is set only by
                    // RunWorkerCompleted on success. The division is reached only when max is
                    // above 0.
                    BGWorkerReadCameraName.ReportProgress(j * 100 / max, num);
                    j++;
                    // Cancellation is checked after each file, so a stop takes effect once the
                    // current file is read; names stored up to then stay in Setting.
                    if (BGWorkerReadCameraName.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns full paths of matching files in depth-first order: a folder's own files come
        /// before those of its subfolders, which are taken in the order Directory.GetDirectories
        /// gives. Exceptions from either Directory call are not caught here.
        /// </summary>
        public static string[] GetFilesMostDeep(string stRootPath,
                                        string stPattern)
        {
            StringCollection thisAndSubFolders = new StringCollection();

            foreach (string stFile in Directory.GetFiles(stRootPath, stPattern))
            {
                thisAndSubFolders.Add(stFile);
            }

            foreach (string stFolder in Directory.GetDirectories(stRootPath))
            {
                string[] stSubResults =
                    GetFilesMostDeep(stFolder, stPattern);

                if (stSubResults != null)
                {
                    thisAndSubFolders.AddRange(stSubResults);
                }
            }
            string[] stResults = new string[thisAndSubFolders.Count];
            // StringCollection から string への変換
            thisAndSubFolders.CopyTo(stResults, 0);

            return stResults;
        }

        /// <summary>
        /// An empty folder name means "no folder", so the text box is disabled and the checkbox is
        /// checked. Changing Checked also fires ChkBoxNoCameraFolder_CheckedChanged, which resets the
        /// folder name to the model name, so the stored name is shown after it.
        /// </summary>
        private void CmbCameraName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selindex = CmbCameraName.SelectedIndex;
            Setting setting = Setting.GetInstance();
            String name = setting.GetCameraConvName(selindex);
            if (name == "")
            {
                TxtCameraFolderName.Enabled = false;
                ChkBoxNoCameraFolder.Checked = true;
            }
            else
            {
                TxtCameraFolderName.Enabled = true;
                ChkBoxNoCameraFolder.Checked = false;
            }
            TxtCameraFolderName.Text = name;
        }

        private void TxtCameraFolderName_TextChanged(object sender, System.EventArgs e)
        {
            int selindex = CmbCameraName.SelectedIndex;
            if (selindex >= 0)
            {
                Setting setting = Setting.GetInstance();
                string name = setting.GetCameraName(selindex);
                setting.SetCameraName(name, TxtCameraFolderName.Text);
            }
        }
        
         /// <summary>
         /// Returns an empty string for any file whose extension is not .jpg or .jpeg, compared
         /// case-insensitively. It also returns one when GetExStr throws, such as on a file that is
         /// not a valid image, while an exception from File.OpenRead is not caught. Spaces become
         /// underscores, so "AB 12" becomes "AB_12".
         /// </summary>
         public String GetCameraName(String srcPath)
        {
            string cName;            
            String ext;
            FileStream fs;

            cName = "";
            ext = System.IO.Path.GetExtension(srcPath);
            if ((ext.ToLower() == ".jpg") || (ext.ToLower() == ".jpeg"))
            {
                using (fs = File.OpenRead(srcPath))
                {
                    if (fs.CanRead)
                    {
                        try
                        {
                            cName = GetExStr(fs, 0x110);
                            cName = cName.Replace(' ', '_');
                        }
                        catch
                        {
                        }
                    }
                    fs.Dispose();
                }
            }
            return cName;
        }
        
        /// <summary>
        /// Loads the stream as an Image without validating image data and finds getId in
        /// PropertyIdList. It turns that property's bytes into a string one byte per char, so bytes
        /// above 127 become code points U+0080 to U+00FF, not decoded multibyte text. It returns an
        /// empty string for an empty or unreadable stream or a missing property.
        /// </summary>
        private string GetExStr(FileStream fs, ushort getId)
        {
            string retStr;

            retStr = "";

            if (fs.Length == 0)
                return retStr;

            if (fs.CanRead == false)
                return retStr;

            System.Drawing.Image img = System.Drawing.Image.FromStream(fs, false, false);
            int[] idList = img.PropertyIdList;
            int idIndex = Array.IndexOf(idList, getId);

            if (idIndex == -1)
            {
                img.Dispose();
                return retStr;
            }

            PropertyItem pitm = img.PropertyItems[idIndex];

            int arrayLength = pitm.Value.Length;
            char[] charArray = new char[arrayLength];
            for (int i = 0; i < arrayLength; i++)
            {
                charArray[i] = Convert.ToChar(pitm.Value[i]);
            }

            string temp = new string(charArray);

            // For CR, LF and NUL in turn, the string is cut at the first occurrence and trailing
            // whitespace is then trimmed; bytes "AB 1 \0\0" become "AB 1 " and then "AB 1".
            String[] deleteTable = { "\r", "\n", "\0" };
            int deleteIndex;
            for (int i = 0; i < deleteTable.Length; i++)
            {
                deleteIndex = temp.IndexOf(deleteTable[i]);
                if (deleteIndex >= 0)
                {
                    temp = temp.Remove(deleteIndex);
                }
            }
            temp = temp.TrimEnd();
            retStr = temp;
            img.Dispose();

            return retStr;
        }

        private void BGWorkerReadCameraName_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the int count of names added so far, passed by ReportProgress in
            // DoWork.
            int num = (int)(e.UserState);
            progressBar1.Value = e.ProgressPercentage;
            txtNewCameraNum.Text = num.ToString() + "機種追加";
        }

        /// <summary>
        /// Rebuilds the combo box in every case, because names found before a cancel or an error
        /// have already been stored in the settings.
        /// </summary>
        private void BGWorkerReadCameraName_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                TxtReadState.Text = "キャンセルされました";
            }
            else if (e.Error != null)
            {
                TxtReadState.Text = "読み込みエラー";
            }
            else
            {
                this.progressBar1.Value = 100;
                TxtReadState.Text = "完了";
            }

            int num,i;
            Setting setting = Setting.GetInstance();
            num = setting.GetCameraNameNum();
            CmbCameraName.Items.Clear();
            for (i = 0; i < num; i++)
            {
                string cmbItemName = setting.GetCameraName(i);
                CmbCameraName.Items.Add(cmbItemName);
            }
            if (CmbCameraName.Items.Count > 0)
            {
                int selindex = 0;
                // Clearing the items drops the selection, so choosing index 0 fires
                // SelectedIndexChanged and the checkbox and text box show the first model again.
                CmbCameraName.SelectedIndex = selindex;
                TxtCameraFolderName.Text = setting.GetCameraConvName(selindex);
            }
            SetEnableWithoutCancel();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; DoWork sees it after finishing the current
        /// file.
        /// </summary>
        private void BtnReadStop_Click(object sender, EventArgs e)
        {
            BGWorkerReadCameraName.CancelAsync();
        }


        /// <summary>
        /// Reverses SetDisableWithoutCancel. The text box is touched only while the checkbox is
        /// unchecked, so a model marked as having no folder keeps its text box disabled.
        /// </summary>
        private void SetEnableWithoutCancel()
        {
            BtnReadCameraName.Enabled = true;
            CmbCameraName.Enabled = true;
            ChkBoxNoCameraFolder.Enabled = true;
            if (ChkBoxNoCameraFolder.Checked == false)
            {
                TxtCameraFolderName.Enabled = true;
            }
            BtnOK.Enabled = true;
            BtnReadStop.Enabled = false;
        }
        /// <summary>
        /// Locks the read, selection, checkbox and close controls during a scan and enables only
        /// the stop button.
        /// </summary>
        private void SetDisableWithoutCancel()
        {
            BtnReadCameraName.Enabled = false;
            CmbCameraName.Enabled = false;
            ChkBoxNoCameraFolder.Enabled = false;
            if (ChkBoxNoCameraFolder.Checked == false)
            {
                TxtCameraFolderName.Enabled = false;
            }
            BtnOK.Enabled = false;
            BtnReadStop.Enabled = true;
        }

        /// <summary>
        /// After a confirmed delete, the list is rebuilt and the same position is selected again,
        /// so the next model becomes current. Selecting 0 first leaves a selection when the deleted
        /// entry was last. Deleting index 2 of 5 selects 2 among 4, while deleting index 4 of 5
        /// leaves 0 selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Setting setting = Setting.GetInstance();
            int selindex = CmbCameraName.SelectedIndex;
            if (selindex >= 0)
            {
                DialogResult result = MessageBox.Show("この機種名を削除しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    setting.DeleteCameraName(selindex);
                    // The delete button and combo box stay disabled while the items are rebuilt
                    // and are enabled again at the end.
                    btnDelete.Enabled = false;
                    CmbCameraName.Enabled = false;
                    CmbCameraName.Items.Clear();
                    for (int i = 0; i < setting.GetCameraNameNum(); i++)
                    {
                        string cmbItemName = setting.GetCameraName(i);
                        CmbCameraName.Items.Add(cmbItemName);
                    }
                    TxtCameraFolderName.Text = "";
                    if (CmbCameraName.Items.Count > 0)
                    {
                        CmbCameraName.SelectedIndex = 0;
                        if (CmbCameraName.Items.Count > selindex)
                        {
                            CmbCameraName.SelectedIndex = selindex;
                        }
                    }
                    CmbCameraName.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The designer sets BtnOK's DialogResult to OK, so a click ends the dialog when the form
        /// is shown with ShowDialog.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {

        }
    }
}
