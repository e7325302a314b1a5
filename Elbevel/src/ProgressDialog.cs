/*
 * Shows progress for work that runs on the caller's own thread. The caller shows the form, sets
 * Minimum and Maximum, then updates Value and the messages as it goes. Setting Value pumps pending
 * window messages, which is the moment a Cancel click is handled, and the caller polls Canceled to
 * stop.
 */
using System;
using System.Windows.Forms;

namespace Elbevel
{
    /// <summary>
    /// 進捗ダイアログ（モードレス）
    /// 処理は呼出し元のスレッドで進むので、値の更新ごとに画面とキャンセルボタンを処理させる
    /// </summary>
    public class ProgressDialog : Form
    {
        private Label lblMessage;
        private Label lblMessage2;
        private ProgressBar pbProgress;
        private Button btnCancel;
        /// <summary>
        /// Set by the Cancel button and never reset, so an instance reports cancellation for the
        /// rest of its life.
        /// </summary>
        private bool blCanceled = false;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 18);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(12, 36);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(360, 18);
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 60);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(360, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(147, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressDialog
            // 
            this.ClientSize = new System.Drawing.Size(384, 126);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            //キャンセル
            blCanceled = true;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            // Refresh repaints at once, because the caller's loop keeps the message queue busy
            // until the next DoEvents.
            set { lblMessage.Text = value; Refresh(); }
        }

        /// <summary>
        /// メッセージ２（処理中の項目）
        /// </summary>
        public string Message2
        {
            get { return lblMessage2.Text; }
            set { lblMessage2.Text = value; Refresh(); }
        }

        public int Minimum
        {
            get { return pbProgress.Minimum; }
            set { pbProgress.Minimum = value; }
        }

        public int Maximum
        {
            get { return pbProgress.Maximum; }
            set { pbProgress.Maximum = value; }
        }

        /// <summary>
        /// 進捗値（範囲外は端に丸める）
        /// </summary>
        public int Value
        {
            get { return pbProgress.Value; }
            set
            {
                // Clamps to the bar's range; e.g. with 0 to 100, 150 becomes 100 and -5 becomes 0,
                // values the bar itself would reject.
                pbProgress.Value = Math.Max(pbProgress.Minimum, Math.Min(pbProgress.Maximum, value));
                // Without this, a Cancel click would not be handled until the caller's work
                // finished.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// キャンセルボタンが押されたかどうか
        /// </summary>
        public bool Canceled
        {
            // Read after each Value update; it can only change while messages are being pumped.
            get { return blCanceled; }
        }
    }
}
