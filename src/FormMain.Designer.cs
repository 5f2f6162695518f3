namespace WindowsFormsApplication1
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.終了EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TxtBaseFolder = new System.Windows.Forms.Label();
            this.RadioAll = new System.Windows.Forms.RadioButton();
            this.RadioYear = new System.Windows.Forms.RadioButton();
            this.RadioDay = new System.Windows.Forms.RadioButton();
            this.BtnOpenFolderDialog = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuStripFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripCameraName = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.ChkBoxCameraModel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelModelPosition = new System.Windows.Forms.Panel();
            this.RadioModelBefore = new System.Windows.Forms.RadioButton();
            this.RadioModelAfter = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtFolderPattern = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RadioRewriteNone = new System.Windows.Forms.RadioButton();
            this.RadioRewriteRename = new System.Windows.Forms.RadioButton();
            this.RadioRewriteAbs = new System.Windows.Forms.RadioButton();
            this.RadioRwriteTimeStamp = new System.Windows.Forms.RadioButton();
            this.grpDiskSpace = new System.Windows.Forms.GroupBox();
            this.progressDiskSpace = new System.Windows.Forms.ProgressBar();
            this.txtDiskSpace = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.RadioMove = new System.Windows.Forms.RadioButton();
            this.RadioCopy = new System.Windows.Forms.RadioButton();
            this.grpDest = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelModelPosition.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpDiskSpace.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpDest.SuspendLayout();
            this.SuspendLayout();
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuOpenFile,
            this.終了EToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // StripMenuOpenFile
            // 
            this.StripMenuOpenFile.Name = "StripMenuOpenFile";
            this.StripMenuOpenFile.Size = new System.Drawing.Size(109, 22);
            this.StripMenuOpenFile.Text = "開く(&O)";
            this.StripMenuOpenFile.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // 終了EToolStripMenuItem
            // 
            this.終了EToolStripMenuItem.Name = "終了EToolStripMenuItem";
            this.終了EToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.終了EToolStripMenuItem.Text = "終了(E)";
            // 
            // TxtBaseFolder
            // 
            this.TxtBaseFolder.BackColor = System.Drawing.Color.White;
            this.TxtBaseFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtBaseFolder.Location = new System.Drawing.Point(67, 15);
            this.TxtBaseFolder.Name = "TxtBaseFolder";
            this.TxtBaseFolder.Size = new System.Drawing.Size(345, 23);
            this.TxtBaseFolder.TabIndex = 5;
            this.TxtBaseFolder.Text = "移動先";
            this.TxtBaseFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TxtBaseFolder.Click += new System.EventHandler(this.BtnOpenFolderDialog_Click);
            // 
            // RadioAll
            // 
            this.RadioAll.AutoSize = true;
            this.RadioAll.Location = new System.Drawing.Point(12, 18);
            this.RadioAll.Name = "RadioAll";
            this.RadioAll.Size = new System.Drawing.Size(59, 16);
            this.RadioAll.TabIndex = 7;
            this.RadioAll.TabStop = true;
            this.RadioAll.Text = "年月日";
            this.RadioAll.UseVisualStyleBackColor = true;
            this.RadioAll.CheckedChanged += new System.EventHandler(this.RadioAll_CheckedChanged);
            // 
            // RadioYear
            // 
            this.RadioYear.AutoSize = true;
            this.RadioYear.Location = new System.Drawing.Point(12, 40);
            this.RadioYear.Name = "RadioYear";
            this.RadioYear.Size = new System.Drawing.Size(65, 16);
            this.RadioYear.TabIndex = 8;
            this.RadioYear.TabStop = true;
            this.RadioYear.Text = "年\\月日";
            this.RadioYear.UseVisualStyleBackColor = true;
            this.RadioYear.CheckedChanged += new System.EventHandler(this.RadioYear_CheckedChanged);
            // 
            // RadioDay
            // 
            this.RadioDay.AutoSize = true;
            this.RadioDay.Location = new System.Drawing.Point(12, 62);
            this.RadioDay.Name = "RadioDay";
            this.RadioDay.Size = new System.Drawing.Size(71, 16);
            this.RadioDay.TabIndex = 9;
            this.RadioDay.TabStop = true;
            this.RadioDay.Text = "年\\月\\日";
            this.RadioDay.UseVisualStyleBackColor = true;
            this.RadioDay.CheckedChanged += new System.EventHandler(this.RadioDay_CheckedChanged);
            // 
            // BtnOpenFolderDialog
            // 
            this.BtnOpenFolderDialog.Location = new System.Drawing.Point(6, 15);
            this.BtnOpenFolderDialog.Name = "BtnOpenFolderDialog";
            this.BtnOpenFolderDialog.Size = new System.Drawing.Size(55, 23);
            this.BtnOpenFolderDialog.TabIndex = 11;
            this.BtnOpenFolderDialog.Text = "変更";
            this.BtnOpenFolderDialog.UseVisualStyleBackColor = true;
            this.BtnOpenFolderDialog.Click += new System.EventHandler(this.BtnOpenFolderDialog_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripFile,
            this.MenuStripSetting,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(437, 24);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip2";
            // 
            // MenuStripFile
            // 
            this.MenuStripFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripOpen,
            this.MenuStripEnd});
            this.MenuStripFile.Name = "MenuStripFile";
            this.MenuStripFile.Size = new System.Drawing.Size(66, 20);
            this.MenuStripFile.Text = "ファイル(&F)";
            // 
            // MenuStripOpen
            // 
            this.MenuStripOpen.Name = "MenuStripOpen";
            this.MenuStripOpen.Size = new System.Drawing.Size(109, 22);
            this.MenuStripOpen.Text = "開く(&O)";
            this.MenuStripOpen.Click += new System.EventHandler(this.MenuStripOpen_Click);
            // 
            // MenuStripEnd
            // 
            this.MenuStripEnd.Name = "MenuStripEnd";
            this.MenuStripEnd.Size = new System.Drawing.Size(109, 22);
            this.MenuStripEnd.Text = "終了(&E)";
            this.MenuStripEnd.Click += new System.EventHandler(this.MenuStripEnd_Click);
            // 
            // MenuStripSetting
            // 
            this.MenuStripSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripCameraName});
            this.MenuStripSetting.Name = "MenuStripSetting";
            this.MenuStripSetting.Size = new System.Drawing.Size(41, 20);
            this.MenuStripSetting.Text = "設定";
            // 
            // MenuStripCameraName
            // 
            this.MenuStripCameraName.Name = "MenuStripCameraName";
            this.MenuStripCameraName.Size = new System.Drawing.Size(147, 22);
            this.MenuStripCameraName.Text = "カメラ名設定(&O)";
            this.MenuStripCameraName.Click += new System.EventHandler(this.MenuStripCameraName_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripHelp,
            this.MenuStripVersion});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ";
            // 
            // MenuStripHelp
            // 
            this.MenuStripHelp.Name = "MenuStripHelp";
            this.MenuStripHelp.Size = new System.Drawing.Size(139, 22);
            this.MenuStripHelp.Text = "ヘルプの表示";
            this.MenuStripHelp.Click += new System.EventHandler(this.MenuStripHelp_Click);
            // 
            // MenuStripVersion
            // 
            this.MenuStripVersion.Name = "MenuStripVersion";
            this.MenuStripVersion.Size = new System.Drawing.Size(139, 22);
            this.MenuStripVersion.Text = "バージョン情報";
            this.MenuStripVersion.Click += new System.EventHandler(this.MenuStripVersion_Click);
            // 
            // ChkBoxCameraModel
            // 
            this.ChkBoxCameraModel.AutoSize = true;
            this.ChkBoxCameraModel.Location = new System.Drawing.Point(13, 84);
            this.ChkBoxCameraModel.Name = "ChkBoxCameraModel";
            this.ChkBoxCameraModel.Size = new System.Drawing.Size(117, 16);
            this.ChkBoxCameraModel.TabIndex = 15;
            this.ChkBoxCameraModel.Text = "機種ごとの振り分け";
            this.ChkBoxCameraModel.UseVisualStyleBackColor = true;
            this.ChkBoxCameraModel.CheckedChanged += new System.EventHandler(this.ChkBoxCameraModel_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelModelPosition);
            this.groupBox1.Controls.Add(this.ChkBoxCameraModel);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.RadioDay);
            this.groupBox1.Controls.Add(this.RadioAll);
            this.groupBox1.Controls.Add(this.RadioYear);
            this.groupBox1.Location = new System.Drawing.Point(12, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 158);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォルダ名パターン";
            // 
            // panelModelPosition
            // 
            this.panelModelPosition.Controls.Add(this.RadioModelBefore);
            this.panelModelPosition.Controls.Add(this.RadioModelAfter);
            this.panelModelPosition.Location = new System.Drawing.Point(36, 99);
            this.panelModelPosition.Name = "panelModelPosition";
            this.panelModelPosition.Size = new System.Drawing.Size(76, 16);
            this.panelModelPosition.TabIndex = 4;
            // 
            // RadioModelBefore
            // 
            this.RadioModelBefore.AutoSize = true;
            this.RadioModelBefore.Enabled = false;
            this.RadioModelBefore.Location = new System.Drawing.Point(0, 0);
            this.RadioModelBefore.Name = "RadioModelBefore";
            this.RadioModelBefore.Size = new System.Drawing.Size(35, 16);
            this.RadioModelBefore.TabIndex = 1;
            this.RadioModelBefore.TabStop = true;
            this.RadioModelBefore.Text = "前";
            this.RadioModelBefore.UseVisualStyleBackColor = true;
            this.RadioModelBefore.CheckedChanged += new System.EventHandler(this.RadioModelBefore_CheckedChanged);
            // 
            // RadioModelAfter
            // 
            this.RadioModelAfter.AutoSize = true;
            this.RadioModelAfter.Enabled = false;
            this.RadioModelAfter.Location = new System.Drawing.Point(41, 0);
            this.RadioModelAfter.Name = "RadioModelAfter";
            this.RadioModelAfter.Size = new System.Drawing.Size(35, 16);
            this.RadioModelAfter.TabIndex = 0;
            this.RadioModelAfter.TabStop = true;
            this.RadioModelAfter.Text = "後";
            this.RadioModelAfter.UseVisualStyleBackColor = true;
            this.RadioModelAfter.CheckedChanged += new System.EventHandler(this.RadioModelAfter_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtFolderPattern);
            this.groupBox6.Location = new System.Drawing.Point(6, 121);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(148, 31);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "作成フォルダパターン";
            // 
            // txtFolderPattern
            // 
            this.txtFolderPattern.AutoSize = true;
            this.txtFolderPattern.Location = new System.Drawing.Point(7, 16);
            this.txtFolderPattern.Name = "txtFolderPattern";
            this.txtFolderPattern.Size = new System.Drawing.Size(35, 12);
            this.txtFolderPattern.TabIndex = 2;
            this.txtFolderPattern.Text = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RadioRewriteNone);
            this.groupBox3.Controls.Add(this.RadioRewriteRename);
            this.groupBox3.Controls.Add(this.RadioRewriteAbs);
            this.groupBox3.Controls.Add(this.RadioRwriteTimeStamp);
            this.groupBox3.Location = new System.Drawing.Point(178, 33);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(251, 115);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "上書きモード";
            // 
            // RadioRewriteNone
            // 
            this.RadioRewriteNone.AutoSize = true;
            this.RadioRewriteNone.Location = new System.Drawing.Point(7, 84);
            this.RadioRewriteNone.Name = "RadioRewriteNone";
            this.RadioRewriteNone.Size = new System.Drawing.Size(85, 16);
            this.RadioRewriteNone.TabIndex = 3;
            this.RadioRewriteNone.TabStop = true;
            this.RadioRewriteNone.Text = "上書きしない";
            this.RadioRewriteNone.UseVisualStyleBackColor = true;
            this.RadioRewriteNone.CheckedChanged += new System.EventHandler(this.RadioRewriteNone_CheckedChanged);
            // 
            // RadioRewriteRename
            // 
            this.RadioRewriteRename.AutoSize = true;
            this.RadioRewriteRename.Location = new System.Drawing.Point(7, 61);
            this.RadioRewriteRename.Name = "RadioRewriteRename";
            this.RadioRewriteRename.Size = new System.Drawing.Size(239, 16);
            this.RadioRewriteRename.TabIndex = 2;
            this.RadioRewriteRename.TabStop = true;
            this.RadioRewriteRename.Text = "名前を変えてコピー(ファイル名→ファイル名[1])";
            this.RadioRewriteRename.UseVisualStyleBackColor = true;
            this.RadioRewriteRename.CheckedChanged += new System.EventHandler(this.RadioRewriteRename_CheckedChanged);
            // 
            // RadioRewriteAbs
            // 
            this.RadioRewriteAbs.AutoSize = true;
            this.RadioRewriteAbs.Location = new System.Drawing.Point(7, 39);
            this.RadioRewriteAbs.Name = "RadioRewriteAbs";
            this.RadioRewriteAbs.Size = new System.Drawing.Size(101, 16);
            this.RadioRewriteAbs.TabIndex = 1;
            this.RadioRewriteAbs.TabStop = true;
            this.RadioRewriteAbs.Text = "無条件に上書き";
            this.RadioRewriteAbs.UseVisualStyleBackColor = true;
            this.RadioRewriteAbs.CheckedChanged += new System.EventHandler(this.RadioRewriteAbs_CheckedChanged);
            // 
            // RadioRwriteTimeStamp
            // 
            this.RadioRwriteTimeStamp.AutoSize = true;
            this.RadioRwriteTimeStamp.Location = new System.Drawing.Point(7, 19);
            this.RadioRwriteTimeStamp.Name = "RadioRwriteTimeStamp";
            this.RadioRwriteTimeStamp.Size = new System.Drawing.Size(180, 16);
            this.RadioRwriteTimeStamp.TabIndex = 0;
            this.RadioRwriteTimeStamp.TabStop = true;
            this.RadioRwriteTimeStamp.Text = "タイムスタンプが新しければ上書き";
            this.RadioRwriteTimeStamp.UseVisualStyleBackColor = true;
            this.RadioRwriteTimeStamp.CheckedChanged += new System.EventHandler(this.RadioRwriteTimeStamp_CheckedChanged);
            // 
            // grpDiskSpace
            // 
            this.grpDiskSpace.Controls.Add(this.progressDiskSpace);
            this.grpDiskSpace.Controls.Add(this.txtDiskSpace);
            this.grpDiskSpace.Location = new System.Drawing.Point(7, 44);
            this.grpDiskSpace.Name = "grpDiskSpace";
            this.grpDiskSpace.Size = new System.Drawing.Size(405, 45);
            this.grpDiskSpace.TabIndex = 22;
            this.grpDiskSpace.TabStop = false;
            this.grpDiskSpace.Text = "コピー先空き容量";
            // 
            // progressDiskSpace
            // 
            this.progressDiskSpace.Location = new System.Drawing.Point(121, 16);
            this.progressDiskSpace.Name = "progressDiskSpace";
            this.progressDiskSpace.Size = new System.Drawing.Size(278, 23);
            this.progressDiskSpace.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressDiskSpace.TabIndex = 1;
            this.progressDiskSpace.Value = 10;
            // 
            // txtDiskSpace
            // 
            this.txtDiskSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiskSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtDiskSpace.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDiskSpace.Location = new System.Drawing.Point(6, 15);
            this.txtDiskSpace.Name = "txtDiskSpace";
            this.txtDiskSpace.Size = new System.Drawing.Size(109, 26);
            this.txtDiskSpace.TabIndex = 0;
            this.txtDiskSpace.Text = "0 MB";
            this.txtDiskSpace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.RadioMove);
            this.groupBox7.Controls.Add(this.RadioCopy);
            this.groupBox7.Location = new System.Drawing.Point(178, 155);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(251, 36);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "コピー または 移動";
            // 
            // RadioMove
            // 
            this.RadioMove.AutoSize = true;
            this.RadioMove.Location = new System.Drawing.Point(63, 14);
            this.RadioMove.Name = "RadioMove";
            this.RadioMove.Size = new System.Drawing.Size(47, 16);
            this.RadioMove.TabIndex = 1;
            this.RadioMove.TabStop = true;
            this.RadioMove.Text = "移動";
            this.RadioMove.UseVisualStyleBackColor = true;
            this.RadioMove.CheckedChanged += new System.EventHandler(this.RadioMove_CheckedChanged);
            // 
            // RadioCopy
            // 
            this.RadioCopy.AutoSize = true;
            this.RadioCopy.Location = new System.Drawing.Point(7, 13);
            this.RadioCopy.Name = "RadioCopy";
            this.RadioCopy.Size = new System.Drawing.Size(50, 16);
            this.RadioCopy.TabIndex = 0;
            this.RadioCopy.TabStop = true;
            this.RadioCopy.Text = "コピー";
            this.RadioCopy.UseVisualStyleBackColor = true;
            this.RadioCopy.CheckedChanged += new System.EventHandler(this.RadioCopy_CheckedChanged);
            // 
            // grpDest
            // 
            this.grpDest.Controls.Add(this.TxtBaseFolder);
            this.grpDest.Controls.Add(this.grpDiskSpace);
            this.grpDest.Controls.Add(this.BtnOpenFolderDialog);
            this.grpDest.Location = new System.Drawing.Point(11, 197);
            this.grpDest.Name = "grpDest";
            this.grpDest.Size = new System.Drawing.Size(418, 95);
            this.grpDest.TabIndex = 24;
            this.grpDest.TabStop = false;
            this.grpDest.Text = "コピー先";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 300);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpDest);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "デジカメ画像仕分け人";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelModelPosition.ResumeLayout(false);
            this.panelModelPosition.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpDiskSpace.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpDest.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StripMenuOpenFile;
        private System.Windows.Forms.ToolStripMenuItem 終了EToolStripMenuItem;
        private System.Windows.Forms.Label TxtBaseFolder;
        private System.Windows.Forms.RadioButton RadioAll;
        private System.Windows.Forms.RadioButton RadioYear;
        private System.Windows.Forms.RadioButton RadioDay;
        private System.Windows.Forms.Button BtnOpenFolderDialog;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuStripFile;
        private System.Windows.Forms.ToolStripMenuItem MenuStripOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuStripEnd;
        private System.Windows.Forms.CheckBox ChkBoxCameraModel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelModelPosition;
        private System.Windows.Forms.RadioButton RadioModelAfter;
        private System.Windows.Forms.RadioButton RadioModelBefore;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton RadioRewriteNone;
        private System.Windows.Forms.RadioButton RadioRewriteRename;
        private System.Windows.Forms.RadioButton RadioRewriteAbs;
        private System.Windows.Forms.RadioButton RadioRwriteTimeStamp;
        private System.Windows.Forms.ToolStripMenuItem MenuStripSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuStripCameraName;
        private System.Windows.Forms.GroupBox grpDiskSpace;
        private System.Windows.Forms.Label txtDiskSpace;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuStripVersion;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label txtFolderPattern;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton RadioMove;
        private System.Windows.Forms.RadioButton RadioCopy;
        private System.Windows.Forms.GroupBox grpDest;
        private System.Windows.Forms.ProgressBar progressDiskSpace;
        private System.Windows.Forms.Timer timer1;
    }
}
