/*
 * Lets the user pick up to four sort columns, each ascending or descending, plus a paper size and
 * orientation, and exports a list sorted that way into an Excel template. On load, the sort
 * choices are read from the SortNo column of the "M_Bilong" list table: the slot is the absolute
 * value, and a negative sign means descending. The Excel button builds an ORDER BY string from the
 * combos, fetches the data, writes it into one of four template sheets and deletes the other
 * three. Any change to a combo or direction sets WriteFlg, and on closing the user is asked
 * whether to write the chosen order back to the table.
 */
namespace Elbevel
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Configuration;
    using System.Text;
    using ElbevelBaseForm;
    using DataAccess;
    using System.Drawing.Text;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class ELBEVEL_5310 : ElbevelBaseForm.BaseForm
    {
        #region パブリックメソッド

        /// メインフォームの初期化処理です。
        public ELBEVEL_5310()
        {
            // Only builds the controls and hooks the handlers; the list data is not loaded until
            // the Load event calls DataRead.
            InitializeComponent();
        }
        #endregion

        #region private メソッド

        /// 画面初期表示時のデータ表示
        private void DataRead()
        {
            // dtMListOut must be filled before any SortListSet call, because each call copies it;
            // if loading throws, only a message is shown and the combos stay unbound.
            try
            {
                // 並び順リスト用のデータ取得
                this.dtMListOut = this.pdbMListOut.GetSpecificTableList("M_Bilong");

                // 各並び順＆昇/降順のセットアップ
                this.SortListSet(this.cbxSort1, 1, this.rbtnASC1, this.rbtnDESC1);
                this.SortListSet(this.cbxSort2, 2, this.rbtnASC2, this.rbtnDESC2);
                this.SortListSet(this.cbxSort3, 3, this.rbtnASC3, this.rbtnDESC3);
                this.SortListSet(this.cbxSort4, 4, this.rbtnASC4, this.rbtnDESC4);

                // Filling the combos raised the change handlers; nothing has been changed yet.
                this.WriteFlg = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 並び順＆昇/降順のセットアップ
        private void SortListSet(ComboBox Cbx, int No, RadioButton RbtnASC, RadioButton RbtnDESC)
        {
            try
            {
                // Each combo gets its own copy so the four combos do not share one selection
                // position, and so the extra blank row never enters dtMListOut, which DataWrite
                // saves.
                DataTable dtSort = this.dtMListOut.Copy();
                DataRow drNew = dtSort.NewRow();
                // The blank row gets ID 99999 and leaves Field_Name unset; inserted at position 0,
                // it is the first entry, and choosing it makes MakeOrderSql and SortNoWrite skip
                // this slot.
                drNew[this.dtMListOut.Columns["ID"].ColumnName] = 99999;

                // 無し用の項目をセット
                dtSort.Rows.InsertAt(drNew, 0);

                // 「並び順」用設定
                Cbx.DisplayMember = "Text_Name";
                Cbx.ValueMember = "Field_Name";
                Cbx.DataSource = dtSort;

                // Finds the row assigned to this slot in either direction. For example, with No =
                // 2 this matches SortNo 2 or -2, and only the first match is used.
                DataRow[] dr = dtSort.Select("SortNo = " + No.ToString() + " OR SortNo = -" + No.ToString());
                if (dr.Length > 0)
                {
                    Cbx.SelectedValue = dr[0]["Field_Name"].ToString();

                    // A negative SortNo means descending. For example, -2 puts that field in slot
                    // 2 with the DESC button checked. These Checked changes also raise
                    // rbtnAscDesc_CheckedChanged.
                    if (int.Parse(dr[0]["SortNo"].ToString()) < 0)
                    {
                        RbtnASC.Checked = false;
                        RbtnDESC.Checked = true;
                    }
                    else
                    {
                        RbtnASC.Checked = true;
                        RbtnDESC.Checked = false;
                    }
                }
                else
                {
                    // With no saved field for this slot, the blank entry is shown and neither
                    // direction is checked; the slot stays ignored until a field is chosen.
                    Cbx.SelectedIndex = 0;
                    RbtnASC.Checked = false;
                    RbtnDESC.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 「並び順」内容からSQLの「ORDER BY」文を作成
        private string MakeOrderSql()
        {
            try
            {
                StringBuilder sbSort = new StringBuilder();
                // Records whether any earlier slot has written a field, so a comma goes only
                // between fields and never before the first.
                bool sortFlg = false;

                // 1個目の項目
                if (!string.IsNullOrEmpty(this.cbxSort1.SelectedValue.ToString()))
                {
                    sbSort.Append(this.cbxSort1.SelectedValue.ToString());
                    if (this.rbtnDESC1.Checked)
                    {
                        sbSort.Append(" DESC ");
                    }
                    sortFlg = true;
                }

                // 2個目の項目
                if (!string.IsNullOrEmpty(this.cbxSort2.SelectedValue.ToString()))
                {
                    if (sortFlg)
                    {
                        sbSort.Append(",");
                    }
                    sbSort.Append(this.cbxSort2.SelectedValue.ToString());
                    if (this.rbtnDESC2.Checked)
                    {
                        sbSort.Append(" DESC ");
                    }
                    sortFlg = true;
                }

                // 3個目の項目
                if (!string.IsNullOrEmpty(this.cbxSort3.SelectedValue.ToString()))
                {
                    if (sortFlg)
                    {
                        sbSort.Append(",");
                    }
                    sbSort.Append(this.cbxSort3.SelectedValue.ToString());
                    if (this.rbtnDESC3.Checked)
                    {
                        sbSort.Append(" DESC ");
                    }
                    sortFlg = true;
                }

                // 4個目の項目
                if (!string.IsNullOrEmpty(this.cbxSort4.SelectedValue.ToString()))
                {
                    if (sortFlg)
                    {
                        sbSort.Append(",");
                    }
                    sbSort.Append(this.cbxSort4.SelectedValue.ToString());
                    if (this.rbtnDESC4.Checked)
                    {
                        sbSort.Append(" DESC ");
                    }
                    sortFlg = true;
                }

                // For example, slot 1 "Code" ascending, slot 2 blank, slot 3 "Name" descending
                // gives "Code,Name DESC ". If every slot is blank, the result is an empty string.
                return sbSort.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// 印刷プロパティをEXCELに反映する。
        /// </summary>
        private void SetProperty(ExcelDao excl)
        {
            try
            {
                // 用紙サイズ
                if (this.rbtnA4.Checked)
                {
                    // The two buttons share a group box, so at most one of these branches sets the
                    // size.
                    excl.SetSheetSize = ExcelDao.SheetSize.A4;
                }
                if (this.rbtnB5.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.B5;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Excel was already opened by ExcelOut, so it is closed here when applying the
                // properties fails.
                excl.AppClose();
            }
        }

        /// EXCEL出力
        private void ExcelOut()
        {
            try
            {
                bool bolRet = false;
                ExcelDao excl = new ExcelDao();

                // An empty string comes back both when no slot is set and when building the string
                // failed.
                string OrderSql = this.MakeOrderSql();

                // 所属マスターデータ取得
                DataTable dt = this.pdbMListOut.GetSpecificData_Bilong(base.CompeCode, OrderSql);
                // Excel is started once the data is read, so a failed read leaves no Excel open.
                excl.AppOpen();

                // プログレスバーダイアログの表示
                ProgressDialog pDialog = new ProgressDialog();
                pDialog.Title = "処理中";
                pDialog.Message = "  ★☆★　所 属 一 覧 作 成 中  ★☆★　";
                pDialog.Message2 = "";
                pDialog.Minimum = 0;
                // One step more than the row count; the last step is filled by setting Value to
                // Maximum after BilongList returns.
                pDialog.Maximum = dt.Rows.Count + 1;
                pDialog.Value = 0;
                pDialog.Show(this);

                try
                {
                    // Excelテンプレートファイルを開く。
                    string sFileName = Application.StartupPath + System.Configuration.ConfigurationManager.AppSettings["ExcelTempDir"] + @"\大会参加団体名簿.xls";
                    // The template path is the startup folder plus the ExcelTempDir app setting
                    // plus a fixed file name.
                    Excel.Workbook workbook = excl.WkbookOpen(sFileName);

                    // シートのプロパティをセット
                    SetProperty(excl);

                    // シートセレクト
                    int sht = 1;
                    // The sheet number combines both choices: portrait A4 = 1, portrait B5 = 2,
                    // landscape A4 = 3, landscape B5 = 4. For example, landscape B5 gives 1 + 2 +
                    // 1 = 4.
                    if (rbtnWide.Checked)
                    {
                        sht += 2;
                    }
                    if(rbtnB5.Checked)
                    {
                        sht += 1;
                    }

                    // 出力
                    bolRet = excl.BilongList(workbook, "大会参加団体名簿", dt, pDialog, sht);

                    // プログレスバーを最大値にする
                    pDialog.Value = pDialog.Maximum;

                    // シートを削除
                    for (int i = 4; i > 0; i--)
                    {
                        // Removes the three template sheets not chosen, from 4 down to 1. For
                        // example, with sht = 3, sheets 4, 2 and 1 are deleted.
                        if (i != sht)
                        {
                            excl.BilongListDelTemplate(workbook, i);
                        }
                    }

                    // Excel is shown to the user only when BilongList reports success; otherwise
                    // the application is closed.
                    if (bolRet)
                    {
                        excl.AppDisp();
                    }
                    else
                    {
                        excl.AppClose();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Any failure after AppOpen closes Excel, and the finally block still closes
                    // the progress dialog.
                    excl.AppClose();
                }
                finally
                {
                    pDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures before the progress dialog, such as the data read or AppOpen, only show
                // a message.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// データベースにデータを登録する
        private void DataWrite()
        {
            // Clearing comes first, so fields no longer chosen lose their old slot. Slots are then
            // written in order, so a field chosen twice keeps the later one: the same field in
            // slots 1 and 3 is saved as 3.
            try
            {
                // 順序の初期化
                this.SortNoClear();

                // 並び順番号の取得とセット（「1<<並び１<<並び２<<並び３<<並び４<<9999」の順にチェック）
                this.SortNoWrite(this.cbxSort1, 1, this.rbtnDESC1);
                this.SortNoWrite(this.cbxSort2, 2, this.rbtnDESC2);
                this.SortNoWrite(this.cbxSort3, 3, this.rbtnDESC3);
                this.SortNoWrite(this.cbxSort4, 4, this.rbtnDESC4);

                // 所属マスターに並び順と昇降をセットする。
                foreach (DataRow dr in this.dtMListOut.Rows)
                {
                    // 変更された行のみUPDATEを実行
                    if (dr.RowState == DataRowState.Modified)
                    {
                        // Only rows that were changed are sent to the database; rows whose SortNo
                        // stayed null are never updated.
                        this.pdbMListOut.Regist(dr, DbAccessMode.Modified);
                    }
                }

                // The completion message is shown after every changed row has been registered.
                utyMess.ShowMessage(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 順序の初期化
        private void SortNoClear()
        {
            try
            {
                foreach (DataRow dr in this.dtMListOut.Rows)
                {
                    // ソート順番用の項目をセットする
                    if (!string.IsNullOrEmpty(dr["SortNo"].ToString()))
                    {
                        // Rows that are already null are left alone, so this step does not mark
                        // them as modified.
                        dr["SortNo"] = DBNull.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 並び順番号のセット
        private void SortNoWrite(ComboBox Cbx, int No, RadioButton RbtnDESC)
        {
            try
            {
                if (!string.IsNullOrEmpty(Cbx.SelectedValue.ToString()))
                {
                    // Looks up the chosen field in the saved table, not in the combo's copy; if no
                    // row matches, nothing is written for this slot.
                    DataRow[] dr = this.dtMListOut.Select("Field_Name = '" + Cbx.SelectedValue.ToString() + "'");
                    if (dr.Length > 0)
                    {
                        int sortNo = No;
                        if (RbtnDESC.Checked)
                        {
                            // Descending is stored as a negative slot number. For example, slot 2
                            // descending is saved as -2, which SortListSet reads back on the next
                            // load.
                            sortNo = sortNo * -1;
                        }

                        // ソート順番用の項目をセットする
                        dr[0]["SortNo"] = sortNo;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        #endregion

        #region イベントハンドラ

        /// 画面ロード時
        private void ELBEVEL_5310_Load(object sender, EventArgs e)
        {
            try
            {
                // Adds the competition name and the form's Tag to the fixed title prefix.
                this.Text += base.CompeName + " - " + base.Tag;

                // This runs before MListOut is created, because MListOut is built on dbComm.
                base.CreateCommonInstance();

                // DB接続
                this.pdbMListOut = new MListOut(this.dbComm);

                //初期データの表示
                this.DataRead();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 「戻る」クリック時
        private void tsBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 「EXCEL出力」クリック時
        private void tsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EXCEL出力状況確認
                if (!base.ExcelOutStatus)
                {
                    // Export is refused here when ExcelOutStatus is false; the sort order is never
                    // saved by exporting, only when the form closes.
                    utyMess.ShowMessage(221, base.Tag + "は、");
                    return;
                }

                // ExcelOut runs only when the user answers OK.
                System.Windows.Forms.DialogResult Ans = utyMess.ShowMessage(113, "所属一覧表をＥｘｃｅｌ");
                if (Ans == DialogResult.OK)
                {
                    // 一覧表出力
                    ExcelOut();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 「×」クリック
        private void ELBEVEL_5310_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // 登録前内容が変更されていたらメッセージ表示
                if (this.WriteFlg)
                {
                    // Cancel keeps the form open, Yes saves before closing, and any other answer
                    // closes without saving.
                    System.Windows.Forms.DialogResult Ans = utyMess.ShowMessage(117);
                    if (Ans == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // 並び順をセットする。
                    if (Ans == DialogResult.Yes)
                    {
                        // WriteFlg is not reset after saving, because the form is closing.
                        this.DataWrite();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 画面が閉じられる
        private void ELBEVEL_5310_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// 並び順変更時
        private void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the combos in DataRead also raises this handler; DataRead clears WriteFlg
            // afterwards.
            this.WriteFlg = true;
        }

        /// 昇順／降順変更時
        private void rbtnAscDesc_CheckedChanged(object sender, EventArgs e)
        {
             // Flipping a direction raises this for both buttons of the pair; the flag only ever
             // goes to true here and is cleared only by DataRead.
             this.WriteFlg = true;
        }
        #endregion

        #region フィールド

        // ＤＢアクセス
        private MListOut pdbMListOut;


        /// <summary>
        /// The list table is loaded by DataRead, copied for each combo by SortListSet, updated in
        /// place by SortNoClear and SortNoWrite, and saved row by row by DataWrite.
        /// </summary>
        private DataTable dtMListOut;

        //内容変更を画面に記憶する変数
        private bool WriteFlg;

        #endregion

    }
}
