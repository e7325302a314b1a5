using System;

namespace Elbevel
{
    public partial class ELBEVEL_3220 : ElbevelBaseForm.BaseForm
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tcSheet = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.col_SheetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DataName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_FldNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsMaster.SuspendLayout();
            this.tcSheet.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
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
            this.tsMaster.Size = new System.Drawing.Size(567, 28);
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
            // tcSheet
            // 
            this.tcSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSheet.Controls.Add(this.tabPage1);
            this.tcSheet.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tcSheet.Location = new System.Drawing.Point(9, 79);
            this.tcSheet.Multiline = true;
            this.tcSheet.Name = "tcSheet";
            this.tcSheet.SelectedIndex = 0;
            this.tcSheet.Size = new System.Drawing.Size(546, 600);
            this.tcSheet.TabIndex = 107;
            this.tcSheet.SelectedIndexChanged += new System.EventHandler(this.tcSheet_TabIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvData);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(538, 571);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_SheetName,
            this.col_Title,
            this.col_DataName,
            this.col_FldNo});
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 21;
            this.dgvData.Size = new System.Drawing.Size(538, 571);
            this.dgvData.TabIndex = 0;
            this.dgvData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvTeam_RowPostPaint);
            this.dgvData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvData_DataError);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("ＭＳ 明朝", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(6, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(484, 32);
            this.label1.TabIndex = 108;
            this.label1.Text = "各シートの項目名が該当する連携項目名を選択してください。\r\n該当しない項目は「なし」を選択してください。";
            // 
            // col_SheetName
            // 
            this.col_SheetName.Frozen = true;
            this.col_SheetName.HeaderText = "シート名";
            this.col_SheetName.Name = "col_SheetName";
            this.col_SheetName.ReadOnly = true;
            this.col_SheetName.Visible = false;
            this.col_SheetName.Width = 97;
            // 
            // col_Title
            // 
            this.col_Title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.col_Title.Frozen = true;
            this.col_Title.HeaderText = "項目名";
            this.col_Title.Name = "col_Title";
            this.col_Title.ReadOnly = true;
            this.col_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Title.Width = 62;
            // 
            // col_DataName
            // 
            this.col_DataName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_DataName.HeaderText = "連携項目名";
            this.col_DataName.Name = "col_DataName";
            this.col_DataName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_DataName.Width = 94;
            // 
            // col_FldNo
            // 
            this.col_FldNo.HeaderText = "項目NO";
            this.col_FldNo.Name = "col_FldNo";
            this.col_FldNo.ReadOnly = true;
            this.col_FldNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_FldNo.Visible = false;
            this.col_FldNo.Width = 81;
            // 
            // ELBEVEL_3220
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(567, 711);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tcSheet);
            this.Controls.Add(this.tsMaster);
            this.Name = "ELBEVEL_3220";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Excel項目連携設定";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_3210_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_3220_Load);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.tcSheet, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.tcSheet.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMaster;
        private System.Windows.Forms.ToolStripButton tsBack;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.TabControl tcSheet;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SheetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Title;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_DataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FldNo;



    }
}
