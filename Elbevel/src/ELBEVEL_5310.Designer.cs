namespace Elbevel
{
    partial class ELBEVEL_5310
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELBEVEL_5310));
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtnWide = new System.Windows.Forms.RadioButton();
            this.rbtnHigh = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnB5 = new System.Windows.Forms.RadioButton();
            this.rbtnA4 = new System.Windows.Forms.RadioButton();
            this.cbxSort1 = new System.Windows.Forms.ComboBox();
            this.cbxSort2 = new System.Windows.Forms.ComboBox();
            this.cbxSort3 = new System.Windows.Forms.ComboBox();
            this.cbxSort4 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC4 = new System.Windows.Forms.RadioButton();
            this.rbtnASC4 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC3 = new System.Windows.Forms.RadioButton();
            this.rbtnASC3 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC2 = new System.Windows.Forms.RadioButton();
            this.rbtnASC2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC1 = new System.Windows.Forms.RadioButton();
            this.rbtnASC1 = new System.Windows.Forms.RadioButton();
            this.tsMaster.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMaster
            // 
            this.tsMaster.BackColor = System.Drawing.Color.Transparent;
            this.tsMaster.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBack,
            this.tsSave});
            this.tsMaster.Location = new System.Drawing.Point(0, 0);
            this.tsMaster.Name = "tsMaster";
            this.tsMaster.Size = new System.Drawing.Size(632, 28);
            this.tsMaster.TabIndex = 102;
            // 
            // tsBack
            // 
            this.tsBack.Image = ((System.Drawing.Image)(resources.GetObject("tsBack.Image")));
            this.tsBack.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.tsBack.Name = "tsBack";
            this.tsBack.Size = new System.Drawing.Size(74, 25);
            this.tsBack.Text = "戻る";
            this.tsBack.ToolTipText = "前画面に戻ります";
            this.tsBack.Click += new System.EventHandler(this.tsBack_Click);
            // 
            // tsSave
            // 
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(184, 25);
            this.tsSave.Text = "Ｅｘｃｅｌ出力";
            this.tsSave.ToolTipText = "選手出場試合を登録します";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.rbtnWide);
            this.groupBox4.Controls.Add(this.rbtnHigh);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox4.Location = new System.Drawing.Point(470, 153);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(154, 105);
            this.groupBox4.TabIndex = 118;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "用紙向き";
            // 
            // rbtnWide
            // 
            this.rbtnWide.AutoSize = true;
            this.rbtnWide.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnWide.Location = new System.Drawing.Point(30, 60);
            this.rbtnWide.Name = "rbtnWide";
            this.rbtnWide.Size = new System.Drawing.Size(42, 20);
            this.rbtnWide.TabIndex = 121;
            this.rbtnWide.Text = "横";
            this.rbtnWide.UseVisualStyleBackColor = true;
            // 
            // rbtnHigh
            // 
            this.rbtnHigh.AutoSize = true;
            this.rbtnHigh.Checked = true;
            this.rbtnHigh.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnHigh.Location = new System.Drawing.Point(30, 30);
            this.rbtnHigh.Name = "rbtnHigh";
            this.rbtnHigh.Size = new System.Drawing.Size(42, 20);
            this.rbtnHigh.TabIndex = 120;
            this.rbtnHigh.TabStop = true;
            this.rbtnHigh.Text = "縦";
            this.rbtnHigh.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.rbtnB5);
            this.groupBox5.Controls.Add(this.rbtnA4);
            this.groupBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox5.Location = new System.Drawing.Point(470, 40);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(152, 105);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "用紙サイズ";
            // 
            // rbtnB5
            // 
            this.rbtnB5.AutoSize = true;
            this.rbtnB5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnB5.Location = new System.Drawing.Point(30, 60);
            this.rbtnB5.Name = "rbtnB5";
            this.rbtnB5.Size = new System.Drawing.Size(58, 20);
            this.rbtnB5.TabIndex = 121;
            this.rbtnB5.Text = "Ｂ５";
            this.rbtnB5.UseVisualStyleBackColor = true;
            // 
            // rbtnA4
            // 
            this.rbtnA4.AutoSize = true;
            this.rbtnA4.Checked = true;
            this.rbtnA4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnA4.Location = new System.Drawing.Point(30, 30);
            this.rbtnA4.Name = "rbtnA4";
            this.rbtnA4.Size = new System.Drawing.Size(58, 20);
            this.rbtnA4.TabIndex = 120;
            this.rbtnA4.TabStop = true;
            this.rbtnA4.Text = "Ａ４";
            this.rbtnA4.UseVisualStyleBackColor = true;
            // 
            // cbxSort1
            // 
            this.cbxSort1.FormattingEnabled = true;
            this.cbxSort1.Location = new System.Drawing.Point(6, 34);
            this.cbxSort1.Name = "cbxSort1";
            this.cbxSort1.Size = new System.Drawing.Size(238, 24);
            this.cbxSort1.TabIndex = 105;
            this.cbxSort1.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort2
            // 
            this.cbxSort2.FormattingEnabled = true;
            this.cbxSort2.Location = new System.Drawing.Point(6, 74);
            this.cbxSort2.Name = "cbxSort2";
            this.cbxSort2.Size = new System.Drawing.Size(238, 24);
            this.cbxSort2.TabIndex = 107;
            this.cbxSort2.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort3
            // 
            this.cbxSort3.FormattingEnabled = true;
            this.cbxSort3.Location = new System.Drawing.Point(6, 114);
            this.cbxSort3.Name = "cbxSort3";
            this.cbxSort3.Size = new System.Drawing.Size(238, 24);
            this.cbxSort3.TabIndex = 109;
            this.cbxSort3.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort4
            // 
            this.cbxSort4.FormattingEnabled = true;
            this.cbxSort4.Location = new System.Drawing.Point(6, 157);
            this.cbxSort4.Name = "cbxSort4";
            this.cbxSort4.Size = new System.Drawing.Size(238, 24);
            this.cbxSort4.TabIndex = 111;
            this.cbxSort4.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cbxSort4);
            this.groupBox1.Controls.Add(this.cbxSort3);
            this.groupBox1.Controls.Add(this.cbxSort2);
            this.groupBox1.Controls.Add(this.cbxSort1);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(10, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 218);
            this.groupBox1.TabIndex = 116;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "並び順";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.rbtnDESC4);
            this.groupBox7.Controls.Add(this.rbtnASC4);
            this.groupBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox7.Location = new System.Drawing.Point(261, 145);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(179, 36);
            this.groupBox7.TabIndex = 127;
            this.groupBox7.TabStop = false;
            // 
            // rbtnDESC4
            // 
            this.rbtnDESC4.AutoSize = true;
            this.rbtnDESC4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDESC4.Location = new System.Drawing.Point(85, 13);
            this.rbtnDESC4.Name = "rbtnDESC4";
            this.rbtnDESC4.Size = new System.Drawing.Size(58, 20);
            this.rbtnDESC4.TabIndex = 121;
            this.rbtnDESC4.Text = "降順";
            this.rbtnDESC4.UseVisualStyleBackColor = true;
            this.rbtnDESC4.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // rbtnASC4
            // 
            this.rbtnASC4.AutoSize = true;
            this.rbtnASC4.Checked = true;
            this.rbtnASC4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnASC4.Location = new System.Drawing.Point(8, 13);
            this.rbtnASC4.Name = "rbtnASC4";
            this.rbtnASC4.Size = new System.Drawing.Size(58, 20);
            this.rbtnASC4.TabIndex = 120;
            this.rbtnASC4.TabStop = true;
            this.rbtnASC4.Text = "昇順";
            this.rbtnASC4.UseVisualStyleBackColor = true;
            this.rbtnASC4.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.rbtnDESC3);
            this.groupBox6.Controls.Add(this.rbtnASC3);
            this.groupBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox6.Location = new System.Drawing.Point(261, 104);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(179, 36);
            this.groupBox6.TabIndex = 126;
            this.groupBox6.TabStop = false;
            // 
            // rbtnDESC3
            // 
            this.rbtnDESC3.AutoSize = true;
            this.rbtnDESC3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDESC3.Location = new System.Drawing.Point(85, 13);
            this.rbtnDESC3.Name = "rbtnDESC3";
            this.rbtnDESC3.Size = new System.Drawing.Size(58, 20);
            this.rbtnDESC3.TabIndex = 121;
            this.rbtnDESC3.Text = "降順";
            this.rbtnDESC3.UseVisualStyleBackColor = true;
            this.rbtnDESC3.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // rbtnASC3
            // 
            this.rbtnASC3.AutoSize = true;
            this.rbtnASC3.Checked = true;
            this.rbtnASC3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnASC3.Location = new System.Drawing.Point(8, 13);
            this.rbtnASC3.Name = "rbtnASC3";
            this.rbtnASC3.Size = new System.Drawing.Size(58, 20);
            this.rbtnASC3.TabIndex = 120;
            this.rbtnASC3.TabStop = true;
            this.rbtnASC3.Text = "昇順";
            this.rbtnASC3.UseVisualStyleBackColor = true;
            this.rbtnASC3.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.rbtnDESC2);
            this.groupBox2.Controls.Add(this.rbtnASC2);
            this.groupBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox2.Location = new System.Drawing.Point(261, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(179, 36);
            this.groupBox2.TabIndex = 125;
            this.groupBox2.TabStop = false;
            // 
            // rbtnDESC2
            // 
            this.rbtnDESC2.AutoSize = true;
            this.rbtnDESC2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDESC2.Location = new System.Drawing.Point(85, 13);
            this.rbtnDESC2.Name = "rbtnDESC2";
            this.rbtnDESC2.Size = new System.Drawing.Size(58, 20);
            this.rbtnDESC2.TabIndex = 121;
            this.rbtnDESC2.Text = "降順";
            this.rbtnDESC2.UseVisualStyleBackColor = true;
            this.rbtnDESC2.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // rbtnASC2
            // 
            this.rbtnASC2.AutoSize = true;
            this.rbtnASC2.Checked = true;
            this.rbtnASC2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnASC2.Location = new System.Drawing.Point(8, 13);
            this.rbtnASC2.Name = "rbtnASC2";
            this.rbtnASC2.Size = new System.Drawing.Size(58, 20);
            this.rbtnASC2.TabIndex = 120;
            this.rbtnASC2.TabStop = true;
            this.rbtnASC2.Text = "昇順";
            this.rbtnASC2.UseVisualStyleBackColor = true;
            this.rbtnASC2.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.rbtnDESC1);
            this.groupBox3.Controls.Add(this.rbtnASC1);
            this.groupBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox3.Location = new System.Drawing.Point(261, 22);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(179, 36);
            this.groupBox3.TabIndex = 124;
            this.groupBox3.TabStop = false;
            // 
            // rbtnDESC1
            // 
            this.rbtnDESC1.AutoSize = true;
            this.rbtnDESC1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDESC1.Location = new System.Drawing.Point(85, 13);
            this.rbtnDESC1.Name = "rbtnDESC1";
            this.rbtnDESC1.Size = new System.Drawing.Size(58, 20);
            this.rbtnDESC1.TabIndex = 121;
            this.rbtnDESC1.Text = "降順";
            this.rbtnDESC1.UseVisualStyleBackColor = true;
            this.rbtnDESC1.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // rbtnASC1
            // 
            this.rbtnASC1.AutoSize = true;
            this.rbtnASC1.Checked = true;
            this.rbtnASC1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnASC1.Location = new System.Drawing.Point(8, 13);
            this.rbtnASC1.Name = "rbtnASC1";
            this.rbtnASC1.Size = new System.Drawing.Size(58, 20);
            this.rbtnASC1.TabIndex = 120;
            this.rbtnASC1.TabStop = true;
            this.rbtnASC1.Text = "昇順";
            this.rbtnASC1.UseVisualStyleBackColor = true;
            this.rbtnASC1.CheckedChanged += new System.EventHandler(this.rbtnAscDesc_CheckedChanged);
            // 
            // ELBEVEL_5310
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(632, 296);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tsMaster);
            this.Controls.Add(this.groupBox4);
            this.Name = "ELBEVEL_5310";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "所属一覧表出力";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ELBEVEL_5310_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_5310_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_5310_Load);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMaster;
        private System.Windows.Forms.ToolStripButton tsBack;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbtnB5;
        private System.Windows.Forms.RadioButton rbtnA4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbtnWide;
        private System.Windows.Forms.RadioButton rbtnHigh;
        private System.Windows.Forms.ComboBox cbxSort1;
        private System.Windows.Forms.ComboBox cbxSort2;
        private System.Windows.Forms.ComboBox cbxSort3;
        private System.Windows.Forms.ComboBox cbxSort4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbtnDESC4;
        private System.Windows.Forms.RadioButton rbtnASC4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbtnDESC3;
        private System.Windows.Forms.RadioButton rbtnASC3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnDESC2;
        private System.Windows.Forms.RadioButton rbtnASC2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnDESC1;
        private System.Windows.Forms.RadioButton rbtnASC1;
    }
}
