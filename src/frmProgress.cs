/*
 * Shows the progress of the copy run by Ctrl.DoCpy, started on its own thread once the form is
 * shown. DoCpy reports back through six callbacks. Each one stores its argument in a field and
 * uses Invoke to run a matching Core method on the UI thread, which reads that field. The form
 * will not close until setFinishCore sets finished.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class frmProgress : Form
    {
        /// <summary>
        /// Parameterless delegate used to pass each Core method to Invoke.
        /// </summary>
        private delegate void setDelegete();

        private String setStr = "コピー先解析中";
        private String viewDirName = "";

        public frmProgress()
        {
            InitializeComponent();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Ctrl ctrl = Ctrl.GetInstance();
            ctrl.copyCancel();
        }

        private void frmProgress_Shown(object sender, EventArgs e)
        {
            // IsBackground stays false, so this thread keeps the process running until DoCpy
            // returns.
            System.Threading.Thread thread =
                new System.Threading.Thread(
                    new System.Threading.ThreadStart(StartProc));
            // バックグラウンド スレッドを開始
            thread.Start();
        }

        private void StartProc()
        {
            Setting setting = Setting.GetInstance();
            String dstDir = setting.GetDstDirName();
            // UIスレッドから実行すると応答なしになってしまうので分ける
            Ctrl ctrl = Ctrl.GetInstance();
            Ctrl.Deleg setTotalFileNumPtr = new Ctrl.Deleg(setTotalFileNum);
            Ctrl.Deleg progressShowPtr = new Ctrl.Deleg(progressShow);
            Ctrl.Deleg setFinishPtr = new Ctrl.Deleg(setFinish);
            Ctrl.Deleg setErrorPtr = new Ctrl.Deleg(setError);
            Ctrl.DelegStr setDirNamePtr = new Ctrl.DelegStr(setDirName);
            Ctrl.DelegStr msgSetPtr = new Ctrl.DelegStr(msgSet);
            // The callbacks passed here change controls only through Invoke, so they can be called
            // from this thread.
            ctrl.DoCpy(dstDir, setTotalFileNumPtr, progressShowPtr,
                setFinishPtr, setDirNamePtr, setErrorPtr, msgSetPtr);
        }

        private void msgSet(String setMessage)
        {
            setStr = setMessage;
            // Invoke waits until msgSetCore has run, so setStr is read before the caller can set
            // it again.
            this.Invoke(new setDelegete(msgSetCore));
        }
        private void msgSetCore()
        {
            // The message goes to both the window title and lblState.
            this.Text = setStr;
            lblState.Text = setStr;
        }

        private void setDirName(String dirName)
        {
            viewDirName = dirName;
            this.Invoke(new setDelegete(setDirNameCore));
        }

        private void setDirNameCore()
        {
            txtPathName.Text = viewDirName;
            // Update repaints the box at once, without waiting for the UI thread's next paint
            // pass.
            txtPathName.Update();
            viewDirName = "";
        }

        private int totalNum;
        private void setTotalFileNum(int setTotalNum)
        {
            totalNum = setTotalNum;
            this.Invoke(new setDelegete(setTotalFileNumCore));
        }
        private void setTotalFileNumCore()
        {
            // Setting progFiles.Value outside 0 to Maximum throws, so counts sent to progressShow
            // must not exceed this total.
            progFiles.Maximum = totalNum;
        }

        private int viewNum;
        private void progressShow(int num)
        {
            viewNum = num;
            this.Invoke(new setDelegete(progressCore));
        }

        private void progressCore()
        {
            progFiles.Value = viewNum;
            lblFileNum.Text = viewNum.ToString() + " / " + 
                totalNum.ToString();
            viewNum = 0;
        }

        /// <summary>
        /// Also runs when setFinishCore closes the form, so ClearAll can run twice for one copy.
        /// Closed before that, it cancels like the cancel button and stays open until the copy
        /// thread's setFinishCore closes it.
        /// </summary>
        private void frmProgress_FormClosing(object sender,
            FormClosingEventArgs e)
        {
            Ctrl ctrl = Ctrl.GetInstance();
            if (!finished)
            {
                e.Cancel = true;
                ctrl.copyCancel();
                return;
            }
            ctrl.ClearAll();
        }

        private int procNum;
        private bool finished;
        /// <summary>
        /// By the time Invoke returns the form has closed; ClearAll then runs again here on the
        /// copy thread.
        /// </summary>
        private void setFinish(int num)
        {
            procNum = num;
            this.Invoke(new setDelegete(setFinishCore));
            Ctrl ctrl = Ctrl.GetInstance();
            ctrl.ClearAll();
        }

        private void setFinishCore()
        {
            lblFileNum.Text = procNum.ToString() + " / " + totalNum.ToString();
            viewNum = 0;
            // finished is set before Close so that frmProgress_FormClosing lets the form close
            // instead of cancelling.
            finished = true;
            Close();
        }
        private int errNum;
        /// <summary>
        /// num 0 is the out-of-space message; 1 means a file or folder could not be read or written.
        /// </summary>
        private void setError(int num)
        {
            errNum = num;
            this.Invoke(new setDelegete(setErrorCore));
        }

        private void setErrorCore()
        {
            MessageBox.Show(errNum == 0 ? "容量が足りません" : "ファイルにアクセスできません", "ERROR");
        }
    }
}
