namespace Elbevel
{
  partial class ELBEVEL_2220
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
      this.dgvMember = new System.Windows.Forms.DataGridView();
      this.col_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_ORDER = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_SeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_BName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Seed = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tsMaster = new System.Windows.Forms.ToolStrip();
      this.tsBack = new System.Windows.Forms.ToolStripButton();
      this.tsSave = new System.Windows.Forms.ToolStripButton();
      this.tsUp = new System.Windows.Forms.ToolStripButton();
      this.tsDown = new System.Windows.Forms.ToolStripButton();
      this.btFocus = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvMember)).BeginInit();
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
      // dgvMember
      // 
      this.dgvMember.AllowUserToAddRows = false;
      this.dgvMember.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.dgvMember.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvMember.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Code,
            this.col_ORDER,
            this.col_SeqNo,
            this.col_Name,
            this.col_BName,
            this.col_Seed});
      this.dgvMember.Location = new System.Drawing.Point(80, 80);
      this.dgvMember.Name = "dgvMember";
      this.dgvMember.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.dgvMember.RowTemplate.Height = 30;
      this.dgvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvMember.Size = new System.Drawing.Size(748, 569);
      this.dgvMember.TabIndex = 1;
      this.dgvMember.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvMember_RowPostPaint);
      this.dgvMember.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMember_DataError);
      this.dgvMember.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMember_CellDoubleClick);
      // 
      // col_Code
      // 
      this.col_Code.Frozen = true;
      this.col_Code.HeaderText = "コード";
      this.col_Code.MaxInputLength = 8;
      this.col_Code.Name = "col_Code";
      this.col_Code.Visible = false;
      // 
      // col_ORDER
      // 
      dataGridViewCellStyle3.Format = "N0";
      dataGridViewCellStyle3.NullValue = null;
      this.col_ORDER.DefaultCellStyle = dataGridViewCellStyle3;
      this.col_ORDER.Frozen = true;
      this.col_ORDER.HeaderText = "順";
      this.col_ORDER.Name = "col_ORDER";
      this.col_ORDER.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.col_ORDER.Visible = false;
      this.col_ORDER.Width = 30;
      // 
      // col_Name
      // 
      this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      dataGridViewCellStyle4.NullValue = null;
      this.col_Name.DefaultCellStyle = dataGridViewCellStyle4;
      this.col_Name.HeaderText = "選手名";
      this.col_Name.ReadOnly = true;
      this.col_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.col_Name.Name = "col_Name";
      this.col_Name.Width = 105;
      // 
      // col_SeqNo
      // 
      this.col_SeqNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_SeqNo.HeaderText = "No.";
      this.col_SeqNo.Name = "col_SeqNo";
      this.col_SeqNo.ReadOnly = true;
      this.col_SeqNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // col_BName
      // 
      this.col_BName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_BName.HeaderText = "所属";
      this.col_BName.Name = "col_BName";
      this.col_BName.ReadOnly = true;
      this.col_BName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // col_Seed
      // 
      this.col_Seed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Seed.HeaderText = "シード";
      this.col_Seed.Name = "col_Seed";
      this.col_Seed.ReadOnly = true;
      this.col_Seed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // tsMaster
      // 
      this.tsMaster.BackColor = System.Drawing.Color.Transparent;
      this.tsMaster.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.tsMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBack,
            this.tsSave,
            this.tsUp,
            this.tsDown});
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
      this.tsBack.Text = "戻る";
      this.tsBack.ToolTipText = "前画面に戻ります";
      this.tsBack.Click += new System.EventHandler(this.tsBack_Click);
      // 
      // tsSave
      // 
      this.tsSave.Image = global::Elbevel.Properties.Resources.saveHS;
      this.tsSave.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsSave.Name = "tsSave";
      this.tsSave.Size = new System.Drawing.Size(74, 25);
      this.tsSave.Text = "登録";
      this.tsSave.ToolTipText = "表示順を登録します";
      this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
      // 
      // tsUp
      // 
      this.tsUp.Image = global::Elbevel.Properties.Resources.DataContainer_MoveUP;
      this.tsUp.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsUp.Name = "tsUp";
      this.tsUp.Size = new System.Drawing.Size(52, 25);
      this.tsUp.Text = "Up";
      this.tsUp.Click += new System.EventHandler(this.tsUp_Click);
      // 
      // tsDown
      // 
      this.tsDown.Image = global::Elbevel.Properties.Resources.DataContainer_MoveDown;
      this.tsDown.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
      this.tsDown.Name = "tsDown";
      this.tsDown.Size = new System.Drawing.Size(74, 25);
      this.tsDown.Text = "Down";
      this.tsDown.ToolTipText = "Down";
      this.tsDown.Click += new System.EventHandler(this.tsDown_Click);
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
      // ELBEVEL_2220
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(892, 711);
      this.Controls.Add(this.btFocus);
      this.Controls.Add(this.tsMaster);
      this.Controls.Add(this.dgvMember);
      this.Controls.Add(this.pictureBox1);
      this.Name = "ELBEVEL_2220";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "出場選手一覧";
      this.Text = "トーナメント表お助け隊 － ";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_2220_FormClosing);
      this.Load += new System.EventHandler(this.ELBEVEL_2220_Load);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.dgvMember, 0);
      this.Controls.SetChildIndex(this.tsMaster, 0);
      this.Controls.SetChildIndex(this.btFocus, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvMember)).EndInit();
      this.tsMaster.ResumeLayout(false);
      this.tsMaster.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.DataGridView dgvMember;
    private System.Windows.Forms.ToolStrip tsMaster;
    private System.Windows.Forms.ToolStripButton tsBack;
    private System.Windows.Forms.ToolStripButton tsSave;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Code;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_ORDER;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_SeqNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_BName;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Seed;
    private System.Windows.Forms.Button btFocus;
    private System.Windows.Forms.ToolStripButton tsUp;
    private System.Windows.Forms.ToolStripButton tsDown;
  }
}
