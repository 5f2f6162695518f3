/*
 * Main window of the photo-sorting tool, where the user picks folder-naming, overwrite, copy/move
 * and destination options and starts a transfer. Each option handler writes its choice straight
 * into the shared Setting singleton, and ViewFolderType redraws a sample of the folder path that
 * the current choices produce. FormMain_Load copies saved settings into the controls, and
 * FormMain_FormClosing saves them back. Dropping files, or picking a folder from the File menu,
 * queues the paths on the Ctrl singleton, disables the option controls and shows frmProgress
 * modally, then re-enables them once it closes. A timer keeps the destination drive's free-space
 * display current.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace WindowsFormsApplication1
{
    public partial class FormMain : Form
    {


        public FormMain()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Also runs when the path label is clicked. The dialog opens at the saved destination. The
        /// chosen path is stored, shown and measured only after OK on a drive that isWritableDrive
        /// accepts; any other result leaves Setting unchanged.
        /// </summary>
        private void BtnOpenFolderDialog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog= new FolderBrowserDialog();
            var setting = Setting.GetInstance();
            folderDialog.SelectedPath = setting.GetDstDirName();
            folderDialog.ShowNewFolderButton = true;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                var folderPath=folderDialog.SelectedPath;
                if(isWritableDrive(folderPath)==true)
                {
                    TxtBaseFolder.Text = folderPath;
                    setting.SetDstDirName(folderDialog.SelectedPath);
                    viewDriveInfo(folderPath);
                }else
                {
                    MessageBox.Show("このドライブに書き込みは出来ません", "ERROR");
                }
            }
        }

        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only Explorer-style file-drop data gets the Copy cursor, so dragged text or other
            // formats are refused before DragDrop runs.
            if(e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;

                // Options are locked before any path is queued, so the settings cannot change
                // between queuing and the end of the progress dialog.
                SetDisableWithoutCancel();

                var frm1 = new frmProgress();
                var ctrl = Ctrl.GetInstance();

                // The drop holds full paths of files and folders alike, and each one is passed to
                // Ctrl unchanged.
                string[] fName = (string[])e.Data.GetData(DataFormats.FileDrop);
                int cnt = fName.Length;
                for (int i = 0; i < cnt; i++)
                {
                    ctrl.AddSrcPath(fName[i]);
                }

                // 完了してから画面生成を行う
                frm1.ShowDialog();
                // ShowDialog blocks until the progress form closes, so controls are re-enabled
                // only after that.
                frm1.Dispose();
                SetEnableWithoutCancel();
            }
        }

        private delegate void setDelegete();
        /// <summary>
        /// Same disable, modal frmProgress, re-enable sequence as the drop and open handlers, but
        /// it queues no source path itself.
        /// </summary>
        private void procStart()
        {
            SetDisableWithoutCancel();
            var frm1 = new frmProgress();
            frm1.ShowDialog();
            frm1.Dispose();
            SetEnableWithoutCancel();
        }


       /// <summary>
       /// 終了時の処理
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including MenuStripEnd's Close call, so settings and camera
            // names are written however the window is closed.
            var setting = Setting.GetInstance();
            setting.SaveInf();
            setting.SaveCameraName();
        }

       /// <summary>
       /// 年月日のみチェックボックスチェン時ジ
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void RadioAll_CheckedChanged(object sender, EventArgs e)
        {
            // This handler and its two siblings do not test Checked, so each also runs when its
            // button is unchecked.
            var setting = Setting.GetInstance();
            setting.SetDirNameKind(Setting.ENUM_DIRNAME_KIND.MODE_NO_DIR);
            ViewFolderType();
        }

       /// <summary>
       /// 年フォルダ->月日フォルダの生成
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void RadioYear_CheckedChanged(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            setting.SetDirNameKind(Setting.ENUM_DIRNAME_KIND.MODE_ONE_DIR);
            ViewFolderType();
        }

       /// <summary>
       /// 年フォルダ\月フォルダ\日フォルダの生成
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void RadioDay_CheckedChanged(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            setting.SetDirNameKind(Setting.ENUM_DIRNAME_KIND.MODE_TWO_DIR);
            ViewFolderType();
        }

        /// <summary>
        /// フォーム表示時ジノイベント
        /// ラジオボタン状態、チェックボックス状態、
        /// ドライブ情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            setting.LoadInf();
            setting.LoadCameraName();

            TxtBaseFolder.Text = setting.GetDstDirName();

            // Clearing all three makes the true assignment below a real change, so its
            // CheckedChanged handler fires, stores the kind and draws the folder pattern.
            RadioAll.Checked = false;
            RadioYear.Checked = false;
            RadioDay.Checked = false;
            
            // Camera state is loaded before the folder kind, so the pattern drawn by the radio
            // handler below already includes the camera part. When camera sorting is off, neither
            // position radio is checked here; ViewFolderType reads the position from Setting, not
            // from the radios.
            ChkBoxCameraModel.Checked = setting.GetCameraNameEnable();
            if (ChkBoxCameraModel.Checked==true)
            {
              if ( setting.GetCameraNamePositionFront() == true)
              {
                  RadioModelBefore.Checked = true;
              }
              else
              {
                  RadioModelAfter.Checked = true;
              }
            }
            switch (setting.GetDirNameKind())
            {
                case Setting.ENUM_DIRNAME_KIND.MODE_NO_DIR:
                    RadioAll.Checked = true;
                    break;
                case Setting.ENUM_DIRNAME_KIND.MODE_ONE_DIR:
                    RadioYear.Checked = true;
                    break;
                case Setting.ENUM_DIRNAME_KIND.MODE_TWO_DIR:
                    RadioDay.Checked = true;
                    break;
                // An unrecognized stored kind falls back to the single year-month-day folder.
                default:
                    RadioAll.Checked = true;
                    break;
            }

            switch (setting.GetRewriteMode())
            {
                case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW:
                    RadioRwriteTimeStamp.Checked = true;
                    break;
                case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_FORCE:
                    RadioRewriteAbs.Checked = true;
                    break;
                case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_RENAME:
                    RadioRewriteRename.Checked = true;
                    break;
                // MODE_REWRITE_NONE and any unrecognized value both select "do not overwrite".
                default:
                    RadioRewriteNone.Checked = true;
                    break;
            }

            // Only the button that turns true raises a handler that acts, writing CopyMode and
            // setting the group titles to copy or move wording.
            if (setting.GetCopyMode() == true)
            {
                RadioCopy.Checked = true;
                RadioMove.Checked = false;
            }else
            {
                RadioCopy.Checked = false;
                RadioMove.Checked = true;
            }
            string stDstDir = setting.GetDstDirName();
            viewDriveInfo(stDstDir);
        }

        /// <summary>
        /// ドライブ情報を表示する
        /// </summary>
        /// <param name="dstDirName"></param>
        private void viewDriveInfo(string dstDirName)
        {
            if (Directory.Exists(dstDirName) == true)
            {
                // The first character is taken as the drive letter, so "D:\Photos" gives "D". A
                // missing folder shows "no folder" and leaves the progress bar at its last value.
                string stDrive = dstDirName.Substring(0, 1);

                string stDiskSpace;
                int nUsedPercent;

                GetFreeSpace(stDrive, out stDiskSpace, out nUsedPercent);
                txtDiskSpace.Text = stDiskSpace;
                
                progressDiskSpace.Value = 0;
                // The bar keeps its default 0 to 100 range, which matches the whole-number percent
                // from GetFreeSpace.
                progressDiskSpace.Value = nUsedPercent;
            }else
            {
                txtDiskSpace.Text = "no folder";
            }
        }

        /// <summary>
        /// フォルダが書き込み可能かどうかを調べる
        /// (CDドライブなら書き込み出来ない)
        /// </summary>
        /// <param name="dstDirName"></param>
        /// <returns></returns>
        private bool isWritableDrive(string dstDirName)
        {
            // Only CD-ROM drives and network paths without a drive letter (\\server\share, which
            // DriveInfo cannot read) are refused; removable, mapped network and other drive types
            // pass. An empty path throws from Substring.
            bool bRet = false;
            string stDrive = dstDirName.Substring(0, 1);
            if (stDrive == "\\")
            {
                return bRet;
            }
            var diskInfo = new DriveInfo(stDrive);
            if (diskInfo.DriveType != DriveType.CDRom)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// ドライブの空き容量と使用率を取得する
        /// </summary>
        /// <param name="acDrive"></param> ドライブ名称
        /// <param name="asDiskSpace"></param>　表示用空き容量文字列
        /// <param name="usedDiskPercent"></param> 使用率(%)
        public void GetFreeSpace(string acDrive, out string asDiskSpace,out int usedDiskPercent)
        {
            // Units are decimal powers of 1000, not 1024. For example, 1,500,000,000 free bytes is
            // at least GB, giving "1.500GB", and 250,000,000 bytes gives "250.000MB".
            const double GB = 1000000000.0;
            const double MB = 1000000;
            const double TB = 1000000000000.0;

            //ドライブの空きスペース
            long ulTotalFreeBytes;

            var diskInfo = new DriveInfo(acDrive);
            // TotalFreeSpace counts all free bytes on the volume, without any per-user quota.
            ulTotalFreeBytes = diskInfo.TotalFreeSpace;

            //テラバイト単位表示
            double TeraSpace;
            double GigaSpace, MegaSpace;
            if (ulTotalFreeBytes >= TB)
            {
                TeraSpace = ulTotalFreeBytes / TB;
                asDiskSpace = TeraSpace.ToString("0.000") + "TB";
            }
            //ギガバイト単位表示
            else if (ulTotalFreeBytes >= GB)
            {
                GigaSpace = ulTotalFreeBytes / GB;
                asDiskSpace = GigaSpace.ToString("0.000") + "GB";
            
            }else
            {
                 MegaSpace = ulTotalFreeBytes / MB;
                 asDiskSpace = MegaSpace.ToString("0.000") + "MB";
            }

            // Used percent is (total − free) × 100 / total in unsigned integer math, truncated.
            // For example, a total of 500,000,000,000 with 125,000,000,000 free gives
            // 37,500,000,000,000 / 500,000,000,000 = 75. A zero total leaves 0.
            UInt64 ulTotal = (UInt64)diskInfo.TotalSize;


            UInt64 ulUsed;
            ulUsed = (UInt64)(diskInfo.TotalSize - diskInfo.TotalFreeSpace);

            usedDiskPercent = 0;
            if (ulTotal > 0){
                usedDiskPercent = (int)((ulUsed  * 100) / ulTotal);
            }
        }

        /// <summary>
        /// Counts files matching stPattern in stRootPath, then recurses into every subdirectory and
        /// adds its count. For example, 2 matches in the root and 3 in one subfolder return 5. Any
        /// directory that cannot be read throws out of the whole count.
        /// </summary>
        public int GetFileNum(string stRootPath,string stPattern)
        {
            int nRet = 0;
            string[] FilePaths = Directory.GetFiles(stRootPath, stPattern);
            foreach (string stFilePath in FilePaths){nRet++;}

            string[] FileDirs = Directory.GetDirectories(stRootPath);
                
            // ディレクトリがあればその中に入る
            foreach (string stFileDir in FileDirs)
            {
                nRet += GetFileNum(stFileDir,stPattern);
            }
            return nRet;
        }



        private void 開くOToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Close raises FormClosing, which saves the settings.
        /// </summary>
        private void MenuStripEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The folder picked here is queued as a source, although the dialog starts at the
        /// destination folder. No writability check is made, because it is only read.
        /// </summary>
        private void MenuStripOpen_Click(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            string stDstDir;
            stDstDir = setting.GetDstDirName();
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = stDstDir;
            folderDialog.ShowNewFolderButton = true;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                SetDisableWithoutCancel();

                var frm1 = new frmProgress();

                var folderPath = folderDialog.SelectedPath;
                var ctrl = Ctrl.GetInstance();
                ctrl.AddSrcPath(folderPath);

                // 完了してから画面生成を行う
                frm1.ShowDialog();
                frm1.Dispose();
                SetEnableWithoutCancel();
            }
        }

       /// <summary>
       /// 機種ごとに振り分けるかどうかのフォルダ名の生成
       /// 
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void ChkBoxCameraModel_CheckedChanged(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            // The position radios follow the checkbox, so a position can be chosen only while
            // camera sorting is on.
            if (ChkBoxCameraModel.Checked == true)
            {
                setting.SetCameraNameEnable(true);
                RadioModelAfter.Enabled = true;
                RadioModelBefore.Enabled = true;
            }else
            {
                setting.SetCameraNameEnable(false);
                RadioModelAfter.Enabled = false;
                RadioModelBefore.Enabled = false;
            }
            ViewFolderType();
        }

        private void RadioModelAfter_CheckedChanged(object sender, EventArgs e)
        {
            // Acting only when checked keeps the sibling's uncheck event from overwriting the
            // stored position.
            if (RadioModelAfter.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetCameraNamePositionFront(false);

                ViewFolderType();
            }

        }

        private void RadioModelBefore_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioModelBefore.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetCameraNamePositionFront(true);
                ViewFolderType();
            }
        }

        /// <summary>
        /// 設定状態に応じて作成フォルダパターンを表示する
        /// </summary>
        private void ViewFolderType()
        {
            string stCamera = "機種名";
            string stFolder;
            string stYear, stMonth, stDay;

            // Today's date is only a sample, with a four-digit year and two-digit month and day.
            // For example, the 5th of March shows month 03 and day 05, so the year-month-day
            // choice joins them into eight digits.
            stYear = DateTime.Now.Year.ToString("0000");
            stMonth = DateTime.Now.Month.ToString("00");
            stDay = DateTime.Now.Day.ToString("00");
            if (RadioAll.Checked == true)
            {
                stFolder = stYear + stMonth + stDay;
            }else if (RadioYear.Checked == true)
            {
                stFolder = stYear + "\\" + stMonth + stDay;
            }else{
                stFolder = stYear + "\\" + stMonth + "\\" + stDay;
            }

            //カメラ名
            var setting = Setting.GetInstance();
            // Whether a camera folder appears, and on which side, comes from Setting, which the
            // checkbox and position handlers keep updated.
            if (setting.GetCameraNameEnable()==true)
            {
                if (setting.GetCameraNamePositionFront()==false)
                {
                    //フォルダ名->カメラ名
                    txtFolderPattern.Text = stFolder + "\\" + stCamera;
                }else
                {
                    txtFolderPattern.Text = stCamera + "\\"+ stFolder; 
                }
            }else
            {
                txtFolderPattern.Text = stFolder;
            }
        }

        private void RadioRwriteTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            // As with the other overwrite radios, only the newly checked button writes the mode,
            // which prevents the unchecked one from overwriting it.
            if (RadioRwriteTimeStamp.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetRewriteMode(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW);
            }
        }

        private void RadioRewriteAbs_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioRewriteAbs.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetRewriteMode(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_FORCE);
            }
        }

        private void RadioRewriteRename_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioRewriteRename.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetRewriteMode(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_RENAME);
            }
        }

        private void RadioRewriteNone_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioRewriteNone.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetRewriteMode(Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NONE);
            }
        }

        private void MenuStripCameraName_Click(object sender, EventArgs e)
        {
            // Modal, so the camera-name list cannot change on this form until the dialog closes.
            var frm1 = new FormCameraName();
            frm1.ShowDialog();
            frm1.Dispose();
        }

        /// <summary>
        /// Called before the modal progress form opens, so neither the option controls nor the File
        /// and Setting menus can start another run or change settings.
        /// </summary>
        private void SetDisableWithoutCancel()
        {
            MenuStripFile.Enabled = false;
            MenuStripSetting.Enabled = false;
            RadioAll.Enabled = false;
            RadioYear.Enabled = false;
            RadioDay.Enabled = false;
            ChkBoxCameraModel.Enabled = false;
            RadioModelAfter.Enabled = false;
            RadioModelBefore.Enabled = false;
            RadioRewriteNone.Enabled = false;
            RadioRewriteAbs.Enabled = false;
            RadioRewriteRename.Enabled = false;
            RadioRwriteTimeStamp.Enabled = false;
            BtnOpenFolderDialog.Enabled = false;
        }

        private void SetEnableWithoutCancel()
        {
            MenuStripFile.Enabled = true;
            MenuStripSetting.Enabled = true;
            RadioAll.Enabled = true;
            RadioYear.Enabled = true;
            RadioDay.Enabled = true;
            ChkBoxCameraModel.Enabled = true;
            // The position radios come back only if camera sorting is on, matching what
            // ChkBoxCameraModel_CheckedChanged would set.
            RadioModelAfter.Enabled = ChkBoxCameraModel.Checked;
            RadioModelBefore.Enabled = ChkBoxCameraModel.Checked;
            RadioRewriteNone.Enabled = true;
            RadioRewriteAbs.Enabled = true;
            RadioRewriteRename.Enabled = true;
            RadioRwriteTimeStamp.Enabled = true;
            BtnOpenFolderDialog.Enabled = true;

        }

        private void MenuStripHelp_Click(object sender, EventArgs e)
        {
            // The relative name resolves against the current working directory. Process.Start
            // opens the file with its associated program, and a missing file does nothing.
            string stHelpFile = "help.html";
            if (File.Exists(stHelpFile) == true)
            {
                System.Diagnostics.Process.Start("help.html");
            }
        }

        private void RadioCopy_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioCopy.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetCopyMode(true);

                // The two group titles switch between copy and move wording, so the destination
                // box reflects the chosen mode.
                grpDest.Text = "コピー先";
                grpDiskSpace.Text = "コピー先空き容量";
            }
        }

        private void RadioMove_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioMove.Checked == true)
            {
                var setting = Setting.GetInstance();
                setting.SetCopyMode(false);

                grpDest.Text = "移動先";
                grpDiskSpace.Text = "移動先空き容量";
            }
        }

        private void MenuStripVersion_Click(object sender, EventArgs e)
        {
            var frm = new FormVersion();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// The Interval is not set, so the WinForms Timer default applies. Each tick re-reads the
        /// destination drive, so free space and percent follow changes made during a transfer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var setting = Setting.GetInstance();
            string stDstDir = setting.GetDstDirName();
            viewDriveInfo(stDstDir);
        }

    }
}
