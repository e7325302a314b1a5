/*
 * Lets the user map each sheet of an imported Excel file to a linkage item. Each row pairs a
 * sheet's column title with a combo of linkage items. On load, MReration supplies the combo's
 * Remarks/FldNo list and WReration supplies the sheet names, which become tabs. TReration supplies
 * the mapping rows, held in one DataTable. A single grid moves between the tab pages and shows
 * that table filtered by the selected sheet's name. On save, every row is first registered as
 * deleted through TReration, then the whole table is registered again, and the form closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using DataAccess;

using ElbevelBaseForm;

namespace Elbevel
{
    //------------------------------------------------------------------
    // 他都市読込 - 基本シート関連付け設定
    //------------------------------------------------------------------
    public partial class ELBEVEL_3220 : BaseForm
    {
        //--------------------------------------------------------------
        // クラス変数
        //--------------------------------------------------------------
        private MReration   pdbMReration;
        /// <summary>
        /// Reads the joined mapping rows and writes them back on save.
        /// </summary>
        private TReration   pdbTReration;
        /// <summary>
        /// Holds the mapping rows of every sheet; the grid shows its DefaultView, narrowed to one
        /// sheet at a time by RowFilter.
        /// </summary>
        private DataTable   pdtTReration;
        /// <summary>
        /// Only used here to list the sheet names that become tabs.
        /// </summary>
        private WReration   pdbWReration;
        /// <summary>
        /// The tab page that currently hosts dgvData; TabSheetDisp compares it with the selected
        /// tab to decide whether the grid must move.
        /// </summary>
        private TabPage     bkTabPage;
        /// <summary>
        /// Gates the unsaved-changes prompt in FormClosing.
        /// </summary>
        private bool        WriteFlg = false;

        //--------------------------------------------------------------
        // フォームロード時
        //--------------------------------------------------------------
        private void ELBEVEL_3220_Load(object sender, EventArgs e)
        {
            try
            {
                // Appends the competition name and the Tag text to the designer title, e.g.
                // "トーナメント表お助け隊 － " + name + " - Excel項目連携設定".
                Text = Text + CompeName + " - " + Tag;

                // Called before dbComm is handed to the three data-access objects below.
                CreateCommonInstance();

                pdbMReration        = new MReration(dbComm);
                pdbTReration        = new TReration(dbComm);
                pdbWReration        = new WReration(dbComm);

                // Column bindings are set before DataRead assigns the DataSource, so the grid
                // binds by DataPropertyName instead of generating columns.
                SetDataGridViewProperty();

                DataRead();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        // フォームが閉じられる時
        //--------------------------------------------------------------
        private void ELBEVEL_3210_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the flag is set, a Cancel answer to message 105 keeps the form open.
                if (WriteFlg == true)
                {
                    if (utyMess.ShowMessage(105, "内容が変更されています。" + "\n"
                                                    + Tag) == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        // 「戻る」クリック時
        //--------------------------------------------------------------
        private void tsBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing still passes through FormClosing, so the change prompt applies here too.
                Close();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        // 「登録」クリック時
        //--------------------------------------------------------------
        private void tsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // DataWrite runs only when the confirmation returns OK.
                if (utyMess.ShowMessage(101, "項目の連携を") == DialogResult.OK)
                {
                    DataWrite();
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        // シートがクリック時
        //--------------------------------------------------------------
        private void tcSheet_TabIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires whenever the selected tab changes and refilters the shared table for the
                // newly selected sheet.
                TabSheetDisp();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        //RowPostPaint　NO表示処理
        //--------------------------------------------------------------
        private void dgvTeam_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // RowIndex is zero-based, so the first row is drawn as "1" and row index 9 as
                // "10".
                int rowIdx = e.RowIndex;
                rowIdx += 1;
                //行位置を取得
                int posX = e.RowBounds.Location.X;
                int posY = e.RowBounds.Location.Y;
                //座標　調整
                Point p = new Point(posX + 40, posY + 4);
                // With right-to-left direction, the number's right end sits near posX + 40, so
                // one-digit and two-digit numbers line up on the right.
                StringFormat f = new StringFormat();
                f.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                SolidBrush b = new SolidBrush(dgvData.DefaultCellStyle.ForeColor);
                try
                {
                    //行位置に行数を描く
                    e.Graphics.DrawString(rowIdx.ToString(), dgvData.DefaultCellStyle.Font, b, p, f);
                }
                finally
                {
                    // The brush and the format are created for each painted row and disposed even
                    // if drawing fails.
                    b.Dispose();
                    f.Dispose();
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling the data error stops the grid's default error dialog, for example when a
            // FldNo value has no matching combo item.
            // Mono's combo cell parses the shown REMARKS as FldNo on commit: the chosen value is put in.
            ComboBox cmb = dgvData.EditingControl as ComboBox;
            // Acts only on a commit error while a combo editor is open with a selected item: that
            // item's value is written to the cell, then the failed edit is discarded.
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0 && cmb != null && cmb.SelectedValue != null)
            {
                dgvData.CurrentCell.Value = cmb.SelectedValue;
                dgvData.CancelEdit();
            }
            // Set for every context, not just commit.
            e.Cancel = true;
        }

        //==============================================================
        //  各プロシージャ処理
        //==============================================================
        //--------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------
        public ELBEVEL_3220()
        {
            // Designer setup only; data loading waits for the Load event, when dbComm is
            // available.
            InitializeComponent();
        }
        //--------------------------------------------------------------
        // DataGridView設定
        //--------------------------------------------------------------
        private void SetDataGridViewProperty()
        {
            try
            {
                // Without this, binding the DataTable would add a column for each of its fields
                // next to the four designer columns.
                dgvData.AutoGenerateColumns = false;
                dgvData.Columns["col_SheetName"].DataPropertyName   = "SheetName";
                dgvData.Columns["col_Title"].DataPropertyName       = "Name";
                // col_DataName and the hidden col_FldNo share the FldNo field: the combo shows
                // Remarks for that number, and the hidden column holds the raw value.
                dgvData.Columns["col_DataName"].DataPropertyName    = "FldNo";
                dgvData.Columns["col_FldNo"].DataPropertyName       = "FldNo";
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------
        // データ取得
        //--------------------------------------------------------------
        private void DataRead()
        {
            try
            {
                //項目NOリスト
                DataTable dtMReration = pdbMReration.GetSpecificList();
                // Each combo cell shows the Remarks text and stores the matching FldNo, so cell
                // values must be numbers present in this list.
                col_DataName.DataSource = dtMReration;
                col_DataName.DisplayMember = "Remarks";
                col_DataName.ValueMember = "FldNo";

                //シート名一覧取得
                DataTable dtSheet = pdbWReration.GetSheetNameList();
                // With no sheets, no tab is renamed or added, the mapping table is never loaded,
                // and the grid stays empty.
                if (dtSheet.Rows.Count == 0)
                {
                    return;
                }
                // Sheet order sets tab order: index 0 reuses the designer page, and later indexes
                // get new pages.
                for (int i = 0; i < dtSheet.Rows.Count; i++)
                {
                    TabAdd(i, dtSheet.Rows[i]["SheetName"].ToString());
                }
                //データ取得
                pdtTReration = pdbTReration.GetSpecificJoinList();

                for (int i = 0; i < pdtTReration.Rows.Count; i++)
                {
                    // A null or empty FldNo becomes 0, so the combo and the hidden column both get
                    // a number instead of an empty value.
                    if (string.IsNullOrEmpty(pdtTReration.Rows[i]["FldNo"].ToString()))
                    {
                        pdtTReration.Rows[i]["FldNo"] = 0;
                    }
                }
                // The grid starts on tabPage1, which TabAdd renamed to the first sheet, so the
                // first TabSheetDisp sees no page change and leaves the grid in place.
                bkTabPage = tabPage1;

                // Applies the first sheet's filter and binds the grid.
                TabSheetDisp();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------
        // データ登録
        //--------------------------------------------------------------
        private void DataWrite()
        {
            try
            {
                //-Gridﾃﾞｰﾀが編集中であれば終了させる
                dgvData.EndEdit();
                //項目NOを保存
                int intIdx = dgvData.CurrentRow.Index;
                // EndEdit above commits the open combo first. The current row's combo value is
                // then copied to the hidden column as an int, and an empty value becomes 0.
                if (!string.IsNullOrEmpty(dgvData.Rows[intIdx].Cells["col_DataName"].Value.ToString()))
                {
                    dgvData.Rows[intIdx].Cells["col_FldNo"].Value = int.Parse(dgvData.Rows[intIdx].Cells["col_DataName"].Value.ToString());
                }
                else
                {
                    dgvData.Rows[intIdx].Cells["col_FldNo"].Value = 0;
                }
                //絞込解除
                pdtTReration.DefaultView.RowFilter = "";

                //-W基ﾃﾞｰﾀ読込項目情報登録
                foreach (DataRow dr in pdtTReration.Rows)
                {
                    // Each row's mapping is deleted before the whole table is registered below.
                    // The W data (the file's titles) stays: the import joins it.
                    pdbTReration.Regist(dr, DbAccessMode.Deleted);
                }

                //-T読込項目情報登録
                pdbTReration.Regist(pdtTReration, pdtTReration);

                //-画面再表示フラグをセット
                DialogResult = DialogResult.OK;

                // DialogResult.OK tells the caller to redisplay; it is set before closing.
                Close();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------
        // データ絞込み
        //--------------------------------------------------------------
        private void TabSheetDisp()
        {
            try
            {
                // Stays false when the selected tab already hosts the grid, as on the first call
                // from DataRead.
                Boolean blnPageChange = false;
                //シート名
                string strSheetName = tcSheet.SelectedTab.Name;
                //切替えflag
                if (bkTabPage.Name != strSheetName)
                {
                    // The same grid instance is moved, not copied: it is removed from the old page
                    // here and added to the new page below.
                    bkTabPage.Controls.Remove(dgvData);
                    blnPageChange = true;
                }
                //絞込文字列
                string strWhere = "SheetName = " + "'" + strSheetName.Replace("'", "''") + "'";
                //TabPage取得
                bkTabPage = tcSheet.TabPages[strSheetName];
                //切替後のデータグリッド表示
                if (blnPageChange == true)
                {
                    bkTabPage.Controls.Add(dgvData);
                }
                // The filter is set on DefaultView, which is the view the grid shows when bound to
                // the table.
                pdtTReration.DefaultView.RowFilter = strWhere;
                //情報のセット
                dgvData.DataSource = pdtTReration;
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------
        // シートのタブ作成
        //--------------------------------------------------------------
        private void TabAdd(int No, string str)
        {
            // Tab names double as filter keys in TabSheetDisp, so each page's Name must equal the
            // sheet name exactly.
            try
            {
                //先頭ページだけはTAG名を付け替え
                if (No == 0)
                {
                    // The designer's page is renamed instead of replaced because dgvData already
                    // sits on it.
                    this.tabPage1.Name = str;
                    this.tabPage1.Text = str;
                }
                else
                {
                    //TabPage オブジェクトの作成
                    TabPage tp = new TabPage();
                    //TabPage を登録する
                    tcSheet.TabPages.Add(tp);

                    //TabPage のプロパティ設定
                    tp.Location = new Point(this.tabPage1.Location.X, this.tabPage1.Location.Y);                   
                    // The page is added to tcSheet first and named afterwards; TabSheetDisp finds
                    // it by this Name.
                    tp.Name = str;
                    tp.Padding = new System.Windows.Forms.Padding(3);
                    tp.TabIndex = No;
                    tp.Text = str;
                    tp.UseVisualStyleBackColor = true;
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------
        // 指定文字列取得
        //--------------------------------------------------------------
        private string GetSheetName(int No)
        {
            try
            {
                // Builds a control name from the number, e.g. 3 gives "dgvData3".
                return "dgvData" + No.ToString().Trim();
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        //--------------------------------------------------------------
        // ファイル名取得
        //--------------------------------------------------------------
        private Boolean GetFileName(string DirName, string iFileName, out string oFileName)
        {
            try
            {
                // Returns false with an empty name when the dialog is cancelled or an exception is
                // shown.
                Boolean blnRet   = false;
                oFileName = "";

                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    // ダイアログのタイトルを設定します
                    fileDialog.Title = "読込Excelファイル指定";
                    // 初期表示のディレクトリを設定します
                    fileDialog.InitialDirectory = DirName;
                    // 初期表示のファイル名を設定します
                    fileDialog.FileName = iFileName;
                    // フィルタを設定します
                    fileDialog.Filter = "Excel ファイル|*.xls|すべてのファイル|*.*";
                    // ダイアログが閉じる時のディレクトリを記憶するには true にします
                    fileDialog.RestoreDirectory = true;

                    // 読み取り専用チェックボックスを表示します
                    fileDialog.ShowReadOnly = true;
                    // 読み取り専用で開く時は true にします
                    fileDialog.ReadOnlyChecked = true;
                    //ダイアログの表示
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result fills the output path and returns true.
                        oFileName = fileDialog.FileName;
                        blnRet = true;
                    }
                    fileDialog.Dispose();
                }

                // ShowReadOnly and ReadOnlyChecked only set the dialog's check box; the returned
                // path is all that leaves this method.
                return blnRet;
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                oFileName = "";
                return false;
            }
        }


    }
}
