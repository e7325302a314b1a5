using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elbevel
{
    partial class ELBEVEL_5210
    {
        ///// <summary>
        ///// 必要なデザイナ変数です。
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// 使用中のリソースをすべてクリーンアップします。
        ///// </summary>
        ///// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        ///// <summary>
        ///// デザイナ サポートに必要なメソッドです。
        ///// このメソッドの内容をコード エディタで変更しないでください。
        ///// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELBEVEL_5210));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbTekio = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnB5 = new System.Windows.Forms.RadioButton();
            this.rbtnA4 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAllUnSelect = new System.Windows.Forms.Button();
            this.btnAllSelectSet = new System.Windows.Forms.Button();
            this.dgvBilong = new System.Windows.Forms.DataGridView();
            this.col_BilongCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_BilongName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ORDER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsMaster.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBilong)).BeginInit();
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
            this.tsMaster.Size = new System.Drawing.Size(683, 28);
            this.tsMaster.TabIndex = 102;
            // 
            // tsBack
            // 
            this.tsBack.Image = ((System.Drawing.Image)(resources.GetObject("tsBack.Image")));
            this.tsBack.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 96, 128);
            this.tsBack.Name = "tsBack";
            this.tsBack.Size = new System.Drawing.Size(74, 25);
            this.tsBack.Text = "戻る";
            this.tsBack.ToolTipText = "前画面に戻ります";
            this.tsBack.Click += new System.EventHandler(this.tsBack_Click);
            // 
            // tsSave
            // 
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 96, 128);
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(184, 25);
            this.tsSave.Text = "Ｅｘｃｅｌ出力";
            this.tsSave.ToolTipText = "選手出場試合を登録します";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.dgvBilong);
            this.groupBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(4, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(674, 632);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出力する所属選択";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cmbTekio);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox1.Location = new System.Drawing.Point(498, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(169, 67);
            this.groupBox1.TabIndex = 118;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "摘要";
            // 
            // cmbTekio
            // 
            this.cmbTekio.FormattingEnabled = true;
            this.cmbTekio.Items.AddRange(new object[] {
            "お弁当引き換え券",
            "記念品引き換え券"});
            this.cmbTekio.Location = new System.Drawing.Point(6, 22);
            this.cmbTekio.Name = "cmbTekio";
            this.cmbTekio.Size = new System.Drawing.Size(157, 24);
            this.cmbTekio.TabIndex = 123;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.rbtnB5);
            this.groupBox5.Controls.Add(this.rbtnA4);
            this.groupBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox5.Location = new System.Drawing.Point(498, 261);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(169, 118);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "用紙サイズ";
            this.groupBox5.Visible = false;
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnAllUnSelect);
            this.groupBox3.Controls.Add(this.btnAllSelectSet);
            this.groupBox3.Location = new System.Drawing.Point(498, 22);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(169, 137);
            this.groupBox3.TabIndex = 117;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "選択";
            // 
            // btnAllUnSelect
            // 
            this.btnAllUnSelect.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllUnSelect.Location = new System.Drawing.Point(16, 77);
            this.btnAllUnSelect.Name = "btnAllUnSelect";
            this.btnAllUnSelect.Size = new System.Drawing.Size(133, 36);
            this.btnAllUnSelect.TabIndex = 110;
            this.btnAllUnSelect.Text = "全選択解除";
            this.btnAllUnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAllUnSelect.UseVisualStyleBackColor = true;
            this.btnAllUnSelect.Click += new System.EventHandler(this.btnAllUnSelect_Click);
            // 
            // btnAllSelectSet
            // 
            this.btnAllSelectSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllSelectSet.Location = new System.Drawing.Point(16, 22);
            this.btnAllSelectSet.Name = "btnAllSelectSet";
            this.btnAllSelectSet.Size = new System.Drawing.Size(133, 36);
            this.btnAllSelectSet.TabIndex = 109;
            this.btnAllSelectSet.Text = "全所属選択";
            this.btnAllSelectSet.UseVisualStyleBackColor = true;
            this.btnAllSelectSet.Click += new System.EventHandler(this.btnAllSelectSet_Click);
            // 
            // dgvBilong
            // 
            this.dgvBilong.AllowUserToAddRows = false;
            this.dgvBilong.AllowUserToDeleteRows = false;
            this.dgvBilong.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBilong.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_BilongCode,
            this.col_Select,
            this.col_BilongName,
            this.col_Count,
            this.col_FullName,
            this.col_ORDER});
            this.dgvBilong.Location = new System.Drawing.Point(8, 22);
            this.dgvBilong.Name = "dgvBilong";
            this.dgvBilong.RowTemplate.Height = 30;
            this.dgvBilong.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBilong.Size = new System.Drawing.Size(484, 604);
            this.dgvBilong.TabIndex = 2;
            this.dgvBilong.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBilong_RowPostPaint);
            // 
            // col_BilongCode
            // 
            this.col_BilongCode.HeaderText = "コード";
            this.col_BilongCode.Name = "col_BilongCode";
            this.col_BilongCode.Visible = false;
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
            this.col_Select.Width = 42;
            // 
            // col_BilongName
            // 
            this.col_BilongName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_BilongName.HeaderText = "所属名";
            this.col_BilongName.Name = "col_BilongName";
            this.col_BilongName.ReadOnly = true;
            this.col_BilongName.Width = 75;
            // 
            // col_Count
            // 
            this.col_Count.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_Count.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_Count.HeaderText = "所属人数";
            this.col_Count.Name = "col_Count";
            this.col_Count.Width = 75;
            // 
            // col_FullName
            // 
            this.col_FullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.col_FullName.HeaderText = "所属正式名称";
            this.col_FullName.Name = "col_FullName";
            this.col_FullName.Width = 89;
            // 
            // col_ORDER
            // 
            this.col_ORDER.HeaderText = "順";
            this.col_ORDER.Name = "col_ORDER";
            this.col_ORDER.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.col_ORDER.Visible = false;
            // 
            // ELBEVEL_5210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(683, 711);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tsMaster);
            this.Name = "ELBEVEL_5210";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "所属団体別名札出力";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ELBEVEL_5210_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_5210_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_5210_Load);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBilong)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip tsMaster;
        private ToolStripButton tsBack;
        private ToolStripButton tsSave;
        private GroupBox groupBox2;
        private DataGridView dgvBilong;
        private Button btnAllUnSelect;
        private Button btnAllSelectSet;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private RadioButton rbtnB5;
        private RadioButton rbtnA4;
        private DataGridViewTextBoxColumn col_BilongCode;
        private DataGridViewCheckBoxColumn col_Select;
        private DataGridViewTextBoxColumn col_BilongName;
        private DataGridViewTextBoxColumn col_Count;
        private DataGridViewTextBoxColumn col_FullName;
        private DataGridViewTextBoxColumn col_ORDER;
        private GroupBox groupBox1;
        private ComboBox cmbTekio;
    }
}
