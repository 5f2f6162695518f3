namespace WindowsFormsApplication1
{
    partial class FormCameraName
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.CmbCameraName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCameraFolderName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ChkBoxNoCameraFolder = new System.Windows.Forms.CheckBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnReadCameraName = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.TxtReadState = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnReadStop = new System.Windows.Forms.Button();
            this.txtNewCameraNum = new System.Windows.Forms.Label();
            this.BGWorkerReadCameraName = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // CmbCameraName
            // 
            this.CmbCameraName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCameraName.FormattingEnabled = true;
            this.CmbCameraName.Location = new System.Drawing.Point(82, 161);
            this.CmbCameraName.Name = "CmbCameraName";
            this.CmbCameraName.Size = new System.Drawing.Size(180, 20);
            this.CmbCameraName.TabIndex = 0;
            this.CmbCameraName.SelectedIndexChanged += new System.EventHandler(this.CmbCameraName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "機種名";
            // 
            // TxtCameraFolderName
            // 
            this.TxtCameraFolderName.Location = new System.Drawing.Point(82, 213);
            this.TxtCameraFolderName.Name = "TxtCameraFolderName";
            this.TxtCameraFolderName.Size = new System.Drawing.Size(227, 19);
            this.TxtCameraFolderName.TabIndex = 2;
            this.TxtCameraFolderName.TextChanged += new System.EventHandler(this.TxtCameraFolderName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "フォルダ名";
            // 
            // ChkBoxNoCameraFolder
            // 
            this.ChkBoxNoCameraFolder.AutoSize = true;
            this.ChkBoxNoCameraFolder.Location = new System.Drawing.Point(95, 187);
            this.ChkBoxNoCameraFolder.Name = "ChkBoxNoCameraFolder";
            this.ChkBoxNoCameraFolder.Size = new System.Drawing.Size(173, 16);
            this.ChkBoxNoCameraFolder.TabIndex = 4;
            this.ChkBoxNoCameraFolder.Text = "この機種はフォルダを作成しない";
            this.ChkBoxNoCameraFolder.UseVisualStyleBackColor = true;
            this.ChkBoxNoCameraFolder.CheckedChanged += new System.EventHandler(this.ChkBoxNoCameraFolder_CheckedChanged);
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(240, 247);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 5;
            this.BtnOK.Text = "Close";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnReadCameraName
            // 
            this.BtnReadCameraName.Location = new System.Drawing.Point(14, 18);
            this.BtnReadCameraName.Name = "BtnReadCameraName";
            this.BtnReadCameraName.Size = new System.Drawing.Size(157, 23);
            this.BtnReadCameraName.TabIndex = 7;
            this.BtnReadCameraName.Text = "画像フォルダからカメラ名読込み";
            this.BtnReadCameraName.UseVisualStyleBackColor = true;
            this.BtnReadCameraName.Click += new System.EventHandler(this.BtnReadCameraName_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(26, 64);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(283, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // TxtReadState
            // 
            this.TxtReadState.AutoSize = true;
            this.TxtReadState.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtReadState.Location = new System.Drawing.Point(179, 25);
            this.TxtReadState.Name = "TxtReadState";
            this.TxtReadState.Size = new System.Drawing.Size(0, 11);
            this.TxtReadState.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(12, 143);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 98);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設定";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(257, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnReadStop);
            this.groupBox2.Controls.Add(this.txtNewCameraNum);
            this.groupBox2.Controls.Add(this.TxtReadState);
            this.groupBox2.Controls.Add(this.BtnReadCameraName);
            this.groupBox2.Location = new System.Drawing.Point(12, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(303, 111);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "読み込み";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // BtnReadStop
            // 
            this.BtnReadStop.Enabled = false;
            this.BtnReadStop.Location = new System.Drawing.Point(206, 80);
            this.BtnReadStop.Name = "BtnReadStop";
            this.BtnReadStop.Size = new System.Drawing.Size(91, 23);
            this.BtnReadStop.TabIndex = 11;
            this.BtnReadStop.Text = "読み込み中止";
            this.BtnReadStop.UseVisualStyleBackColor = true;
            this.BtnReadStop.Click += new System.EventHandler(this.BtnReadStop_Click);
            // 
            // txtNewCameraNum
            // 
            this.txtNewCameraNum.AutoSize = true;
            this.txtNewCameraNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNewCameraNum.Location = new System.Drawing.Point(19, 82);
            this.txtNewCameraNum.Name = "txtNewCameraNum";
            this.txtNewCameraNum.Size = new System.Drawing.Size(0, 16);
            this.txtNewCameraNum.TabIndex = 10;
            // 
            // BGWorkerReadCameraName
            // 
            this.BGWorkerReadCameraName.WorkerReportsProgress = true;
            this.BGWorkerReadCameraName.WorkerSupportsCancellation = true;
            this.BGWorkerReadCameraName.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorkerReadCameraName_DoWork);
            this.BGWorkerReadCameraName.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorkerReadCameraName_RunWorkerCompleted);
            this.BGWorkerReadCameraName.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorkerReadCameraName_ProgressChanged);
            // 
            // FormCameraName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 279);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.ChkBoxNoCameraFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCameraFolderName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmbCameraName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormCameraName";
            this.Text = "機種名設定";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ComboBox CmbCameraName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtCameraFolderName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ChkBoxNoCameraFolder;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnReadCameraName;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label TxtReadState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.BackgroundWorker BGWorkerReadCameraName;
        private System.Windows.Forms.Label txtNewCameraNum;
        private System.Windows.Forms.Button BtnReadStop;
        private System.Windows.Forms.Button btnDelete;
    }
}
