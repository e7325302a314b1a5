namespace Elbevel
{
  partial class ELBEVEL_3110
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
      this.col_Kana = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_BirthYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Age = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Post = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Address2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_TEL = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_LastUpdDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tsMaster = new System.Windows.Forms.ToolStrip();
      this.tsBack = new System.Windows.Forms.ToolStripButton();
      this.tsSave = new System.Windows.Forms.ToolStripButton();
      this.tsDelete = new System.Windows.Forms.ToolStripButton();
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
            this.col_Name,
            this.col_Kana,
            this.col_BirthYY,
            this.col_Age,
            this.col_Sex,
            this.col_Post,
            this.col_Address1,
            this.col_Address2,
            this.col_TEL,
            this.col_Mobile,
            this.col_Remarks,
            this.col_CreateDate,
            this.col_LastUpdDt});
      this.dgvMember.Location = new System.Drawing.Point(80, 80);
      this.dgvMember.Name = "dgvMember";
      this.dgvMember.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.dgvMember.RowTemplate.Height = 30;
      this.dgvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvMember.Size = new System.Drawing.Size(748, 569);
      this.dgvMember.TabIndex = 1;
      this.dgvMember.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvMember_RowsAdded);
      this.dgvMember.Sorted += new System.EventHandler(this.dgvMember_Sorted);
      this.dgvMember.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMember_CellValueChanged);
      this.dgvMember.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvMember_RowPostPaint);
      this.dgvMember.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMember_DataError);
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
      this.col_Name.Frozen = true;
      this.col_Name.HeaderText = "選手名*";
      this.col_Name.MaxInputLength = 20;
      this.col_Name.Name = "col_Name";
      this.col_Name.Width = 105;
      // 
      // col_Kana
      // 
      this.col_Kana.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Kana.HeaderText = "かな";
      this.col_Kana.MaxInputLength = 20;
      this.col_Kana.Name = "col_Kana";
      this.col_Kana.Width = 63;
      // 
      // col_BirthYY
      // 
      this.col_BirthYY.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_BirthYY.HeaderText = "生年";
      this.col_BirthYY.MaxInputLength = 4;
      this.col_BirthYY.Name = "col_BirthYY";
      this.col_BirthYY.Width = 65;
      // 
      // col_Age
      // 
      this.col_Age.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Age.HeaderText = "年齢";
      this.col_Age.MaxInputLength = 3;
      this.col_Age.Name = "col_Age";
      this.col_Age.ReadOnly = true;
      this.col_Age.Width = 65;
      // 
      // col_Sex
      // 
      this.col_Sex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Sex.HeaderText = "性別";
      this.col_Sex.MaxInputLength = 2;
      this.col_Sex.Name = "col_Sex";
      this.col_Sex.Width = 65;
      // 
      // col_Post
      // 
      this.col_Post.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Post.HeaderText = "郵便番号";
      this.col_Post.MaxInputLength = 8;
      this.col_Post.Name = "col_Post";
      this.col_Post.Width = 97;
      // 
      // col_Address1
      // 
      this.col_Address1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Address1.HeaderText = "住所1";
      this.col_Address1.MaxInputLength = 50;
      this.col_Address1.Name = "col_Address1";
      this.col_Address1.Width = 73;
      // 
      // col_Address2
      // 
      this.col_Address2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Address2.HeaderText = "住所2";
      this.col_Address2.MaxInputLength = 50;
      this.col_Address2.Name = "col_Address2";
      this.col_Address2.Width = 73;
      // 
      // col_TEL
      // 
      this.col_TEL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      dataGridViewCellStyle5.NullValue = null;
      this.col_TEL.DefaultCellStyle = dataGridViewCellStyle5;
      this.col_TEL.HeaderText = "TEL";
      this.col_TEL.MaxInputLength = 15;
      this.col_TEL.Name = "col_TEL";
      this.col_TEL.Width = 60;
      // 
      // col_Mobile
      // 
      this.col_Mobile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_Mobile.HeaderText = "携帯";
      this.col_Mobile.MaxInputLength = 15;
      this.col_Mobile.Name = "col_Mobile";
      this.col_Mobile.Width = 65;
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
            this.tsDelete,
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
      this.tsSave.ToolTipText = "表示内容を登録します";
      this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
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
      // ELBEVEL_3110
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(892, 711);
      this.Controls.Add(this.btFocus);
      this.Controls.Add(this.tsMaster);
      this.Controls.Add(this.dgvMember);
      this.Controls.Add(this.pictureBox1);
      this.Name = "ELBEVEL_3110";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "所属選手登録";
      this.Text = "トーナメント表お助け隊 － ";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_3110_FormClosing);
      this.Load += new System.EventHandler(this.ELBEVEL_3110_Load);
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
    private System.Windows.Forms.ToolStripButton tsDelete;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Code;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_ORDER;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Kana;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_BirthYY;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Age;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Sex;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Post;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Address1;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Address2;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_TEL;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Mobile;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_Remarks;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_CreateDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn col_LastUpdDt;
    private System.Windows.Forms.Button btFocus;
    private System.Windows.Forms.ToolStripButton tsUp;
    private System.Windows.Forms.ToolStripButton tsDown;
  }
}
