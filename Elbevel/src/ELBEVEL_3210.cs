/*
 * Loads an Excel workbook that the user picks and shows each sheet that holds data as its own tab
 * with a grid. On save it stores every tab's column names as work mapping rows and opens
 * ELBEVEL_3220. It then writes games, teams, players and entries, in that order, into the database
 * tables using each sheet's column mappings. Choosing a file starts timer1, whose single tick runs
 * DataRead, which calls TabAdd once per sheet; GetSheetName derives the grid name that every later
 * step uses to find a tab's grid. The steps share three fields: MaxCode is reseeded by each write
 * step, ReadDataCnt sets the progress range, and WriteFlg decides whether closing asks for
 * confirmation. The data-access objects exist only after the Load handler has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using ElbevelBaseForm;
using DataAccess;
using Utility;

namespace Elbevel
{
    public partial class ELBEVEL_3210: BaseForm
    {
        #region メンバ変数定義

        /// <summary>
        /// Game master access, created in the Load handler; GameDataWrite reads the maximum code
        /// and the tournament's game list through it and registers the merged table.
        /// </summary>
        private MGame pdbMGame;
        /// <summary>
        /// Team master access; BilongDataWrite registers through it, and MemberDataWrite reads it
        /// again to turn a team name into a B_CODE.
        /// </summary>
        private MBilong pdbMBilong;
        /// <summary>
        /// Player master access, used only by MemberDataWrite, which writes each added or matched
        /// row immediately.
        /// </summary>
        private MMember pdbMMember;
        /// <summary>
        /// Entry table access for the current tournament, used only by GameMemberDataWrite.
        /// </summary>
        private TCompe pdbTCompe;
        /// <summary>
        /// Mapping lookup shared by all four write steps; for a sheet name and a division it
        /// returns rows that pair a sheet column (NAME) with a table column (FieldName).
        /// </summary>
        private TReration pdbTReration;
        /// <summary>
        /// Work mapping table that WorkFileWrite fills with every tab's column names before the
        /// mapping dialog opens.
        /// </summary>
        private WReration pdbWReration;

        #endregion

        #region 画面更新有無チェック
        /// <summary>
        /// 更新状態チェック用フラグ
        ///　　更新状態==>「True」：更新された状態、「False」：更新されていない状態
        /// </summary>
        private bool WriteFlg;
        #endregion

        #region 最大コード
        /// <summary>
        /// 最大コード保存用
        /// </summary>
        private long MaxCode;
        #endregion

        #region 読み込みデータ件数
        /// <summary>
        /// 読み込みデータ件数の保持
        /// </summary>
        private int ReadDataCnt;
        #endregion

        #region Dispose
        /// <summary>
        /// リソースのクリーンアップ処理
        /// </summary>
        /// <param name="disposing">リソースの破棄：True</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it releases the timer along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including any tabs and grids that TabAdd
            // added at run time.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面イベント初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.btFocus = new System.Windows.Forms.Button();
            this.btFileNameSet = new System.Windows.Forms.Button();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tcSheet = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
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
            this.tsSave,
            this.tsDelete});
            this.tsMaster.Location = new System.Drawing.Point(0, 0);
            this.tsMaster.Name = "tsMaster";
            this.tsMaster.Size = new System.Drawing.Size(1016, 28);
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
            this.tsSave.Visible = false;
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.Image = global::Elbevel.Properties.Resources.DeleteHS;
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(107, 25);
            this.tsDelete.Text = "Tab削除";
            this.tsDelete.ToolTipText = "選択しているTabを削除します。";
            this.tsDelete.Visible = false;
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // btFocus
            // 
            this.btFocus.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btFocus.ForeColor = System.Drawing.Color.Red;
            this.btFocus.Location = new System.Drawing.Point(10, 31);
            this.btFocus.Name = "btFocus";
            this.btFocus.Size = new System.Drawing.Size(16, 18);
            this.btFocus.TabIndex = 104;
            this.btFocus.Text = "★";
            this.btFocus.UseVisualStyleBackColor = true;
            this.btFocus.Visible = false;
            // 
            // btFileNameSet
            // 
            this.btFileNameSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btFileNameSet.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btFileNameSet.ForeColor = System.Drawing.Color.Blue;
            this.btFileNameSet.Location = new System.Drawing.Point(870, 31);
            this.btFileNameSet.Name = "btFileNameSet";
            this.btFileNameSet.Size = new System.Drawing.Size(97, 41);
            this.btFileNameSet.TabIndex = 1;
            this.btFileNameSet.Text = "開く ▼";
            this.btFileNameSet.UseVisualStyleBackColor = false;
            this.btFileNameSet.Click += new System.EventHandler(this.btFileNameSet_Click);
            // 
            // tbFileName
            // 
            this.tbFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbFileName.Location = new System.Drawing.Point(136, 44);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(730, 23);
            this.tbFileName.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(4, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 106;
            this.label1.Text = "Excelファイル名";
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tcSheet
            // 
            this.tcSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSheet.Controls.Add(this.tabPage1);
            this.tcSheet.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tcSheet.Location = new System.Drawing.Point(10, 73);
            this.tcSheet.Name = "tcSheet";
            this.tcSheet.SelectedIndex = 0;
            this.tcSheet.Size = new System.Drawing.Size(997, 601);
            this.tcSheet.TabIndex = 107;
            this.tcSheet.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvData);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(989, 572);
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
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvData.RowTemplate.Height = 21;
            this.dgvData.Size = new System.Drawing.Size(984, 570);
            this.dgvData.TabIndex = 0;
            this.dgvData.Visible = false;
            this.dgvData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvTeam_RowPostPaint);
            // 
            // ELBEVEL_3210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1016, 711);
            this.Controls.Add(this.tcSheet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.btFileNameSet);
            this.Controls.Add(this.btFocus);
            this.Controls.Add(this.tsMaster);
            this.Name = "ELBEVEL_3210";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Ｅｘｃｅｌ読込";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_3210_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_3210_Load);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.btFocus, 0);
            this.Controls.SetChildIndex(this.btFileNameSet, 0);
            this.Controls.SetChildIndex(this.tbFileName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tcSheet, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.tcSheet.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region メンバ変数（定数）として

        /// <summary>
        /// コンポーネント、リソースの定義
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Toolbar that holds the back, save and tab-delete buttons.
        /// </summary>
        private ToolStrip tsMaster;
        private ToolStripButton tsBack;
        /// <summary>
        /// Starts hidden; DataRead shows it only when at least one sheet has data, and it is hidden
        /// again while saving or when the last tab is deleted.
        /// </summary>
        private ToolStripButton tsSave;
        private ToolStripButton tsDelete;
        /// <summary>
        /// Hidden at design time, and DataWrite hides it again in its finally block whatever the
        /// outcome.
        /// </summary>
        private Button btFocus;
        private Button btFileNameSet;
        /// <summary>
        /// Read-only; it holds the full path of the last chosen file, and both the next dialog and
        /// DataRead take the path from here.
        /// </summary>
        private TextBox tbFileName;
        private Label label1;
        /// <summary>
        /// Interval of 10 ms. The file is read on the first tick, after the click handler has
        /// returned and the new path has been drawn.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Hidden until DataRead finds data; from then on it holds one tab per non-empty sheet, and
        /// each tab's Name is the raw sheet name.
        /// </summary>
        private TabControl tcSheet;
        /// <summary>
        /// Removed from tcSheet in the constructor but kept as an object, so TabAdd can copy its
        /// Location for new tabs.
        /// </summary>
        private TabPage tabPage1;
        /// <summary>
        /// Stays inside the removed tabPage1 and is never shown; each sheet gets its own grid from
        /// TabAdd.
        /// </summary>
        private DataGridView dgvData;
        #endregion
        /// <summary>
        /// 画面ロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ELBEVEL_3210_Load(object sender, EventArgs e)
        {
            // The whole load is guarded, so any error becomes a message box and the form still
            // opens.
            try
            {
                //--- ヘッダー編集 ---
                Text = Text + CompeName + " - " + Tag;

                //---共通インスタンス作成 ---
                CreateCommonInstance();

                //--- インスタンス作成 ---
                pdbMGame = new MGame(dbComm);
                // All six data-access objects are built after CreateCommonInstance and receive the
                // same dbComm.
                pdbMBilong = new MBilong(dbComm);
                pdbMMember = new MMember(dbComm);
                pdbTCompe = new TCompe(dbComm);
                pdbTReration = new TReration(dbComm);
                pdbWReration = new WReration(dbComm);

                //--- コントロールのプロパティを設定 ---
                SetDataGridViewProperty();
            }
            catch (Exception Ex)
            {
                // Every handler in this form reports exceptions this way: the message text, titled
                // with the form's caption, with an error icon.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ファイルクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ELBEVEL_3210_FormClosing(object sender, FormClosingEventArgs e)
        {
            // WriteFlg is true only after a read has found data, and stays true until DataWrite
            // has run through its loop. Until then, message 105 is shown before the form closes.
            try 
            {
                //---  更新された状態で画面を閉じようとした場合 ---
                if (WriteFlg && utyMess.ShowMessage(105, "内容が変更されています。\n" + Tag) == DialogResult.Cancel)
                {
                    //--- イベント取消し ---
                    e.Cancel = true;
                    // Any result other than Cancel lets the close go ahead, which discards the
                    // loaded sheets.
                    return;
                }
            }
            catch (Exception Ex)
            {
                // An error in the prompt itself is shown, and the close is not cancelled.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        ///  戻るボタンクリック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBack_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so leaving with loaded, unsaved sheets still asks for
            // confirmation.
            try
            {
                //---  画面を閉じる ---
                Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 登録ボタンクリック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSave_Click(object sender, EventArgs e)
        {
            // The order is fixed. First the work mapping rows are written, then the mapping dialog
            // runs, then the master and entry data are written, and finally the form closes.
            try
            {
                //--- 結合情報ワークファイルの書き込み ---
                if (WorkFileWrite())
                {
                    //--- 参照結合情報表示 ---
                    using (ELBEVEL_3220 frmELBEVEL_3220 = new ELBEVEL_3220())
                    {
                        // Cancelling the mapping dialog still proceeds to register unless the
                        // follow-up message is also cancelled.
                        if (frmELBEVEL_3220.ShowDialog() == DialogResult.Cancel)
                        {
                            // Message 101 is the second chance to stop after the mapping dialog
                            // was cancelled; OK continues to the write.
                            if (utyMess.ShowMessage(101, "表示のデータを") == DialogResult.Cancel)
                            {
                                // Stopping here keeps the form open with its buttons still
                                // visible. The work mapping rows written above stay stored.
                                return;
                            }
                        }
                    }

                    //--- ボタンを非表示 ---
                    tsSave.Visible = false;
                    // The buttons are hidden before writing, so a second save cannot start during
                    // registration.
                    tsDelete.Visible = false;

                    //--- マスタ・実施試合データの登録 ---
                    DataWrite();

                    //---  画面を閉じる ---
                    Close();
                }
                else
                {
                    // WorkFileWrite has already shown its own error when it returns false, so
                    // nothing more is reported.
                    return;
                }
            }
            catch (Exception Ex)
            {
                // DataWrite catches its own errors, so this catch only sees errors raised by the
                // earlier steps or by Close. If DataWrite failed, WriteFlg is still true, and the
                // Close above asks for confirmation.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 削除ボタンクリック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            // Only the selected tab is removed, and only after message 103 is answered with OK.
            // The workbook is not touched.
            try
            {
                //--- 削除確認メッセージボックスの表示 ---
                if (utyMess.ShowMessage(103, "表示しているTabを") == DialogResult.OK)
                {
                    // Deleting is possible only while tabs are shown, because the button is hidden
                    // once the count reaches zero.
                    int TabNo = tcSheet.SelectedIndex;
                    // The tab Name holds the raw sheet name, and the grid inside it is named
                    // through GetSheetName.
                    string SheetName = tcSheet.TabPages[TabNo].Name;
                    // Removing the grid by this name and then the tab by its raw name mirrors how
                    // TabAdd created them.
                    string DgvName = GetSheetName(SheetName);
                    //--- データグリッドビューの削除 ---
                    tcSheet.TabPages[TabNo].Controls.RemoveByKey(DgvName);
                    //--- タブの削除 ---
                    tcSheet.TabPages.RemoveByKey(SheetName);
                    // With no tabs left, nothing can be saved or deleted, so both buttons are
                    // hidden.
                    if(tcSheet.TabCount == 0)
                    {
                        // The loaded data is gone, but WriteFlg is left as it was, so closing
                        // still asks for confirmation.
                        tsDelete.Visible = false;
                        tsSave.Visible = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 参照結合情報ボタンクリック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMember_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ファイル名指定ボタンクリック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btFileNameSet_Click(object sender, EventArgs e)
        {
            // Asks for a workbook, starting from the folder of the previous choice. The read
            // itself is left to timer1.
            try
            {
                string fileName;
                // Both preset parts stay empty unless a previous path can be split.
                string DirName = "";
                string iFileName = "";
                // Empty on first use, because DataRead is the only place the box is read and the
                // box starts blank.
                string wkFileName = tbFileName.Text.Trim();
                if (wkFileName != "")
                {
                    // For example, the path C:\data\t.xls gives idx 7, DirName C:\data and
                    // iFileName t.xls.
                    int idx = wkFileName.LastIndexOf('\\');
                    if (idx > 0)
                    {
                        DirName = wkFileName.Substring(0, idx);
                        // The part after the last backslash is taken as the file name to
                        // preselect.
                        iFileName = wkFileName.Substring(idx + 1);
                    }
                }
                // The previous path is split at its last backslash to reopen the dialog in that
                // folder. A path without a backslash, or with one only at index 0, opens the
                // dialog with no preset.
                if (GetFileName(DirName, iFileName, out fileName))
                {
                    //--- ファイル名を表示に設定 ---
                    tbFileName.Text = fileName;
                    //--- ファイル名を表示 ---
                    tbFileName.Update();

                    //--- タイマースタート ---
                    timer1.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                // Errors from splitting the path or from the dialog are shown here. The timer then
                // stays off, and nothing is read.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before reading, so it fires once per file choice even if
            // the read takes longer than the interval.
            try
            {
                //--- タイマーストップ ---
                timer1.Enabled = false;
                //--- Excelデータファイル読込 ---
                DataRead(tbFileName.Text);

            }
            catch (Exception Ex)
            {
                // DataRead catches its own errors, so this is reached only if the stop or the call
                // itself fails.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// データグリッドビューの行番号表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTeam_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Shared by dgvData and by every grid TabAdd creates; sender gives the grid being
            // painted, so each grid uses its own font and colour.
            try
            {
                // Row numbers are 1-based and drawn right-to-left from 40 pixels into the row
                // header, so that they line up on the right.
                int Number = e.RowIndex + 1;
                // RowBounds starts at the left edge of the row, which is inside the row header, so
                // the number lands in the header area.
                int X = e.RowBounds.Location.X;
                int Y = e.RowBounds.Location.Y;
                // For example, the third row (RowIndex 2) with bounds at X 0, Y 63 draws "3" with
                // its anchor at (40, 67).
                Point p = new Point(X + 40, Y + 4);
                StringFormat sf = new StringFormat();
                sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                // The cast assumes the handler is attached only to DataGridView controls, as it is
                // everywhere in this form.
                DataGridView dgv = (DataGridView)sender;

                // Both the format and the brush are disposed after each row, because this runs
                // once per painted row.
                using (sf)
                using (SolidBrush b = new SolidBrush(dgv.DefaultCellStyle.ForeColor))
                {
                    e.Graphics.DrawString(Number.ToString(), dgv.DefaultCellStyle.Font, b, p, sf);
                }
            }
            catch (Exception Ex)
            {
                // A failure in painting shows a message box for that row and does not stop later
                // paints.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region  コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ELBEVEL_3210()
        {
            // コンポーネントの初期化を行います。
            InitializeComponent();
            // The designer's sample page is removed so that tabs come only from sheets that hold
            // data. tabPage1 stays referenced for its layout values.
            tcSheet.TabPages.RemoveAt(0);
        }
        #endregion
        /// <summary>
        /// データ表示コントロールプロパティ設定
        /// </summary>
        private void SetDataGridViewProperty()
        {
            // Applies only to dgvData; sheet grids are set up in TabAdd, and GameDataWrite sets
            // AutoGenerateColumns on each of them again.
            try
            {
                //--- 列を自動生成する ---
                dgvData.AutoGenerateColumns = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Excelデータファイル読込
        /// </summary>
        /// <param name="FileName"></param>
        private void DataRead(string FileName)
        {
            // Reads every sheet of the file into tabs, then shows or hides the tab area and
            // buttons depending on whether any sheet held data.
            ExcelDao edb;

            // A failure while opening the file or listing its sheets is shown. Tabs added before
            // the failure stay in place, but their visibility is not updated.
            try
            {
                //--- 読込データ件数初期化 ---
                ReadDataCnt = 0;

                //--- シート名取得 ---
                edb = new ExcelDao();
                // The same connection is passed to every TabAdd call so that each sheet is read
                // through it.
                OleDbConnection conn = edb.getExcelConnection(FileName);
                // Tabs are added in the order of this list.
                List<string> sheetNames = edb.getExcelSheetName(conn);
                // TabNo counts the sheets in list order, starting at 0.
                int TabNo = 0;
                foreach (var sheetName in sheetNames)
                {
                    //--- タブ作成 ---
                    TabAdd(TabNo, sheetName, edb, conn);
                    TabNo++;
                }
                // Tabs are shown and saving is enabled only when at least one sheet held data.
                // WriteFlg then makes closing ask for confirmation.
                if(tcSheet.TabCount == 0)
                {
                    // Reading a second file that has no data hides both buttons. Tabs left from an
                    // earlier file are checked by this count too, so they keep them visible.
                    tsSave.Visible = false;
                    tsDelete.Visible = false;
                    // Message 207 is shown when the file gave no usable sheet.
                    utyMess.ShowMessage(207);
                    WriteFlg = false;
                }
                else
                {
                    tcSheet.Visible = true;
                    tsSave.Visible = true;
                    tsDelete.Visible = true;
                    // Set even when the tabs already existed from an earlier read, so each
                    // successful read counts as a change that still needs saving.
                    WriteFlg = true;
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// データ更新処理
        /// </summary>
        private void DataWrite()
        {
            // pd starts as null, so the catch can tell whether the dialog was ever created before
            // closing it.
            ProgressDialog pd = null;
            try
            {

                #region プログレスバー

                // 進捗ダイアログを表示
                pd = new ProgressDialog();
                pd.Title = "処理中";
                pd.Message = "  ★☆★　デ　ー　タ　登　録　中  ★☆★　";
                // Each write step replaces Message2 and the range with its own values.
                pd.Message2 = "読込開始";
                pd.Minimum = 0;

                // This maximum is a placeholder until the first step sets it to ReadDataCnt.
                pd.Maximum = 10;

                pd.Value = 0;
                // The dialog is shown with this form as its owner. Its Canceled flag is polled
                // here between steps and inside each step's row loop.
                pd.Show(this);
                #endregion
                //--- データ更新 ---
                int i = 0;
                // Set only in the default branch, and it lets the success message tell a full run
                // from a cancelled one.
                bool MyLoopFlg = false;
                //--- 処理中断が無い場合の処理 ---
                while (pd.Canceled != true && MyLoopFlg == false)
                {
                    // Each step resets MaxCode and the progress range itself, so the steps depend
                    // on one another only through the database.
                    switch (i)
                    {
                        case 0:
                            //--- 試合データの登録 ---
                            GameDataWrite(pd);
                            break;
                        case 1:
                            //--- 所属データの登録 ---
                            BilongDataWrite(pd);
                            break;
                        case 2:
                            //--- 選手データの登録 ---
                            MemberDataWrite(pd);
                            break;
                        case 3:
                            //--- 出場試合データの登録 ---
                            GameMemberDataWrite(pd);
                            break;
                        // Reached on the fifth pass, i equal to 4, after the four steps have each
                        // run once.
                        default:   // どの処理にも当てはまらないとき
                            //  ループを抜けて、終了する。
                            MyLoopFlg = true;
                            break;
                    }
                    //--- 回数を足していく ---
                    i++;
                }
                // The dialog is closed before the result message, so the message does not sit
                // behind it.
                pd.Close();
                // WriteFlg is cleared whether the run finished or was cancelled, so closing the
                // form afterwards asks no confirmation. A failed step leaves it set.
                WriteFlg = false;
                // MyLoopFlg is set only by the default branch, after all four steps have run. The
                // success message is therefore shown only when no cancel happened between steps. A
                // cancel that returns from inside a step still lets the loop reach the default
                // branch unless Canceled is checked first.
                if (MyLoopFlg == true)
                {
                    //--- データは正常に更新されました ---
                    utyMess.ShowMessage(1);
                }


            }
            catch (Exception Ex)
            {
                // A step's error ends the registration: no success message, the change flag kept.
                if (pd != null) pd.Close();
                // A step's error ends the registration at that step. Steps that ran before it have
                // already written their data.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, on cancel and on error alike.
                btFocus.Visible = false;
            }
        }
        /// <summary>
        /// 試合データ更新処理
        /// </summary>
        /// <param name="pd"></param>
        private void GameDataWrite(ProgressDialog pd)
        {
            // Merges every sheet's game rows into the tournament's game list in memory and then
            // registers the whole list in one call.
            try
            {
                //--- 指定試合マスタ読込 ---
                #region プログレスバー
                //--- プログレスパーの設定 ---
                pd.Message2 = "試合データ書き込み";
                // The range covers the rows of all loaded sheets, although this step advances only
                // on sheets that map GAME_NAME.
                pd.Minimum = 0;
                pd.Maximum = this.ReadDataCnt;
                pd.Value = 0;
                #endregion
                string sheetName = "";
                // GAME_NAME is the only key that decides between updating an existing game and
                // adding a new one.
                string[] UnKeyName = { "GAME_NAME" };
                //--- 試合マスタの最大の試合コードを取得する ---
                DataTable dtMGameMax = pdbMGame.GetMaxCode(this.CompeCode);
                // MaxCode is shared by all four steps, so each step seeds it again from its own
                // table.
                this.MaxCode = 0;
                if (dtMGameMax.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtMGameMax.Rows[0]["MAX_CODE"].ToString()))
                    {
                        // For example, MAX_CODE "00000012" parses to 12, and the first new game
                        // then gets code 13, stored as "00000013". Text that is not a number
                        // throws, and the exception ends the registration.
                        this.MaxCode = int.Parse(dtMGameMax.Rows[0]["MAX_CODE"].ToString());
                    }
                }
                //--- 試合マスタ情報 ---
                DataTable dtMGame = pdbMGame.GetSpecificList(this.CompeCode);
                //--- 試合マスタ情報の表示順 ---
                for (int i = 0; i < dtMGame.Rows.Count; i++)
                {
                    // For example, four existing games get G_ORDER 0, 1, 2 and 3 in the order this
                    // list returns them, whatever values they had before.
                    dtMGame.Rows[i]["G_ORDER"] = i;
                }

                //--- タブ番号数 ---
                for (int iSheetNo = 0; iSheetNo < this.tcSheet.TabCount; iSheetNo++)
                {
                    // The tab Name is the raw sheet name, which is also the key the mapping lookup
                    // uses.
                    sheetName = this.tcSheet.TabPages[iSheetNo].Name;
                    //--- データグリッドビューの取得 ---
                    DataGridView dt = (DataGridView)this.tcSheet.TabPages[iSheetNo].Controls[GetSheetName(sheetName)];
                    dt.AutoGenerateColumns = true;
                    //--- 表示のシート名の結合情報取得 ---
                    DataTable dtTReration = pdbTReration.GetSpecificMasterJoinList(sheetName, TReration.Division.GAME);
                    if (dtTReration.Rows.Count != 0)
                    {
                        // Looks for the mapping row whose FieldName is the unique key GAME_NAME.
                        // If the sheet has no column mapped to it, its rows are skipped entirely.
                        int MyCnt = -1;
                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                        {
                            // Compared as exact text with "GAME_NAME"; the first matching mapping
                            // row is used as the key.
                            if (dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[0])
                            {
                                MyCnt = iTableDtNo;
                                break;
                            }
                        }
                        if (MyCnt != -1)
                        {
                            //--- 行分繰り返し ---
                            for (int iRowNo = 0; iRowNo < dt.RowCount; iRowNo++)
                            {
                                //--- 処理中断 ---
                                if (pd.Canceled)
                                {
                                    // Returning here skips the batch Regist below, so a cancel
                                    // during this step writes no game rows at all.
                                    return;
                                }
                                // The bar advances once for every row checked, matched or not.
                                pd.Value += 1;
                                //--- 更新フラグ ---
                                bool UpdateFlg = false;
                                //--- 重複キー確認 ---
                                for (int iMGameNo = 0; iMGameNo < dtMGame.Rows.Count; iMGameNo++)
                                {
                                    // A row matches an existing game when the key column's text
                                    // equals the sheet cell's text exactly, with case and spaces
                                    // counted. Sheet rows added earlier in this run are in dtMGame
                                    // too, so a repeated name within the sheets updates instead of
                                    // inserting twice.
                                    if (dtMGame.Rows[iMGameNo][dtTReration.Rows[MyCnt]["FieldName"].ToString()].ToString() == dt.Rows[iRowNo].Cells[dtTReration.Rows[MyCnt]["NAME"].ToString()].Value.ToString())
                                    {
                                        //--- テーブルカラム分繰り返し ---
                                        DataRow drMGame = dtMGame.Rows[iMGameNo];
                                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                        {
                                            // On update, empty sheet cells leave the stored value
                                            // unchanged. Only non-empty cells overwrite it.
                                            if(!string.IsNullOrEmpty(dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString()))
                                            {
                                                //--- テーブルカラム分の更新 ---
                                                drMGame[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                            }
                                        }
                                        // Only the first existing game with that name is updated,
                                        // because the search stops at the first match.
                                        UpdateFlg = true;
                                        //--- 一致したらループ終了 ---
                                        break;
                                    }

                                }
                                // No existing or earlier sheet row had this game name, so a new
                                // game is built from the row.
                                if (!UpdateFlg)
                                {
                                    //--- 試合コードの採番 ---
                                    this.MaxCode += 1;

                                    //--- 試合マスタ一時作成テーブルに1行分作成 ---
                                    DataRow MyDrMGame = dtMGame.NewRow();
                                    for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                    {
                                        // On insert, every mapped column is copied, empty cells
                                        // included. An empty cell is stored as empty text, not
                                        // left unset.
                                        MyDrMGame[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                    }
                                    //--- 大会コード採番 ---
                                    MyDrMGame["C_CODE"] = this.CompeCode;
                                    //--- 試合コード採番 ---
                                    MyDrMGame["GAME_CODE"] = this.MaxCode.ToString().PadLeft(8, '0');
                                    //--- 順序を更新 ---
                                    MyDrMGame["G_ORDER"] = dtMGame.Rows.Count;
                                    // Added at once so that later rows, on this sheet or on later
                                    // tabs, find it by name and update it.
                                    dtMGame.Rows.Add(MyDrMGame);
                                }
                            }
                        }
                    }
                }
                // An empty list writes nothing, so a tournament with no games and no mapped rows
                // leaves the table untouched.
                if (dtMGame.Rows.Count > 0)
                {
                    //--- 新規登録リターン用の空データ取得 ---
                    DataTable dtWork = dtMGame.Clone();
                    //--- 一時テーブル内容を試合マスタに反映 ---
                    dtWork.Clear();

                    // Games and teams are collected in memory and written in one Regist call after
                    // all tabs. Players and entries are written row by row instead.
                    pdbMGame.Regist(dtMGame, dtWork);
                }
            }
            catch (Exception Ex)
            {
                // Rethrowing hands the error to DataWrite, which closes the progress dialog and
                // shows it.
                throw Ex;
            }
        }
        /// <summary>
        /// 所属データ更新処理
        /// </summary>
        private void BilongDataWrite(ProgressDialog pd)
        {
            // Merges team rows from every sheet into the full team list in memory and registers
            // that list in one call.
            try
            {
                //--- 指定所属マスタ読込 ---
                #region プログレスバー
                //--- プログレスパーの設定 ---
                pd.Message2 = "所属データ書き込み";
                pd.Minimum = 0;
                // The range is reset to the total row count of all sheets, and counting starts
                // again from zero.
                pd.Maximum = this.ReadDataCnt;
                pd.Value = 0;
                #endregion
                string sheetName = "";
                // Teams are keyed on NAME alone. Unlike games, there is no tournament code filter
                // in the max-code or list lookups shown.
                string[] UnKeyName = { "NAME" };
                //--- 所属マスタの最大の所属コードを取得する ---
                DataTable dtMBilongMax = pdbMBilong.GetMaxCode();
                this.MaxCode = 0;
                if (dtMBilongMax.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtMBilongMax.Rows[0]["MAX_CODE"].ToString()))
                    {
                        // For example, MAX_CODE "00000230" seeds MaxCode with 230, and the first
                        // new team then gets "00000231".
                        this.MaxCode = int.Parse(dtMBilongMax.Rows[0]["MAX_CODE"].ToString());
                    }
                }
                //--- 所属マスタ情報 ---
                DataTable dtMBilong = pdbMBilong.GetSpecificList();
                //--- 所属マスタ情報の表示順 ---
                for (int i = 0; i < dtMBilong.Rows.Count; i++)
                {
                    // Existing teams are renumbered 0 to n-1 in the order returned, and new teams
                    // continue from n.
                    dtMBilong.Rows[i]["B_ORDER"] = i;
                }

                //--- タブ番号数 ---
                for (int iSheetNo = 0; iSheetNo < this.tcSheet.TabCount; iSheetNo++)
                {
                    sheetName = this.tcSheet.TabPages[iSheetNo].Name;
                    //--- データグリッドビューの取得 ---
                    DataGridView dt = (DataGridView)this.tcSheet.TabPages[iSheetNo].Controls[GetSheetName(sheetName)];
                    //--- 表示のシート名の結合情報取得 ---
                    DataTable dtTReration = pdbTReration.GetSpecificMasterJoinList(sheetName, TReration.Division.BILONG);
                    if (dtTReration.Rows.Count != 0)
                    {
                        int MyCnt = -1;
                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                        {
                            // The first mapping row whose FieldName is NAME becomes the key. A
                            // sheet without one is skipped for teams.
                            if (dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[0])
                            {
                                MyCnt = iTableDtNo;
                                break;
                            }
                        }
                        if (MyCnt != -1)
                        {
                            //--- 行分繰り返し ---
                            for (int iRowNo = 0; iRowNo < dt.RowCount; iRowNo++)
                            {
                                //--- 処理中断 ---
                                if (pd.Canceled)
                                {
                                    // As with games, a cancel here skips the batch Regist, so no
                                    // team rows are saved.
                                    return;
                                }
                                // The bar advances once for every row checked.
                                pd.Value += 1;
                                //--- 更新フラグ ---
                                bool UpdateFlg = false;
                                //--- 重複キー確認 ---
                                for (int iMBilongNo = 0; iMBilongNo < dtMBilong.Rows.Count; iMBilongNo++)
                                {
                                    // Exact text match of the stored team name against the sheet
                                    // cell; the first match is taken.
                                    if (dtMBilong.Rows[iMBilongNo][dtTReration.Rows[MyCnt]["FieldName"].ToString()].ToString() == dt.Rows[iRowNo].Cells[dtTReration.Rows[MyCnt]["NAME"].ToString()].Value.ToString())
                                    {
                                        //--- テーブルカラム分繰り返し ---
                                        DataRow drMBilong = dtMBilong.Rows[iMBilongNo];
                                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                        {
                                            // Without braces this condition still applies only to
                                            // the assignment below it: empty cells keep the stored
                                            // value, as in the game step.
                                            if(!string.IsNullOrEmpty(dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString()))
                                            //--- テーブルカラム分の更新 ---
                                            drMBilong[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                        }
                                        // A matched team is only changed in memory. It reaches the
                                        // database through the Regist call after the loop.
                                        UpdateFlg = true;
                                        //--- 一致したらループ終了 ---
                                        break;
                                    }

                                }
                                if (!UpdateFlg)
                                {
                                    //--- 所属コードの採番 ---
                                    this.MaxCode += 1;

                                    //--- 所属マスタ一時作成テーブルに1行分作成 ---
                                    DataRow MyDrMBilong = dtMBilong.NewRow();
                                    for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                    {
                                        // As with games, an insert copies every mapped cell,
                                        // including empty ones.
                                        MyDrMBilong[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                    }
                                    //--- 所属コード採番 ---
                                    MyDrMBilong["B_CODE"] = this.MaxCode.ToString().PadLeft(8, '0');
                                    //--- 順序を更新 ---
                                    MyDrMBilong["B_ORDER"] = dtMBilong.Rows.Count;
                                    // Added at once, so a repeated team name later in any sheet
                                    // updates this row instead of adding another.
                                    dtMBilong.Rows.Add(MyDrMBilong);
                                }
                            }
                        }
                    }
                }
                if (dtMBilong.Rows.Count > 0)
                {
                    // Unlike the game step, Regist here takes only the merged table.
                    pdbMBilong.Regist(dtMBilong);
                }
            }
            catch (Exception Ex)
            {
                // The error goes back to DataWrite, so no player or entry step runs after a failed
                // team write.
                throw Ex;
            }
        }
        /// <summary>
        /// 選手データ更新処理
        /// </summary>
        private void MemberDataWrite(ProgressDialog pd)
        {
            // Adds or updates players sheet by sheet. Each player is tied to a stored team found
            // by name, and every change is written to the database row by row.
            try
            {
                //--- 指定選手マスタ読込 ---
                #region プログレスバー
                //--- プログレスパーの設定 ---
                pd.Message2 = "選手データ書き込み";
                pd.Minimum = 0;
                pd.Maximum = this.ReadDataCnt;
                pd.Value = 0;
                #endregion
                string sheetName = "";
                // Both keys are called NAME, and only the table name tells the team's key from the
                // player's.
                string[] UnKeyName = { "NAME", "NAME" };
                // Index 0 is the team table and index 1 the player table, and these strings must
                // equal the TableName values in the mapping rows.
                string[] TableName = { "M_Bilong", "M_Member" };
                //--- 選手マスタの最大の選手コードを取得する ---
                DataTable dtMMemberMax = pdbMMember.GetMaxCode();
                this.MaxCode = 0;
                if (dtMMemberMax.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtMMemberMax.Rows[0]["MAX_CODE"].ToString()))
                    {
                        // For example, MAX_CODE "00001000" gives 1000, and the first new player
                        // gets "00001001".
                        this.MaxCode = int.Parse(dtMMemberMax.Rows[0]["MAX_CODE"].ToString());
                    }
                }
                //--- 選手マスタ情報 ---
                DataTable dtMMember = pdbMMember.GetSpecificList();
                //--- 所属マスタ情報 ---
                DataTable dtMBilong = pdbMBilong.GetSpecificList();
                //--- 選手マスタ情報の表示順 ---
                for (int i = 0; i < dtMMember.Rows.Count; i++)
                {
                    // Existing players are renumbered 0 to n-1 here, but only players matched
                    // below are written back.
                    dtMMember.Rows[i]["M_ORDER"] = i;
                }

                //--- タブ番号数 ---
                for (int iSheetNo = 0; iSheetNo < this.tcSheet.TabCount; iSheetNo++)
                {
                    sheetName = this.tcSheet.TabPages[iSheetNo].Name;

                    //--- データグリッドビューの取得 ---
                    DataGridView dt = (DataGridView)this.tcSheet.TabPages[iSheetNo].Controls[GetSheetName(sheetName)];
                    //--- 表示のシート名の結合情報取得 ---
                    DataTable dtTReration = pdbTReration.GetSpecificMasterJoinList(sheetName, TReration.Division.MEMBER);
                    if (dtTReration.Rows.Count != 0)
                    {
                        // Both the team NAME and the player NAME must be mapped on this sheet,
                        // from M_Bilong and M_Member respectively. MyCnt counts those two matches.
                        // If either mapping is missing, the sheet is skipped.
                        int MyCnt = 0;
                        // Grid column that holds the team name.
                        string CellName1 = "";
                        // Grid column that holds the player name.
                        string CellName2 = "";
                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                        {
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[0]) && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[0]))
                            {
                                MyCnt += 1;
                                CellName1 = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[1]) && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[1]))
                            {
                                MyCnt += 1;
                                CellName2 = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }
                            // The scan stops at the first point where two key mappings have been
                            // counted.
                            if (MyCnt == 2)
                            {
                                break;
                            }
                        }
                        if (MyCnt == 2)
                        {
                            //--- 行分繰り返し ---
                            for (int iRowNo = 0; iRowNo < dt.RowCount; iRowNo++)
                            {
                                //--- 処理中断 ---
                                if (pd.Canceled)
                                {
                                    return;
                                }
                                // The bar advances for every row, including rows skipped for an
                                // unknown team.
                                pd.Value += 1;
                                //--- 検索用キー取得 ---
                                string BilongCode = "";
                                // Both key cells are read as text for the lookups below.
                                string CellValue1 = dt.Rows[iRowNo].Cells[CellName1].Value.ToString();
                                string CellValue2 = dt.Rows[iRowNo].Cells[CellName2].Value.ToString();
                                //--- 所属情報の取得 ---
                                for (int iMBilongNo = 0; iMBilongNo < dtMBilong.Rows.Count; iMBilongNo++)
                                {
                                    // The player's team code comes from the team table read at the
                                    // start of this step. That table already contains the teams
                                    // saved in the previous step.
                                    if (dtMBilong.Rows[iMBilongNo][UnKeyName[0]].ToString() == CellValue1)
                                    {
                                        // The first team whose name matches exactly supplies the
                                        // code.
                                        BilongCode = dtMBilong.Rows[iMBilongNo]["B_CODE"].ToString();
                                        break;
                                    }
                                }
                                // Rows whose team name finds no stored team are skipped, so a
                                // player is never stored without a B_CODE.
                                if (BilongCode != "")
                                {
                                    //--- 更新フラグ ---
                                    bool UpdateFlg = false;
                                    //--- 重複キー確認 ---
                                    for (int iMMemberNo = 0; iMMemberNo < dtMMember.Rows.Count; iMMemberNo++)
                                    {
                                        // A player is identified by name together with team code.
                                        // The same name under two teams gives two players.
                                        if ((dtMMember.Rows[iMMemberNo][UnKeyName[1]].ToString() == CellValue2) && (dtMMember.Rows[iMMemberNo]["B_CODE"].ToString() == BilongCode))
                                        {
                                            //--- テーブルカラム分繰り返し ---
                                            DataRow drMMember = dtMMember.Rows[iMMemberNo];
                                            for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                            {
                                                // Only mappings for M_Member columns are copied into
                                                // the player row. Team-side mappings on the same
                                                // sheet are ignored here.
                                                if ((dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[1]) && (!string.IsNullOrEmpty(dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString())))
                                                {
                                                    //--- テーブルカラム分の更新 ---
                                                    drMMember[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                                }
                                            }
                                            // The matched row is written straight away, even when
                                            // no cell changed any value.
                                            pdbMMember.Regist(drMMember, DbAccessMode.Modified);
                                            // A match stops the search, so only the first player
                                            // with that name and team is updated.
                                            UpdateFlg = true;
                                            //--- 一致したらループ終了 ---
                                            break;
                                        }
                                    }
                                    // No player with this name under this team exists yet, so one
                                    // is created.
                                    if (!UpdateFlg)
                                    {
                                        //--- 選手コードの採番 ---
                                        this.MaxCode += 1;

                                        //--- 選手マスタ一時作成テーブルに1行分作成 ---
                                        DataRow MyDrMMember = dtMMember.NewRow();
                                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                                        {
                                            if (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[1])
                                            {
                                                // Empty cells are copied as empty text on insert, as
                                                // in the other steps.
                                                MyDrMMember[dtTReration.Rows[iTableDtNo]["FieldName"].ToString()] = dt.Rows[iRowNo].Cells[dtTReration.Rows[iTableDtNo]["NAME"].ToString()].Value.ToString();
                                            }
                                        }
                                        //--- 所属コード・団体（個人）コード取得 ---
                                        MyDrMMember["B_CODE"] = BilongCode;
                                        // For example, MaxCode 1001 becomes "00001001".
                                        MyDrMMember["M_CODE"] = this.MaxCode.ToString().PadLeft(8, '0');
                                        //--- 順序を更新 ---
                                        MyDrMMember["M_ORDER"] = dtMMember.Rows.Count;
                                        // Added to the working table so that a repeat of the same
                                        // name and team later in the sheets updates this row.
                                        dtMMember.Rows.Add(MyDrMMember);
                                        // Each new player is inserted as soon as it is built. A
                                        // cancel therefore keeps players already written.
                                        pdbMMember.Regist(MyDrMMember, DbAccessMode.Added);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                // The error reaches DataWrite, and the entry step does not run.
                throw Ex;
            }
        }
        /// <summary>
        /// 出場試合データ処理
        /// </summary>
        private void GameMemberDataWrite(ProgressDialog pd)
        {
            // Records which player of which team takes part in which game of this tournament.
            // Entries are matched by the three names, and each entry is written to the database as
            // soon as it is added or changed.
            try
            {
                //--- 出場試合情報読込 ---
                #region プログレスバー
                //--- プログレスパーの設定 ---
                pd.Message2 = "出場試合データ書き込み";
                pd.Minimum = 0;
                pd.Maximum = this.ReadDataCnt;
                pd.Value = 0;
                #endregion
                string sheetName = "";
                // FieldName values that must be mapped, listed in the same order as the table
                // names on the next line.
                string[] UnKeyName = { "NAME", "NAME", "GAME_NAME" };
                string[] TableName = { "M_Bilong", "M_Member", "M_Game" };
                // The entry table's own columns that hold the team, player and game names.
                string[] KeyName = { "B_NAME", "M_NAME", "GAME_NAME" };
                //--- 出場試合情報の最大コード取得 ---
                DataTable dtTCompeMax = pdbTCompe.GetMaxCode(this.CompeCode);
                this.MaxCode = 0;
                //--- 出場試合最大コード取得 ---
                if (dtTCompeMax.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtTCompeMax.Rows[0]["MAX_CODE"].ToString()))
                    {
                        // For example, MAX_CODE "00000041" gives 41, and the first new entry gets
                        // T_NO "00000042".
                        this.MaxCode = int.Parse(dtTCompeMax.Rows[0]["MAX_CODE"].ToString());
                    }
                }
                //--- 出場試合情報 ---
                DataTable dtTCompe = pdbTCompe.GetSpecificList(this.CompeCode);

                //--- タブ番号数 ---
                for (int iSheetNo = 0; iSheetNo < this.tcSheet.TabCount; iSheetNo++)
                {
                    sheetName = this.tcSheet.TabPages[iSheetNo].Name;
                    //--- データグリッドビューの取得 ---
                    DataGridView dt = (DataGridView)this.tcSheet.TabPages[iSheetNo].Controls[GetSheetName(sheetName)];
                    //--- 表示のシート名の結合情報取得 ---
                    DataTable dtTReration = pdbTReration.GetSpecificMasterJoinList(sheetName, TReration.Division.GAME_MEMBER);
                    if (dtTReration.Rows.Count != 0)
                    {
                        int MyCnt = 0;
                        string CellName1 = "";
                        string CellName2 = "";
                        string CellName3 = "";
                        // BIRTH_AGE counts only when it is mapped from the player table.
                        bool BirthAgeFlg = false;
                        // Grid column that holds the age value, used only when BirthAgeFlg is set.
                        string BirthAgeName = "";
                        // All three names, team, player and game, must be mapped. BIRTH_AGE is
                        // optional. The scan stops early only once the three names and BIRTH_AGE
                        // have all been seen.
                        for (int iTableDtNo = 0; iTableDtNo < dtTReration.Rows.Count; iTableDtNo++)
                        {
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == "BIRTH_AGE") && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[1]))
                            {
                                BirthAgeFlg = true;
                                BirthAgeName = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[0]) && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[0]))
                            {
                                MyCnt += 1;
                                CellName1 = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[1]) && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[1]))
                            {
                                MyCnt += 1;
                                CellName2 = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }
                            if ((dtTReration.Rows[iTableDtNo]["FieldName"].ToString() == UnKeyName[2]) && (dtTReration.Rows[iTableDtNo]["TableName"].ToString() == TableName[2]))
                            {
                                MyCnt += 1;
                                CellName3 = dtTReration.Rows[iTableDtNo]["NAME"].ToString();
                            }

                            // Without a BIRTH_AGE mapping the scan runs over every mapping row
                            // before the count is checked.
                            if (MyCnt == 3)
                            {
                                if (BirthAgeFlg)
                                {
                                    break;
                                }
                            }
                        }
                        if (MyCnt == 3)
                        {
                            //--- 行分繰り返し ---
                            for (int iRowNo = 0; iRowNo < dt.RowCount; iRowNo++)
                            {
                                //--- 処理中断 ---
                                if (pd.Canceled)
                                {
                                    return;
                                }
                                // The bar advances before the empty-name check, so skipped rows
                                // still count toward the total.
                                pd.Value += 1;
                                //--- 検索用キー取得 ---
                                string CellValue1 = dt.Rows[iRowNo].Cells[CellName1].Value.ToString();
                                string CellValue2 = dt.Rows[iRowNo].Cells[CellName2].Value.ToString();
                                // Team, player and game name cells, read as text.
                                string CellValue3 = dt.Rows[iRowNo].Cells[CellName3].Value.ToString();

                                //--- 所属名、選手名、試合名が揃っている場合 ---
                                if ((!string.IsNullOrEmpty(CellValue1)) && (!string.IsNullOrEmpty(CellValue2)) && (!string.IsNullOrEmpty(CellValue3)))
                                {
                                    //--- 更新フラグ ---
                                    bool UpdateFlg = false;
                                    //--- 重複キー確認 ---
                                    for (int iTCompeNo = 0; iTCompeNo < dtTCompe.Rows.Count; iTCompeNo++)
                                    {
                                        // All three names must match exactly; the first entry that
                                        // does is taken.
                                        if ((dtTCompe.Rows[iTCompeNo][KeyName[0]].ToString() == CellValue1) 
                                            && (dtTCompe.Rows[iTCompeNo][KeyName[1]].ToString() == CellValue2) 
                                            && (dtTCompe.Rows[iTCompeNo][KeyName[2]].ToString() == CellValue3))
                                        {
                                            //--- 更新フラグON ---
                                            UpdateFlg = true;
                                            // An existing entry is rewritten only when its
                                            // BIRTH_AGE differs from the sheet value. An empty
                                            // cell clears it to DBNull.
                                            if ((BirthAgeFlg) && (dtTCompe.Rows[iTCompeNo]["BIRTH_AGE"].ToString()!=dt.Rows[iRowNo].Cells[BirthAgeName].Value.ToString()))
                                            {
                                                //--- テーブルカラム分の更新 ---
                                                if (string.IsNullOrEmpty(dt.Rows[iRowNo].Cells[BirthAgeName].Value.ToString()))
                                                {
                                                    // An empty cell is stored as a database null, not as
                                                    // empty text.
                                                    dtTCompe.Rows[iTCompeNo]["BIRTH_AGE"] = DBNull.Value;
                                                }
                                                else
                                                {
                                                    // A non-empty cell is stored as the cell text.
                                                    dtTCompe.Rows[iTCompeNo]["BIRTH_AGE"] = dt.Rows[iRowNo].Cells[BirthAgeName].Value.ToString();
                                                }
                                                //--- テーブルカラム分の更新 ---
                                                pdbTCompe.Regist(dtTCompe.Rows[iTCompeNo], DbAccessMode.Modified);
                                            }
                                            //--- 一致したらループ終了 ---
                                            break;
                                        }
                                    }
                                    if (!UpdateFlg)
                                    {
                                        //--- 出場試合番号の採番 ---
                                        this.MaxCode += 1;

                                        //--- 出場試合情報テーブルに1行分作成 ---
                                        DataRow MyDrTCompe = dtTCompe.NewRow();
                                        // New entries are always tied to the current tournament.
                                        MyDrTCompe["C_CODE"] = this.CompeCode;
                                        MyDrTCompe[KeyName[0]] = CellValue1;
                                        MyDrTCompe[KeyName[1]] = CellValue2;
                                        MyDrTCompe[KeyName[2]] = CellValue3;
                                        // Without an age mapping, or with an empty cell, BIRTH_AGE
                                        // is left unset on the new row.
                                        if ((BirthAgeFlg) && (!string.IsNullOrEmpty(dt.Rows[iRowNo].Cells[BirthAgeName].Value.ToString())))
                                        {
                                            MyDrTCompe["BIRTH_AGE"] = dt.Rows[iRowNo].Cells[BirthAgeName].Value.ToString();
                                        }
                                        // Entry numbers reuse the same 8-digit zero padding,
                                        // seeded from this tournament's maximum T_NO.
                                        MyDrTCompe["T_NO"] = this.MaxCode.ToString().PadLeft(8, '0');
                                        // Added first so that later rows with the same three names
                                        // match it.
                                        dtTCompe.Rows.Add(MyDrTCompe);
                                        // Each new entry is inserted on its own, so a cancel keeps
                                        // entries already written.
                                        pdbTCompe.Regist(MyDrTCompe, DbAccessMode.Added);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error reaches DataWrite, which closes the progress dialog and shows the
                // message.
                throw Ex;
            }
        }
        /// <summary>
        /// タブ設定
        /// </summary>
        /// <param name="No"></param>
        /// <param name="str"></param>
        /// <param name="excl"></param>
        /// <param name="conn"></param>
        private void TabAdd(int No, string str, ExcelDao excl, OleDbConnection conn)
        {
            // Builds a grid for one sheet, placing it in a tab with the sheet's name and creating
            // that tab if needed. If the sheet turns out to have no non-empty cell, the tab is
            // removed again.
            try
            {
                //--- 新規タブフラグ ---
                bool NewTabFlg = true;
                //--- シート名 ---
                string SheetName = GetSheetName(str);
                //--- データグリッドビュー作成 ---
                DataGridView dg = new DataGridView();
                int TabNo;
                // A tab with this name exists only when an earlier read loaded a sheet of the same
                // name. That tab is reused.
                for (TabNo = 0; TabNo < this.tcSheet.TabCount; TabNo++)
                {
                    //--- 同名のタブがある ---
                    if (this.tcSheet.TabPages[TabNo].Name == str)
                    {
                        //--- データグリッドビューの削除 ---
                        this.tcSheet.TabPages[TabNo].Controls.RemoveByKey(SheetName);
                        //--- 新規に作成する ---
                        this.tcSheet.TabPages[TabNo].Controls.Add(dg);
                        //--- 新規タブフラグ ---
                        NewTabFlg = false;
                        break;
                    }
                }
                //--- 新規にタブを作成する場合 ---
                if (NewTabFlg)
                {
                    //--- タブを作成 ---
                    TabPage tp = new TabPage();
                    //--- タブを更新 ---
                    this.tcSheet.TabPages.Add(tp);
                    //--- タブにデータグリッドビュー設定 ---
                    tp.Controls.Add(dg);
                    // tabPage1 was removed from the tab control in the constructor but still
                    // exists, so its location serves as a template here.
                    tp.Location = new System.Drawing.Point(this.tabPage1.Location.X, this.tabPage1.Location.Y);
                    //--- シート名 ---
                    tp.Name = str;
                    tp.Padding = new System.Windows.Forms.Padding(3);
                    //--- シート名 ---
                    tp.Text = str;
                    tp.UseVisualStyleBackColor = true;
                }
                //--- ユーザーは行を追加できない ---
                dg.AllowUserToAddRows = false;
                //--- ユーザーは行を削除できない ---
                dg.AllowUserToDeleteRows = false;
                // The grid is anchored on all four sides, so it resizes with its tab.
                dg.Anchor = System.Windows.Forms.AnchorStyles.Top
                            | System.Windows.Forms.AnchorStyles.Bottom
                            | System.Windows.Forms.AnchorStyles.Left
                            | System.Windows.Forms.AnchorStyles.Right;
                //--- 列幅は表示されているセルに合わせる ---
                dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                //--- 列ヘッダーの高さは自動で合わせる ---
                dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dg.Location = new System.Drawing.Point(0, 0);
                // This name is what every write step and WorkFileWrite use to find the grid again.
                dg.Name = SheetName;
                //--- 表示行の高さ ---
                dg.RowTemplate.Height = 21;
                // New grids take the size of the first tab page, so every grid matches tab 0.
                int w = this.tcSheet.TabPages[0].Size.Width;
                int h = this.tcSheet.TabPages[0].Size.Height;
                dg.Size = new System.Drawing.Size(w, h);
                // Whatever the DAO returns for the sheet becomes the grid's rows and columns.
                dg.DataSource = excl.getExcelData(conn, str);
                // The same row-number painter as the designer grid.
                dg.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvTeam_RowPostPaint);

                //--- 実データがあるかチェック ---
                bool EffectiveFlg = false;
                // Scanning runs row by row and stops at the first non-empty cell found.
                for (int iRowNo = 0; iRowNo < dg.RowCount; iRowNo++)
                {
                    for (int iColNo = 0; iColNo < dg.ColumnCount; iColNo++)
                    {
                        // A sheet counts as having data once any cell's text is non-empty; the
                        // loop stops at the first such cell. A sheet with no non-empty cell has
                        // its tab removed again below and adds nothing to ReadDataCnt.
                        if (!string.IsNullOrEmpty(dg.Rows[iRowNo].Cells[iColNo].Value.ToString()))
                        {
                            EffectiveFlg = true;
                            break;
                        }
                    }
                    if (EffectiveFlg)
                    {
                        break;
                    }
                }
                if (!EffectiveFlg)
                {
                    //--- 実データが無いタブの削除 ---
                    for (int i = 0; i < this.tcSheet.TabCount; i++)
                    {
                        // The tab is found by its raw name, so it is removed whether it was just
                        // created or reused from an earlier read.
                        if (tcSheet.TabPages[i].Name == str)
                        {
                            //--- データグリッドビューの削除 ---
                            tcSheet.TabPages[i].Controls.RemoveByKey(SheetName);
                            //--- タブの削除 ---
                            tcSheet.TabPages.RemoveByKey(str);
                            break;
                        }
                    }
                }
                else
                {
                    //--- 読込データ件数 ---
                    this.ReadDataCnt += dg.RowCount;
                }
            }
            catch (Exception Ex)
            {
                // A failure is reported for this sheet only. A grid or tab added before the
                // failure stays in place, and DataRead goes on with the next sheet.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 指定結合情報確保用処理
        /// </summary>
        /// <returns></returns>
        private bool WorkFileWrite()
        {
            // Writes one work mapping row per grid column of every open tab, and returns true only
            // when the register call succeeded.
            try
            {
                //--- 共通結合情報取得用の空データ取得 ---
                DataTable dtWork = pdbWReration.GetColumnDefine();
                //--- データグリッド分繰り返し ---
                string sheetName = "";
                // Only the remaining tabs are listed, so tabs removed with the delete button
                // contribute no columns.
                for (int i = 0; i < this.tcSheet.TabCount; i++)
                {
                    sheetName = this.tcSheet.TabPages[i].Name.ToString();

                    //--- データグリッドビューの取得 ---
                    DataGridView dt = (DataGridView)this.tcSheet.TabPages[i].Controls[GetSheetName(sheetName)];


                    // For example, two tabs with 4 and 3 columns give 7 rows.
                    for (int iColCnt = 0; iColCnt < dt.ColumnCount; iColCnt++)
                    {
                        //--- テーブルに空行を1行分作成 ---
                        DataRow MyDr = dtWork.NewRow();
                        //--- シート名の取得 ---
                        MyDr["SheetName"] = sheetName;
                        //--- 項目名を取得 ---
                        MyDr["Name"] = dt.Columns[iColCnt].Name;
                        //--- 設定内容を反映 ---
                        dtWork.Rows.Add(MyDr);
                    }
                }
                // The column names of every remaining tab are saved as work mapping rows before
                // the mapping dialog opens. A failure here returns false, and the save stops.
                pdbWReration.Regist(dtWork);
                // True sends tsSave_Click on to the mapping dialog.
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The message is already shown here, so the caller stops without reporting it
                // again.
                return false;
            }
        }

        /// <summary>
        ///  シート名からデータグリッドビュー名を取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetSheetName(string str)
        {
            // The same sheet name always gives the same grid name, and names that differ only in
            // outer spaces give the same grid name.
            try
            {
                // A grid's control name is "dgvData_" plus the trimmed sheet name. For example,
                // sheet " A " gives "dgvData_A". Lookups in the write steps depend on this exact
                // form.
                return "dgvData_" + str.Trim();
            }
            catch (Exception Ex)
            {
                // Reached when Trim fails, for instance on a null name. The empty result then
                // finds no grid.
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Excelデータファイル名を読み込む
        /// </summary>
        /// <param name="DirName"></param>
        /// <param name="iFileName"></param>
        /// <param name="oFileName"></param>
        /// <returns></returns>
        private bool GetFileName(string DirName, string iFileName, out string oFileName)
        {
            // Shows a file-open dialog preset from the previous path. Returns true with the chosen
            // path, or false with an empty path on cancel or error.
            try
            {
                //--- 戻り値 ---
                bool rtnFlg = false;
                //--- ファイル名 ---
                oFileName = "";
                //--- ファイル選択ダイアログ ---
                using (OpenFileDialog FD = new OpenFileDialog())
                {
                    //--- ダイヤログ表示のタイトル ---
                    FD.Title = "読込Excelファイル指定";
                    //--- 初期ディレクトリ ---
                    FD.InitialDirectory = DirName;
                    //--- 最初に表示するファイル ---
                    FD.FileName = iFileName;
                    //--- [ファイルの種類] に表示される選択肢を指定 ---
                    FD.Filter = "Excel ファイル|*.xls|すべてのファイル|*.*";
                    //--- ダイアログを閉じる前のディレクトリを復元する ---
                    FD.RestoreDirectory = true;
                    //--- 読込専用で開く ---
                    FD.ShowReadOnly = true;
                    // The read-only box is shown already ticked. Its state is not read afterwards.
                    FD.ReadOnlyChecked = true;
                    // Only OK yields a path; any other result leaves the out value empty.
                    if (FD.ShowDialog() == DialogResult.OK)
                    {
                        //--- ファイル名取得 ---
                        oFileName = FD.FileName;
                        //--- 戻り値 ---
                        rtnFlg = true;
                    }
                    FD.Dispose();
                }
                // False here means the user cancelled, so the caller does not start the timer.
                return rtnFlg;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                oFileName = "";
                // The out parameter has to be set on this path as well, because the catch exits
                // the method.
                return false;
            }
        }
    }
}
