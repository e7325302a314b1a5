namespace Elbevel
{
    partial class ELBEVEL_5010
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELBEVEL_5010));
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAllUnSelect = new System.Windows.Forms.Button();
            this.btnAllSelectSet = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cbxSeed = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnAgeOld = new System.Windows.Forms.RadioButton();
            this.rbtnAgeYoung = new System.Windows.Forms.RadioButton();
            this.rbtnAuto = new System.Windows.Forms.RadioButton();
            this.btnReSort = new System.Windows.Forms.Button();
            this.dgvGame = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtnLandscape = new System.Windows.Forms.RadioButton();
            this.rbtnPortraitMirrorNo = new System.Windows.Forms.RadioButton();
            this.rbtnPortraitMirror = new System.Windows.Forms.RadioButton();
            this.rbtnPortrait = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnB5 = new System.Windows.Forms.RadioButton();
            this.rbtnA4 = new System.Windows.Forms.RadioButton();
            this.col_GameCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_GameName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DETAIL = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tsMaster.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGame)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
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
            this.tsMaster.Size = new System.Drawing.Size(1016, 28);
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
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.dgvGame);
            this.groupBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(4, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(523, 632);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出力する試合選択";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnAllUnSelect);
            this.groupBox3.Controls.Add(this.btnAllSelectSet);
            this.groupBox3.Location = new System.Drawing.Point(376, 22);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(136, 137);
            this.groupBox3.TabIndex = 117;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "選択";
            // 
            // btnAllUnSelect
            // 
            this.btnAllUnSelect.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllUnSelect.Location = new System.Drawing.Point(16, 77);
            this.btnAllUnSelect.Name = "btnAllUnSelect";
            this.btnAllUnSelect.Size = new System.Drawing.Size(105, 36);
            this.btnAllUnSelect.TabIndex = 110;
            this.btnAllUnSelect.Text = "全出力解除";
            this.btnAllUnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAllUnSelect.UseVisualStyleBackColor = true;
            this.btnAllUnSelect.Click += new System.EventHandler(this.btnAllUnSelect_Click);
            // 
            // btnAllSelectSet
            // 
            this.btnAllSelectSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllSelectSet.Location = new System.Drawing.Point(16, 22);
            this.btnAllSelectSet.Name = "btnAllSelectSet";
            this.btnAllSelectSet.Size = new System.Drawing.Size(105, 36);
            this.btnAllSelectSet.TabIndex = 109;
            this.btnAllSelectSet.Text = "全試合選択";
            this.btnAllSelectSet.UseVisualStyleBackColor = true;
            this.btnAllSelectSet.Click += new System.EventHandler(this.btnAllSelectSet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.cbxSeed);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbtnAgeOld);
            this.groupBox1.Controls.Add(this.rbtnAgeYoung);
            this.groupBox1.Controls.Add(this.rbtnAuto);
            this.groupBox1.Controls.Add(this.btnReSort);
            this.groupBox1.Location = new System.Drawing.Point(374, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 444);
            this.groupBox1.TabIndex = 116;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "並び替え";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(15, 232);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(123, 20);
            this.checkBox2.TabIndex = 121;
            this.checkBox2.Text = "一回戦別所属";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // cbxSeed
            // 
            this.cbxSeed.AutoSize = true;
            this.cbxSeed.Checked = true;
            this.cbxSeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSeed.Location = new System.Drawing.Point(16, 196);
            this.cbxSeed.Name = "cbxSeed";
            this.cbxSeed.Size = new System.Drawing.Size(107, 20);
            this.cbxSeed.TabIndex = 104;
            this.cbxSeed.Text = "シード考慮";
            this.cbxSeed.UseVisualStyleBackColor = true;
            this.cbxSeed.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 270);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 60);
            this.label1.TabIndex = 120;
            this.label1.Text = "手動での並替えは\r\n各試合の「見る」\r\nをクリックして\r\n下さい";
            // 
            // rbtnAgeOld
            // 
            this.rbtnAgeOld.AutoSize = true;
            this.rbtnAgeOld.Location = new System.Drawing.Point(16, 150);
            this.rbtnAgeOld.Name = "rbtnAgeOld";
            this.rbtnAgeOld.Size = new System.Drawing.Size(90, 20);
            this.rbtnAgeOld.TabIndex = 119;
            this.rbtnAgeOld.Text = "年齢降順";
            this.rbtnAgeOld.UseVisualStyleBackColor = true;
            // 
            // rbtnAgeYoung
            // 
            this.rbtnAgeYoung.AutoSize = true;
            this.rbtnAgeYoung.Location = new System.Drawing.Point(16, 108);
            this.rbtnAgeYoung.Name = "rbtnAgeYoung";
            this.rbtnAgeYoung.Size = new System.Drawing.Size(90, 20);
            this.rbtnAgeYoung.TabIndex = 118;
            this.rbtnAgeYoung.Text = "年齢昇順";
            this.rbtnAgeYoung.UseVisualStyleBackColor = true;
            // 
            // rbtnAuto
            // 
            this.rbtnAuto.AutoSize = true;
            this.rbtnAuto.Checked = true;
            this.rbtnAuto.Location = new System.Drawing.Point(18, 73);
            this.rbtnAuto.Name = "rbtnAuto";
            this.rbtnAuto.Size = new System.Drawing.Size(58, 20);
            this.rbtnAuto.TabIndex = 117;
            this.rbtnAuto.TabStop = true;
            this.rbtnAuto.Text = "自動";
            this.rbtnAuto.UseVisualStyleBackColor = true;
            // 
            // btnReSort
            // 
            this.btnReSort.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReSort.Location = new System.Drawing.Point(18, 22);
            this.btnReSort.Name = "btnReSort";
            this.btnReSort.Size = new System.Drawing.Size(105, 36);
            this.btnReSort.TabIndex = 116;
            this.btnReSort.Text = "並び替える";
            this.btnReSort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReSort.UseVisualStyleBackColor = true;
            this.btnReSort.Click += new System.EventHandler(this.btnReSort_Click);
            // 
            // dgvGame
            // 
            this.dgvGame.AllowUserToAddRows = false;
            this.dgvGame.AllowUserToDeleteRows = false;
            this.dgvGame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_GameCode,
            this.col_Select,
            this.col_GameName,
            this.col_DETAIL});
            this.dgvGame.Location = new System.Drawing.Point(8, 22);
            this.dgvGame.Name = "dgvGame";
            this.dgvGame.RowTemplate.Height = 30;
            this.dgvGame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGame.Size = new System.Drawing.Size(360, 604);
            this.dgvGame.TabIndex = 2;
            this.dgvGame.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvGame_RowPostPaint);
            this.dgvGame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGame_CellContentClick);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.rbtnLandscape);
            this.groupBox4.Controls.Add(this.rbtnPortraitMirrorNo);
            this.groupBox4.Controls.Add(this.rbtnPortraitMirror);
            this.groupBox4.Controls.Add(this.rbtnPortrait);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(551, 40);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(453, 496);
            this.groupBox4.TabIndex = 103;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "トーナメント表出力パターン";
            // 
            // rbtnLandscape
            // 
            this.rbtnLandscape.AutoSize = true;
            this.rbtnLandscape.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnLandscape.Location = new System.Drawing.Point(28, 154);
            this.rbtnLandscape.Name = "rbtnLandscape";
            this.rbtnLandscape.Size = new System.Drawing.Size(58, 20);
            this.rbtnLandscape.TabIndex = 123;
            this.rbtnLandscape.Text = "横長";
            this.rbtnLandscape.UseVisualStyleBackColor = true;
            // 
            // rbtnPortraitMirrorNo
            // 
            this.rbtnPortraitMirrorNo.AutoSize = true;
            this.rbtnPortraitMirrorNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPortraitMirrorNo.Location = new System.Drawing.Point(26, 114);
            this.rbtnPortraitMirrorNo.Name = "rbtnPortraitMirrorNo";
            this.rbtnPortraitMirrorNo.Size = new System.Drawing.Size(234, 20);
            this.rbtnPortraitMirrorNo.TabIndex = 122;
            this.rbtnPortraitMirrorNo.Text = "縦長向い合せ、No上から下へ";
            this.rbtnPortraitMirrorNo.UseVisualStyleBackColor = true;
            // 
            // rbtnPortraitMirror
            // 
            this.rbtnPortraitMirror.AutoSize = true;
            this.rbtnPortraitMirror.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPortraitMirror.Location = new System.Drawing.Point(26, 74);
            this.rbtnPortraitMirror.Name = "rbtnPortraitMirror";
            this.rbtnPortraitMirror.Size = new System.Drawing.Size(122, 20);
            this.rbtnPortraitMirror.TabIndex = 121;
            this.rbtnPortraitMirror.Text = "縦長向い合せ";
            this.rbtnPortraitMirror.UseVisualStyleBackColor = true;
            // 
            // rbtnPortrait
            // 
            this.rbtnPortrait.AutoSize = true;
            this.rbtnPortrait.Checked = true;
            this.rbtnPortrait.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPortrait.Location = new System.Drawing.Point(28, 34);
            this.rbtnPortrait.Name = "rbtnPortrait";
            this.rbtnPortrait.Size = new System.Drawing.Size(138, 20);
            this.rbtnPortrait.TabIndex = 120;
            this.rbtnPortrait.TabStop = true;
            this.rbtnPortrait.Text = "縦長右向きのみ";
            this.rbtnPortrait.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.rbtnB5);
            this.groupBox5.Controls.Add(this.rbtnA4);
            this.groupBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox5.Location = new System.Drawing.Point(551, 554);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(453, 118);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "用紙サイズ";
            // 
            // rbtnB5
            // 
            this.rbtnB5.AutoSize = true;
            this.rbtnB5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnB5.Location = new System.Drawing.Point(26, 74);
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
            this.rbtnA4.Location = new System.Drawing.Point(28, 34);
            this.rbtnA4.Name = "rbtnA4";
            this.rbtnA4.Size = new System.Drawing.Size(58, 20);
            this.rbtnA4.TabIndex = 120;
            this.rbtnA4.TabStop = true;
            this.rbtnA4.Text = "Ａ４";
            this.rbtnA4.UseVisualStyleBackColor = true;
            // 
            // col_GameCode
            // 
            this.col_GameCode.HeaderText = "コード";
            this.col_GameCode.Name = "col_GameCode";
            this.col_GameCode.Visible = false;
            // 
            // col_Select
            // 
            this.col_Select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_Select.FalseValue = "false";
            this.col_Select.HeaderText = "出力";
            this.col_Select.IndeterminateValue = "null";
            this.col_Select.Name = "col_Select";
            this.col_Select.ToolTipText = "チェックすると、出力や並び替えの対象となります。";
            this.col_Select.TrueValue = "true";
            this.col_Select.Width = 46;
            // 
            // col_GameName
            // 
            this.col_GameName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_GameName.HeaderText = "試合名";
            this.col_GameName.Name = "col_GameName";
            this.col_GameName.ReadOnly = true;
            this.col_GameName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_GameName.Width = 62;
            // 
            // col_DETAIL
            // 
            this.col_DETAIL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_DETAIL.HeaderText = "詳　細";
            this.col_DETAIL.Name = "col_DETAIL";
            this.col_DETAIL.Width = 62;
            // 
            // ELBEVEL_5010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1016, 711);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tsMaster);
            this.Name = "ELBEVEL_5010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "トーナメント表出力";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ELBEVEL_5010_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_5010_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_5010_Load);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGame)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMaster;
        private System.Windows.Forms.ToolStripButton tsBack;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvGame;
        private System.Windows.Forms.Button btnAllUnSelect;
        private System.Windows.Forms.Button btnAllSelectSet;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnAgeOld;
        private System.Windows.Forms.RadioButton rbtnAgeYoung;
        private System.Windows.Forms.RadioButton rbtnAuto;
        private System.Windows.Forms.Button btnReSort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbtnLandscape;
        private System.Windows.Forms.RadioButton rbtnPortraitMirrorNo;
        private System.Windows.Forms.RadioButton rbtnPortraitMirror;
        private System.Windows.Forms.RadioButton rbtnPortrait;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox cbxSeed;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbtnB5;
        private System.Windows.Forms.RadioButton rbtnA4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GameCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GameName;
        private System.Windows.Forms.DataGridViewButtonColumn col_DETAIL;
    }
}
