namespace WindowsFormsApplication1
{
    partial class frmProgress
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.progFiles = new System.Windows.Forms.ProgressBar();
            this.txtPathName = new System.Windows.Forms.TextBox();
            this.lblFileNum = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(109, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progFiles
            // 
            this.progFiles.Location = new System.Drawing.Point(12, 78);
            this.progFiles.Name = "progFiles";
            this.progFiles.Size = new System.Drawing.Size(267, 23);
            this.progFiles.TabIndex = 2;
            // 
            // txtPathName
            // 
            this.txtPathName.Enabled = false;
            this.txtPathName.Location = new System.Drawing.Point(13, 53);
            this.txtPathName.Name = "txtPathName";
            this.txtPathName.Size = new System.Drawing.Size(267, 19);
            this.txtPathName.TabIndex = 3;
            this.txtPathName.Tag = "";
            this.txtPathName.Text = "解析中";
            this.txtPathName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFileNum
            // 
            this.lblFileNum.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileNum.Location = new System.Drawing.Point(76, 104);
            this.lblFileNum.Name = "lblFileNum";
            this.lblFileNum.Size = new System.Drawing.Size(132, 23);
            this.lblFileNum.TabIndex = 4;
            this.lblFileNum.Text = "- / -";
            this.lblFileNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblState.Location = new System.Drawing.Point(13, 9);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(267, 23);
            this.lblState.TabIndex = 5;
            this.lblState.Text = "解析中";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 168);
            this.ControlBox = false;
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblFileNum);
            this.Controls.Add(this.txtPathName);
            this.Controls.Add(this.progFiles);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmProgress";
            this.Text = "処理中";
            this.Shown += new System.EventHandler(this.frmProgress_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgress_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progFiles;
        private System.Windows.Forms.TextBox txtPathName;
        private System.Windows.Forms.Label lblFileNum;
        private System.Windows.Forms.Label lblState;
    }
}
