/*
 * Builds one window holding a gradient title panel, a numeric entry box limited to 0–9999 with
 * commas and zero suppression, a phone number box, and a button that closes the window. Main runs
 * this window as the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControl;

namespace CustomControlExample
{
    /// <summary>
    /// コントロールライブラリの使用例：各コントロールを１画面に配置する
    /// </summary>
    public class ExampleForm : Form
    {
        private GradPanel gpTitle;
        private GradButton gbOk;
        private NumberTextBox ntbEntry;
        private PhoneTextBox ptbTel;
        private Label lblEntry;
        private Label lblTel;

        public ExampleForm()
        {
            InitializeComponent();
            // Mono's X11 driver draws nothing inside a Region made from a path, so there the
            // button is shown without its rounded corners
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.Shown += delegate { gbOk.Region = null; };
            }
        }

        private void InitializeComponent()
        {
            this.gpTitle = new CustomControl.GradPanel();
            this.gbOk = new CustomControl.GradButton();
            this.ntbEntry = new CustomControl.NumberTextBox();
            this.ptbTel = new CustomControl.PhoneTextBox();
            this.lblEntry = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // gpTitle
            // 
            this.gpTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.gpTitle.ForeColor = System.Drawing.Color.White;
            this.gpTitle.Location = new System.Drawing.Point(12, 12);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.Size = new System.Drawing.Size(360, 60);
            this.gpTitle.TitleText = "参加申込";
            // 
            // lblEntry
            // 
            this.lblEntry.Location = new System.Drawing.Point(12, 90);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Size = new System.Drawing.Size(120, 20);
            this.lblEntry.Text = "参加人数";
            // 
            // ntbEntry
            // 
            this.ntbEntry.DisplayComma = true;
            this.ntbEntry.Location = new System.Drawing.Point(140, 88);
            this.ntbEntry.MaxValue = 9999;
            this.ntbEntry.MinValue = 0;
            this.ntbEntry.Name = "ntbEntry";
            this.ntbEntry.Size = new System.Drawing.Size(100, 19);
            this.ntbEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntbEntry.ZeroSuppress = true;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(12, 120);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(120, 20);
            this.lblTel.Text = "電話番号";
            // 
            // ptbTel
            // 
            this.ptbTel.Location = new System.Drawing.Point(140, 118);
            this.ptbTel.MaxLength = 15;
            this.ptbTel.Name = "ptbTel";
            this.ptbTel.Size = new System.Drawing.Size(140, 19);
            // 
            // gbOk
            // 
            this.gbOk.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gbOk.ClickColor = System.Drawing.Color.SteelBlue;
            this.gbOk.ClickGradColor = System.Drawing.Color.White;
            this.gbOk.Location = new System.Drawing.Point(252, 160);
            this.gbOk.Name = "gbOk";
            this.gbOk.OnMouseColor = System.Drawing.Color.SkyBlue;
            this.gbOk.OnMouseGradColor = System.Drawing.Color.White;
            this.gbOk.Size = new System.Drawing.Size(120, 36);
            this.gbOk.Text = "閉じる";
            this.gbOk.Click += new System.EventHandler(this.gbOk_Click);
            // 
            // ExampleForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 210);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.lblEntry);
            this.Controls.Add(this.ntbEntry);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.ptbTel);
            this.Controls.Add(this.gbOk);
            this.Name = "ExampleForm";
            this.Text = "CustomControl の使用例";
            this.ResumeLayout(false);
        }

        private void gbOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run returns once this window closes, so the close button's Click handler also ends
            // the program.
            Application.Run(new ExampleForm());
        }
    }
}
