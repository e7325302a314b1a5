namespace Elbevel
{
  partial class ELBEVEL_1010
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合 true、破棄しない場合は false です。</param>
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.dgvCompe = new System.Windows.Forms.DataGridView();
      this.col_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_StDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_EdDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_LastUpdDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tsMaster = new System.Windows.Forms.ToolStrip();
      this.tsBack = new System.Windows.Forms.ToolStripButton();
      this.tsSave = new System.Windows.Forms.ToolStripButton();
      this.tsAdd = new System.Windows.Forms.ToolStripButton();
      this.tsDelete = new System.Windows.Forms.ToolStripButton();
      this.tsCompact = new System.Windows.Forms.ToolStripButton();
      this.btFocus = new System.Windows.Forms.Button();
      this.btn3010 = new System.Windows.Forms.Button();
      this.btn3210 = new System.Windows.Forms.Button();
      this.btn5010 = new System.Windows.Forms.Button();
      this.btn5110 = new System.Windows.Forms.Button();
      this.btn5210 = new System.Windows.Forms.Button();
      this.btn5310 = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvCompe)).BeginInit();
      this.tsMaster.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.BackgroundImage = global::Elbevel.Properties.Resources.sc02_fr;
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.pictureBox1.Location = new System.Drawing.Point(0, 42);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(870, 643);
      this.pictureBox1.TabIndex = 102;
      this.pictureBox1.TabStop = false;
      // 
      // dgvCompe
      // 
      this.dgvCompe.AllowUserToAddRows = false;
      this.dgvCompe.AllowUserToDeleteRows = false;
      this.dgvCompe.MultiSelect = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.dgvCompe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvCompe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvCompe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Code,
            this.col_Name,
            this.col_StDate,
            this.col_EdDate,
            this.col_Remarks,
            this.col_CreateDate,
            this.col_LastUpdDt});
      this.dgvCompe.Location = new System.Drawing.Point(80, 80);
      this.dgvCompe.Name = "dgvCompe";
      this.dgvCompe.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.dgvCompe.RowTemplate.Height = 30;
      this.dgvCompe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvCompe.Size = new System.Drawing.Size(560, 569);
      this.dgvCompe.TabIndex = 1;
      this.dgvCompe.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompe_CellValueChanged);
      this.dgvCompe.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvCompe_RowPostPaint);
      this.dgvCompe.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCompe_DataError);
      // 
      // col_Code
      // 
      this.col_Code.Frozen = true;
      this.col_Code.HeaderText = "コード";
      this.col_Code.MaxInputLength = 8;
      this.col_Code.Name = "col_Code";
      this.col_Code.Visible = false;
      // 
      // col_Name
      // 
      this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      dataGridViewCellStyle4.NullValue = null;
      this.col_Name.DefaultCellStyle = dataGridViewCellStyle4;
      this.col_Name.Frozen = true;
      this.col_Name.HeaderText = "大会名*";
      this.col_Name.MaxInputLength = 50;
      this.col_Name.Name = "col_Name";
      this.col_Name.Width = 105;
      // 
      // col_StDate
      // 
      this.col_StDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_StDate.DefaultCellStyle.Format = "yyyy/MM/dd";
      this.col_StDate.HeaderText = "開始日";
      this.col_StDate.MaxInputLength = 10;
      this.col_StDate.Name = "col_StDate";
      this.col_StDate.Width = 97;
      // 
      // col_EdDate
      // 
      this.col_EdDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_EdDate.DefaultCellStyle.Format = "yyyy/MM/dd";
      this.col_EdDate.HeaderText = "終了日";
      this.col_EdDate.MaxInputLength = 10;
      this.col_EdDate.Name = "col_EdDate";
      this.col_EdDate.Width = 97;
      // 
      // col_Remarks
      // 
      this.col_Remarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Remarks.FillWeight = 200F;
      this.col_Remarks.HeaderText = "備考";
      this.col_Remarks.MaxInputLength = 150;
      this.col_Remarks.Name = "col_Remarks";
      this.col_Remarks.Width = 65;
      // 
      // col_CreateDate
      // 
      this.col_CreateDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_CreateDate.HeaderText = "登録日";
      this.col_CreateDate.MaxInputLength = 20;
      this.col_CreateDate.Name = "col_CreateDate";
      this.col_CreateDate.ReadOnly = true;
      this.col_CreateDate.Visible = false;
      // 
      // col_LastUpdDt
      // 
      this.col_LastUpdDt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_LastUpdDt.HeaderText = "更新日";
      this.col_LastUpdDt.MaxInputLength = 20;
      this.col_LastUpdDt.Name = "col_LastUpdDt";
      this.col_LastUpdDt.ReadOnly = true;
      this.col_LastUpdDt.Visible = false;
      // 
      // tsMaster
      // 
      this.tsMaster.BackColor = System.Drawing.Color.Transparent;
      this.tsMaster.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.tsMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBack,
            this.tsSave,
            this.tsAdd,
            this.tsDelete,
            this.tsCompact});
      this.tsMaster.Location = new System.Drawing.Point(0, 0);
      this.tsMaster.Name = "tsMaster";
      this.tsMaster.Size = new System.Drawing.Size(892, 28);
      this.tsMaster.TabIndex = 102;
      // 
      // tsBack
      // 
      this.tsBack.Image = global::Elbevel.Properties.Resources.GoRtlHS;
      this.tsBack.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsBack.Name = "tsBack";
      this.tsBack.Size = new System.Drawing.Size(74, 25);
      this.tsBack.Text = "終了";
      this.tsBack.ToolTipText = "システムを終了します";
      this.tsBack.Click += new System.EventHandler(this.tsBack_Click);
      // 
      // tsSave
      // 
      this.tsSave.Image = global::Elbevel.Properties.Resources.saveHS;
      this.tsSave.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsSave.Name = "tsSave";
      this.tsSave.Size = new System.Drawing.Size(74, 25);
      this.tsSave.Text = "登録";
      this.tsSave.ToolTipText = "表示内容を登録します";
      this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
      // 
      // tsAdd
      // 
      this.tsAdd.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsAdd.Name = "tsAdd";
      this.tsAdd.Size = new System.Drawing.Size(96, 25);
      this.tsAdd.Text = "行追加";
      this.tsAdd.ToolTipText = "大会を追加します。";
      this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
      // 
      // tsCompact
      // 
      this.tsCompact.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsCompact.Name = "tsCompact";
      this.tsCompact.Size = new System.Drawing.Size(118, 25);
      this.tsCompact.Text = "DB最適化";
      this.tsCompact.ToolTipText = "データベースを最適化します。";
      this.tsCompact.Click += new System.EventHandler(this.tsCompact_Click);
      // 
      // tsDelete
      // 
      this.tsDelete.Image = global::Elbevel.Properties.Resources.DeleteHS;
      this.tsDelete.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsDelete.Name = "tsDelete";
      this.tsDelete.Size = new System.Drawing.Size(96, 25);
      this.tsDelete.Text = "行削除";
      this.tsDelete.ToolTipText = "選択している行を削除します。";
      this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
      // 
      // btn3010
      // 
      this.btn3010.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn3010.Location = new System.Drawing.Point(660, 80);
      this.btn3010.Name = "btn3010";
      this.btn3010.Size = new System.Drawing.Size(200, 40);
      this.btn3010.TabIndex = 10;
      this.btn3010.Text = "所属登録";
      this.btn3010.UseVisualStyleBackColor = true;
      this.btn3010.Click += new System.EventHandler(this.btn3010_Click);
      // 
      // btn3210
      // 
      this.btn3210.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn3210.Location = new System.Drawing.Point(660, 140);
      this.btn3210.Name = "btn3210";
      this.btn3210.Size = new System.Drawing.Size(200, 40);
      this.btn3210.TabIndex = 11;
      this.btn3210.Text = "Ｅｘｃｅｌ読込";
      this.btn3210.UseVisualStyleBackColor = true;
      this.btn3210.Click += new System.EventHandler(this.btn3210_Click);
      // 
      // btn5010
      // 
      this.btn5010.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn5010.Location = new System.Drawing.Point(660, 200);
      this.btn5010.Name = "btn5010";
      this.btn5010.Size = new System.Drawing.Size(200, 40);
      this.btn5010.TabIndex = 12;
      this.btn5010.Text = "トーナメント表出力";
      this.btn5010.UseVisualStyleBackColor = true;
      this.btn5010.Click += new System.EventHandler(this.btn5010_Click);
      // 
      // btn5110
      // 
      this.btn5110.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn5110.Location = new System.Drawing.Point(660, 260);
      this.btn5110.Name = "btn5110";
      this.btn5110.Size = new System.Drawing.Size(200, 40);
      this.btn5110.TabIndex = 13;
      this.btn5110.Text = "選手名簿出力";
      this.btn5110.UseVisualStyleBackColor = true;
      this.btn5110.Click += new System.EventHandler(this.btn5110_Click);
      // 
      // btn5210
      // 
      this.btn5210.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn5210.Location = new System.Drawing.Point(660, 320);
      this.btn5210.Name = "btn5210";
      this.btn5210.Size = new System.Drawing.Size(200, 40);
      this.btn5210.TabIndex = 14;
      this.btn5210.Text = "所属団体別名札出力";
      this.btn5210.UseVisualStyleBackColor = true;
      this.btn5210.Click += new System.EventHandler(this.btn5210_Click);
      // 
      // btn5310
      // 
      this.btn5310.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btn5310.Location = new System.Drawing.Point(660, 380);
      this.btn5310.Name = "btn5310";
      this.btn5310.Size = new System.Drawing.Size(200, 40);
      this.btn5310.TabIndex = 15;
      this.btn5310.Text = "所属一覧表出力";
      this.btn5310.UseVisualStyleBackColor = true;
      this.btn5310.Click += new System.EventHandler(this.btn5310_Click);
      // 
      // btFocus
      // 
      this.btFocus.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btFocus.ForeColor = System.Drawing.Color.Red;
      this.btFocus.Location = new System.Drawing.Point(40, 65);
      this.btFocus.Name = "btFocus";
      this.btFocus.Size = new System.Drawing.Size(16, 18);
      this.btFocus.TabIndex = 104;
      this.btFocus.Text = "★";
      this.btFocus.UseVisualStyleBackColor = true;
      this.btFocus.Visible = false;
      // 
      // ELBEVEL_1010
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(892, 711);
      this.Controls.Add(this.btFocus);
      this.Controls.Add(this.btn3010);
      this.Controls.Add(this.btn3210);
      this.Controls.Add(this.btn5010);
      this.Controls.Add(this.btn5110);
      this.Controls.Add(this.btn5210);
      this.Controls.Add(this.btn5310);
      this.Controls.Add(this.tsMaster);
      this.Controls.Add(this.dgvCompe);
      this.Controls.Add(this.pictureBox1);
      this.Name = "ELBEVEL_1010";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "メニュー";
      this.Text = "トーナメント表お助け隊 － ";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_1010_FormClosing);
      this.Load += new System.EventHandler(this.ELBEVEL_1010_Load);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.dgvCompe, 0);
      this.Controls.SetChildIndex(this.tsMaster, 0);
      this.Controls.SetChildIndex(this.btFocus, 0);
      this.Controls.SetChildIndex(this.btn3010, 0);
      this.Controls.SetChildIndex(this.btn3210, 0);
      this.Controls.SetChildIndex(this.btn5010, 0);
      this.Controls.SetChildIndex(this.btn5110, 0);
      this.Controls.SetChildIndex(this.btn5210, 0);
      this.Controls.SetChildIndex(this.btn5310, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvCompe)).EndInit();
      this.tsMaster.ResumeLayout(false);
      this.tsMaster.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.DataGridView dgvCompe;
    private System.Windows.Forms.ToolStrip tsMaster;
    private System.Windows.Forms.ToolStripButton tsBack;
    private System.Windows.Forms.ToolStripButton tsSave;
    private System.Windows.Forms.ToolStripButton tsAdd;
    private System.Windows.Forms.ToolStripButton tsDelete;
    private System.Windows.Forms.ToolStripButton tsCompact;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Code;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_StDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_EdDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Remarks;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_CreateDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_LastUpdDt;
    private System.Windows.Forms.Button btFocus;
    private System.Windows.Forms.Button btn3010;
    private System.Windows.Forms.Button btn3210;
    private System.Windows.Forms.Button btn5010;
    private System.Windows.Forms.Button btn5110;
    private System.Windows.Forms.Button btn5210;
    private System.Windows.Forms.Button btn5310;
  }
}
