/*
 * A form for choosing up to four sort keys for a member list, each ascending or descending, and
 * exporting that list to an Excel workbook. The sort keys are saved separately for two modes, one
 * reading the M_Member table and the other M_Game. On load, and on each mode switch, DataRead
 * fills four combo boxes from the current mode's field table. Every control edit after that sets
 * WriteFlg, which closing the form and switching modes check before offering DataWrite. Each
 * field's position and direction are stored together in its signed SortNo, which SortListSet reads
 * back and SortNoWrite writes. Export builds an order string from the combo boxes, runs one of two
 * queries with base.CompeCode, and fills a template workbook while a progress dialog is shown.
 */
using System;
using System.Text;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using DataAccess;
using Excel = Microsoft.Office.Interop.Excel;

namespace Elbevel
{
    /// <summary>
    /// M05-10:付加名簿出力
    /// </summary>
    public class ELBEVEL_5110 : ElbevelBaseForm.BaseForm
    {
        #region 共通変数定義
        /// <summary>
        /// Built in Load on the base class's dbComm. Every read and save of sort settings and both
        /// export queries go through it, so none of them may run before Load.
        /// </summary>
        DataAccess.MListOut pdbMListOut;                        // アクセス用クラス（付加名簿参照クラス）

        /// <summary>
        /// Field rows for the current mode (Field_Name, Text_Name, SortNo). DataWrite edits and
        /// saves this table. The combo boxes are bound only to copies of it.
        /// </summary>
        DataTable dtMListOut;                                   // 付加名簿テーブル用
        /// <summary>
        /// True once any sort combo box or ascending/descending button changes, and false again at
        /// the end of each DataRead. Closing the form and switching modes read it to decide whether
        /// to offer a save.
        /// </summary>
        Boolean WriteFlg;                                       // 変更チェック用

        /// <summary>
        /// Starts at 0, meaning no mode chosen yet. It selects both the table DataRead loads and
        /// the query ExcelOut runs.
        /// </summary>
        int ModeNo;                                             // 1：所属別　2：試合別
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ELBEVEL_5110()
        {
            // コンポーネント初期化
            InitializeComponent();
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">センダ クラス</param>
        /// <param name="e">イベント クラス</param>
        /// <returns>なし</returns>
        private void ELBEVEL_5110_Load(object sender, EventArgs e)
        {
            // CreateCommonInstance must run before MListOut is built on dbComm, and DataRead needs
            // pdbMListOut, so these three steps must keep this order.
            try
            {
                //タイトルの設定
                this.Text = this.Text + base.CompeName + " - " + this.Tag;

                // 親フォームで作成しているアクセス用クラスのインスタンスを複製する
                base.CreateCommonInstance();

                // アクセス用クラスのインスタンスを退避する
                pdbMListOut = new MListOut(dbComm);

                //データ取得
                DataRead();           

            }
            catch (Exception Exp)
            {
                // DataRead catches its own errors, so this catch sees only failures from the
                // title, CreateCommonInstance or the MListOut constructor. The message is shown
                // and the form still opens.
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Control.FormCLosingイベント
        /// </summary>
        /// <param name="sender">センダ クラス</param>
        /// <param name="e">イベント クラス</param>
        /// <returns>なし</returns>
        private void ELBEVEL_5110_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for every close, including the one started by tsBack. Without edits,
            // WriteFlg is false and the form closes with no prompt.
            try
            {
                //付加名簿テーブルに異常値がないかチェック
                if (WriteFlg)
                {
                    DialogResult dlRes;
                    // With Cancel, the form stays open. With Yes, the current sort order is saved
                    // to the table for the current mode before closing. Any other answer closes
                    // the form without saving.
                    dlRes = utyMess.ShowMessage(117, "");
                    if (dlRes == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancelling the close keeps the form open with its edits and with
                        // WriteFlg still true, so the next close asks again.
                        e.Cancel = true;
                        return;
                    }
                    if (dlRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        // DataWrite catches and shows its own errors, so a failed save does not
                        // stop the form from closing.
                        DataWrite();
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Control.FormCLosedイベント
        /// </summary>
        /// <param name="sender">センダクラス</param>
        /// <param name="e">イベントクラス</param>
        /// <returns>なし</returns>
        private void ELBEVEL_5110_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #region ツールバーアイテム処理
        /// <summary>
        /// Actionイベント(戻る)
        /// </summary>
        /// <param name="sender">センダクラス</param>
        /// <param name="e">イベントクラス</param>
        /// <returns>なし</returns>
        private void tsBack_Click(object sender, EventArgs e)
        {
            // No unsaved-change check is done here. Close raises FormClosing, and that handler
            // does the check.
            try
            {
                //画面（Form）を閉じる
                this.Close();
            }
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Actionイベント(Excel出力)
        /// </summary>
        /// <param name="sender">センダクラス</param>
        /// <param name="e">イベントクラス</param>
        /// <returns>なし</returns>
        private void tsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Excelが使用可能かどうかをチェックする
                if (!base.ExcelOutStatus)
                {
                    // When base.ExcelOutStatus is false, the export stops here before any Excel
                    // instance is started. this.Tag is passed as part of the message argument.
                    utyMess.ShowMessage(221,this.Tag + "は、");
                    return;
                }
                //出力処理
                if (utyMess.ShowMessage(113, "選手一覧表をＥｘｃｅｌ") != DialogResult.OK) { return; }
                // The export reads the sort keys straight from the controls, so unsaved edits are
                // used as shown.
                ExcelOut();
            }
            #region 例外処理
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// ラジオボタンチェックイベント(所属別／試合別)
        /// </summary>
        /// <remarks>
        /// ・リスト表示データを切り替える
        /// </remarks>
        private void rbtnBilong_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbtnBilong is wired to this handler. CheckedChanged fires when it is checked,
            // and also when selecting rbtnGame unchecks it, so the else branch below handles the
            // switch to game mode.
            try
            {
                //「所属別」が選択された場合
                if (rbtnBilong.Checked)
                {
                    if (WriteFlg)
                    {
                        // The mode has not changed yet at this point, so the ModeNo check confirms
                        // the pending edits belong to the other table. DataWrite saves them there
                        // before DataRead replaces dtMListOut with the new mode's table.
                        if (ModeNo == 2 && utyMess.ShowMessage(118, "") == DialogResult.OK) { DataWrite(); }
                    }
                    //所属順
                    ModeNo = 1;
                }
                //「試合別」が選択された場合
                else
                {
                    // ModeNo is still 1 here, so the pending edits belong to the M_Member table.
                    // With any answer other than OK they are dropped when DataRead reloads.
                    if (WriteFlg)
                    {
                        if (ModeNo == 1 && utyMess.ShowMessage(118, "") == DialogResult.OK) { DataWrite(); }
                    }
                    //試合順
                    ModeNo = 2;
                }

                //データ取得
                DataRead();
            }
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// コンボボックス選択変更時イベント(OnSelectedChanged)
        /// </summary>
        /// <param name="sender">センダクラス</param>
        /// <param name="e">イベントクラス</param>
        private void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change marks the sort order as edited. This includes changes made
            // while the lists are loading, which DataRead clears afterward.
            WriteFlg = true;
        }

        /// <summary>
        /// ラジオボタンクリックイベント(昇順／降順)
        /// </summary>
        /// <remarks>
        /// ・「変更ありに」
        /// </remarks>
        private void rbtnAscDesc_CheckedChanged(object sender, EventArgs e)
        {
            // All eight ascending/descending buttons share this handler. One click checks one
            // button and unchecks its partner, so it can run twice, which only sets the flag
            // again.
            WriteFlg = true;
        }
        #endregion

        #region プライベートメソッド
        #region データ取得
        /// <summary>
        /// データ取得
        /// </summary>
        /// <remarks>
        /// 説明：　データ取得処理
        /// </remarks>
        private void DataRead()
        {
            // Called once from Load and again after each mode change. It replaces dtMListOut and
            // rebinds all four combo boxes from scratch.
            try
            {
                //ラジオボタンチェック補正
                if (!rbtnBilong.Checked && !rbtnGame.Checked)
                {
                    // If neither radio button is checked, the game mode is forced on as a
                    // fallback. The designer normally checks rbtnBilong, so this branch does not
                    // run in that case.
                    rbtnGame.Checked = true;
                }

                //未設定の場合はラジオボタンの状態から決定
                if (ModeNo == 0)
                {
                    // ModeNo is 0 only before the first DataRead. After that, the mode handler
                    // sets it before calling here, so the radio buttons are consulted only once.
                    ModeNo = 1;
                    if (rbtnGame.Checked) { ModeNo = 2; }
                }

                // 付加名簿情報取得
                string tbl = "M_Member";
                // Mode 1 reads M_Member and mode 2 reads M_Game, so each mode keeps its own saved
                // sort order.
                if (ModeNo == 2) { tbl = "M_Game"; }
                // The previous table is dropped without saving. Callers that want pending edits
                // kept must call DataWrite first, as the mode handler does.
                dtMListOut = pdbMListOut.GetSpecificTableList(tbl);

                // コンボボックス用名称の取得
                SortListSet( cbxSort1,1,rbtnASC1,rbtnDESC1);
                SortListSet( cbxSort2,2,rbtnASC2,rbtnDESC2);
                SortListSet( cbxSort3,3,rbtnASC3,rbtnDESC3);
                SortListSet( cbxSort4,4,rbtnASC4,rbtnDESC4);

                // This must stay after the four SortListSet calls. Loading the controls raises the
                // same events as a user edit, so clearing the flag earlier would leave it set
                // after loading.
                WriteFlg = false;
            }
            #region 例外処理
            catch (Exception Exp)
            {
                // Errors inside SortListSet are caught there and never reach this catch. This one
                // sees failures from the table read.
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// リストセット処理
        /// </summary>
        /// <param name="Cbx">コンボボックス</param>
        /// <param name="No">並順No</param>
        /// <param name="RbtnASC">ラジオボタン昇順</param>
        /// <param name="RbtnDESC">ラジオボタン降順</param>
        private void SortListSet(ComboBox Cbx,int No,RadioButton RbtnASC,RadioButton RbtnDESC)
        {
            // Binds one combo box to a copy of dtMListOut, selects the field whose SortNo holds
            // position No, and sets that position's direction buttons from the sign.
            try
            {
                // Each combo box is given its own copy of the table, so inserting the blank row
                // does not add it to dtMListOut. DataWrite loops over dtMListOut and must never
                // see that row.
                DataTable dtCbxList = dtMListOut.Copy();
                DataRow drCbxList = dtCbxList.NewRow();
                // This row has an empty Field_Name and Text_Name and sits at index 0 as the "no
                // sort key" choice. MakeOrderSql and SortNoWrite skip a key whose selected value
                // is an empty string.
                drCbxList["ID"] = 99999;
                // Inserting at index 0 keeps the blank row first, so SelectedIndex 0 always means
                // no key for this position.
                dtCbxList.Rows.InsertAt(drCbxList, 0);   

                // DisplayMember and ValueMember are set before DataSource. The list therefore
                // shows Text_Name, and SelectedValue returns Field_Name, which MakeOrderSql and
                // SortNoWrite read.
                Cbx.DisplayMember = "Text_Name";
                Cbx.ValueMember = "Field_Name";
                Cbx.DataSource = dtCbxList;

                // Each field's SortNo holds its sort key position as a sign-carrying number: 1..4
                // for ascending, -1..-4 for descending. A key selected as position 2 descending is
                // stored as -2, so both signs are searched. If no field holds this position, the
                // blank row at index 0 is selected.
                DataRow[] drs = dtCbxList.Select("SortNo = " + No.ToString() + " OR SortNo = -" + No.ToString());
                // If two rows somehow hold the same position, only the first match, drs[0], is
                // shown.
                if (drs.Length == 0)
                {
                    // The blank row's SelectedValue gives an empty string from ToString, which
                    // marks this position as unused for the export and the save.
                    Cbx.SelectedIndex = 0;
                    // Neither direction button is checked now. MakeOrderSql and SortNoWrite test
                    // only the descending button, so this key counts as ascending if a field is
                    // chosen later.
                    RbtnASC.Checked = false;
                    RbtnDESC.Checked = false;
                }
                else
                {
                    // Setting SelectedValue and the radio buttons here fires the change handlers
                    // and sets WriteFlg. DataRead resets WriteFlg to false only after all four
                    // combo boxes are filled.
                    Cbx.SelectedValue = drs[0]["Field_Name"].ToString();
                    // 昇順／降順の設定
                    if (int.Parse(drs[0]["SortNo"].ToString()) < 0)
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
            }
            #region 例外処理
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        #endregion

        #region Excel出力
        /// <summary>
        /// Excel出力処理
        /// </summary>
        /// <remarks>
        /// 説明：　Excel出力処理
        /// </remarks>
        private void ExcelOut()
        {
            // Steps in order: build the order string, run the query, start Excel, open the
            // template, write the rows, delete the last two sheets, then show Excel or close it.
            try
            {
                // Receives MemberList's result and decides at the end whether Excel is shown or
                // closed. It stays false if MemberList throws.
                Boolean exlFlg = false;

                //ExcelDaoクラスのインスタンス化→ExcelDao(Excelアクセスクラス)
                ExcelDao excl = new ExcelDao();

                // With all four keys blank this is an empty string, and it is passed to the query
                // unchanged.
                string OrderSql = MakeOrderSql();

                DataTable dt;
                // Mode 1 uses the MemberB query and any other value uses MemberG. After DataRead,
                // ModeNo is always 1 or 2.
                if (ModeNo == 1)
                {
                    dt = pdbMListOut.GetSpecificList_MemberB(base.CompeCode, OrderSql);
                }
                else
                {
                    dt = pdbMListOut.GetSpecificList_MemberG(base.CompeCode, OrderSql);
                }

                //Excelアプリケーション作成
                // Excel is started once the data is read, so a failed read leaves no Excel open.
                excl.AppOpen();

                // When the query returns no rows, the Excel instance opened above is closed here,
                // because nothing is exported and no progress dialog has been created yet.
                if (dt.Rows.Count == 0)
                {
                    excl.AppClose();

                    return;
                }

                // The progress dialog is created only when there are rows to write.
                ProgressDialog pgDlg = new ProgressDialog();
                pgDlg.Title = "処理中";
                pgDlg.Message = " ★☆★ 選 手 名 簿 作 成 中 ★☆★ ";
                pgDlg.Message2 = "";
                pgDlg.Minimum = 0;
                // The progress bar uses one step per data row. It is forced to its maximum after
                // MemberList returns, whatever value it reached during the export.
                pgDlg.Maximum = dt.Rows.Count;
                pgDlg.Value = 0;
                pgDlg.Show(this);

                // The inner try covers every step that uses the open workbook, so its catch can
                // close Excel. Failures in the query or in AppOpen go to the outer catch, which
                // does not call AppClose.
                try
                {
                    //テンプレートExcelBookOpen
                    string filepath = System.Windows.Forms.Application.StartupPath + ConfigurationManager.AppSettings["ExcelTempDir"] + "\\選手名簿.xls";
                    Excel.Workbook wbook;
                    wbook = excl.WkbookOpen(filepath);

                    //通信欄の行数チェック
                    int Gyo = 1;
                    // MemberList receives Gyo = 2 when B5 is checked and Gyo = 1 otherwise.
                    if (rbtnB5.Checked) { Gyo++; }

                    //出力設定
                    SetProperty(excl);

                    //Ｅｘｃｅｌ出力（共通メソッド）
                    exlFlg = excl.MemberList(wbook, dt, pgDlg, Gyo, ModeNo);

                    //プログレスバー最大値セット
                    pgDlg.Value = pgDlg.Maximum;

                    // The last two sheets are removed one at a time, starting from the last.
                    // Counting down by one after the first delete points at the sheet that is now
                    // last.
                    int MxSheets = wbook.Sheets.Count;
                    excl.MemberListDelTemplate(wbook, MxSheets);
                    MxSheets -= 1;
                    excl.MemberListDelTemplate(wbook, MxSheets);
                    //Excel表示
                    if (exlFlg == true)
                    {
                        // Excel is shown only when MemberList reported success. Otherwise it is
                        // closed without ever being shown.
                        excl.AppDisp();
                    }
                    else
                    {
                        excl.AppClose();
                    }
                }
                #region 例外処理
                catch (Exception Exp)
                {
                    MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    excl.AppClose();
                }
                finally
                {
                    // The progress dialog is closed even if the export throws. The inner catch
                    // also closes Excel, so neither one is left open after an error.
                    pgDlg.Close();
                }
                #endregion
            }
            #region 例外処理
            catch (Exception Exp)
            {
                // This reaches failures before the inner try, from the query, AppOpen or the
                // empty-result close. The progress dialog does not exist yet at that point.
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// OrderSql作成
        /// </summary>
        /// <remarks>
        /// 説明：　Excel出力時に行う並替え処理
        /// </remarks>
        private string MakeOrderSql()
        {
            try
            {
                // This builds a comma-separated list of the form "Field[ DESC ]" in key order 1 to
                // 4, and blank keys are skipped. For example, key 1 as A ascending, key 2 blank,
                // and key 3 as B descending gives "A,B DESC ". If all four keys are blank, the
                // result is an empty string.
                StringBuilder bld = new StringBuilder();
                Boolean cmmFlg = false;
                //並替えの作成
                if (!string.IsNullOrEmpty(cbxSort1.SelectedValue.ToString()))        // 並替え1
                {
                    bld.Append(cbxSort1.SelectedValue.ToString());
                    // The space after DESC stays in the result. For example, key 1 as A descending
                    // and key 2 as B ascending gives "A DESC ,B".
                    if (rbtnDESC1.Checked) { bld.Append(" DESC "); }
                    cmmFlg = true;
                }
                // Nothing here removes a field chosen in more than one combo box, so it can appear
                // twice in the result.
                if (!string.IsNullOrEmpty(cbxSort2.SelectedValue.ToString()))       // 並替え2
                {
                    // cmmFlg tracks whether anything has been appended yet, so a comma goes in
                    // only between keys, even when earlier keys are blank.
                    if (cmmFlg) { bld.Append(","); }
                    bld.Append(cbxSort2.SelectedValue.ToString());
                    if (rbtnDESC2.Checked) { bld.Append(" DESC "); }
                    cmmFlg = true;
                }
                if (!string.IsNullOrEmpty(cbxSort3.SelectedValue.ToString()))       // 並替え3
                {
                    if (cmmFlg) { bld.Append(","); }
                    bld.Append(cbxSort3.SelectedValue.ToString());
                    if (rbtnDESC3.Checked) { bld.Append(" DESC "); }
                    cmmFlg = true;
                }
                if (!string.IsNullOrEmpty(cbxSort4.SelectedValue.ToString()))       // 並替え4
                {
                    if (cmmFlg) { bld.Append(","); }
                    bld.Append(cbxSort4.SelectedValue.ToString());
                    if (rbtnDESC4.Checked) { bld.Append(" DESC "); }
                    cmmFlg = true;
                }

                return bld.ToString();
            }
            #region 例外処理
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An empty string here is the same as choosing no keys, so ExcelOut goes on with
                // the export after this message.
                return "";
            }
            #endregion
        }

        /// <summary>
        /// Excelプロパティー設定処理
        /// </summary>
        /// <remarks>
        /// 説明：　Excelプロパティー設定処理
        /// </remarks>
        void SetProperty(ExcelDao excl)
        {
            // The size comes only from these two buttons. If neither is checked, SetSheetSize is
            // not assigned at all.
            try
            {
                //用紙サイズの設定
                if (rbtnA4.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.A4;
                }
                if (rbtnB5.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.B5;
                }
            }
            #region 例外処理
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                excl.AppClose();
            }
            #endregion
        }
        #endregion        

        #region データ出力
        /// <summary>
        /// データ出力処理
        /// </summary>
        /// <remarks>
        /// 説明：　データ出力処理（表示順序をM_Member表示順序に保存する処理）
        /// </remarks>
        private void DataWrite()
        {
            // WriteFlg is not cleared here. Each caller next either closes the form or calls
            // DataRead, which clears it.
            try
            {
                // Every SortNo is cleared before the four positions are written, so a field that
                // is no longer chosen loses its old position. Without this step, two fields could
                // end up holding the same number.
                SortNoClear();
                SortNoWrite(cbxSort1, 1, rbtnDESC1);
                SortNoWrite(cbxSort2, 2, rbtnDESC2);
                SortNoWrite(cbxSort3, 3, rbtnDESC3);
                SortNoWrite(cbxSort4, 4, rbtnDESC4);

                //変更レコードを更新対象とする
                foreach (DataRow drTarget in dtMListOut.Rows)
                {
                    // Only rows changed by the clear or write steps are sent to Regist. Rows whose
                    // SortNo was already empty and stayed empty are not touched.
                    if (drTarget.RowState == DataRowState.Modified)
                    {
                        // If Regist throws, the loop stops, the remaining modified rows are not
                        // sent, and the success message below is not shown.
                        pdbMListOut.Regist(drTarget, DataAccess.DbAccessMode.Modified);   //更新
                    }
                }

                //メッセージ表示
                utyMess.ShowMessage(1);
            }
            #region 例外処理
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// ソートNoクリア処理
        /// </summary>
        /// <remarks>
        /// 説明：　画面で表示している並び順を全消しする作業
        /// </remarks>
        void SortNoClear()
        {
            try
            {
                foreach (DataRow dr in dtMListOut.Rows)
                {
                    // Both DBNull and an empty value give an empty string from ToString, so both
                    // are treated as already cleared and left alone.
                    if (!string.IsNullOrEmpty(dr["SortNo"].ToString()))
                    {
                        dr["SortNo"] = DBNull.Value;
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ソートNo書き込み処理
        /// </summary>
        /// <remarks>
        /// 説明：　選択した並び順データを画面dtMListOutに登録する作業
        /// </remarks>
        void SortNoWrite(ComboBox Cbx, int No, RadioButton RbtnDESC)
        {
            try
            {
                // The blank row's value gives an empty string, so a position left on the blank row
                // writes nothing and its field keeps the DBNull from SortNoClear.
                if (!string.IsNullOrEmpty(Cbx.SelectedValue.ToString()))
                {
                    // Only the first matching row is updated. If the same field is chosen in two
                    // combo boxes, the later call overwrites the earlier one, so the field keeps
                    // only the last position written.
                    DataRow[] drs = dtMListOut.Select("Field_Name = '" + Cbx.SelectedValue.ToString() + "'");
                    // When no row has this Field_Name, nothing is written for this position and no
                    // error is raised.
                    if (drs.Length > 0)
                    {
                        int DescNo = No;
                        if(RbtnDESC.Checked) {DescNo = DescNo * -1;}
                        // The sign carries the direction. With No = 3 and descending checked, the
                        // stored value is -3, which SortListSet reads back as position 3 in
                        // descending order.
                        drs[0]["SortNo"] = DescNo;
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show(this, Exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Windows フォーム デザイナで生成されたコード 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tsMaster;
        private System.Windows.Forms.ToolStripButton tsBack;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbtnB5;
        private System.Windows.Forms.RadioButton rbtnA4;
        private System.Windows.Forms.ComboBox cbxSort1;
        private System.Windows.Forms.ComboBox cbxSort4;
        private System.Windows.Forms.ComboBox cbxSort3;
        private System.Windows.Forms.ComboBox cbxSort2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnGame;
        private System.Windows.Forms.RadioButton rbtnBilong;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnDESC1;
        private System.Windows.Forms.RadioButton rbtnASC1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbtnDESC4;
        private System.Windows.Forms.RadioButton rbtnASC4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbtnDESC3;
        private System.Windows.Forms.RadioButton rbtnASC3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbtnDESC2;
        private System.Windows.Forms.RadioButton rbtnASC2;

        /// <summary>
        /// Dispose メソッド（オーバーライド）
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The controls are disposed
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELBEVEL_5110));
            this.tsMaster = new System.Windows.Forms.ToolStrip();
            this.tsBack = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnB5 = new System.Windows.Forms.RadioButton();
            this.rbtnA4 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC4 = new System.Windows.Forms.RadioButton();
            this.rbtnASC4 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC3 = new System.Windows.Forms.RadioButton();
            this.rbtnASC3 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC2 = new System.Windows.Forms.RadioButton();
            this.rbtnASC2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnDESC1 = new System.Windows.Forms.RadioButton();
            this.rbtnASC1 = new System.Windows.Forms.RadioButton();
            this.cbxSort4 = new System.Windows.Forms.ComboBox();
            this.cbxSort3 = new System.Windows.Forms.ComboBox();
            this.cbxSort2 = new System.Windows.Forms.ComboBox();
            this.cbxSort1 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnGame = new System.Windows.Forms.RadioButton();
            this.rbtnBilong = new System.Windows.Forms.RadioButton();
            this.tsMaster.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.tsMaster.Size = new System.Drawing.Size(532, 28);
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
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.rbtnB5);
            this.groupBox5.Controls.Add(this.rbtnA4);
            this.groupBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox5.Location = new System.Drawing.Point(368, 40);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(152, 80);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "用紙サイズ";
            // 
            // rbtnB5
            // 
            this.rbtnB5.AutoSize = true;
            this.rbtnB5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnB5.Location = new System.Drawing.Point(30, 54);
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
            this.rbtnA4.Location = new System.Drawing.Point(30, 22);
            this.rbtnA4.Name = "rbtnA4";
            this.rbtnA4.Size = new System.Drawing.Size(58, 20);
            this.rbtnA4.TabIndex = 120;
            this.rbtnA4.TabStop = true;
            this.rbtnA4.Text = "Ａ４";
            this.rbtnA4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cbxSort4);
            this.groupBox1.Controls.Add(this.cbxSort3);
            this.groupBox1.Controls.Add(this.cbxSort2);
            this.groupBox1.Controls.Add(this.cbxSort1);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(4, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 218);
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
            this.groupBox7.Location = new System.Drawing.Point(290, 145);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(179, 36);
            this.groupBox7.TabIndex = 123;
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
            this.groupBox6.Location = new System.Drawing.Point(290, 104);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(179, 36);
            this.groupBox6.TabIndex = 122;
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
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.rbtnDESC2);
            this.groupBox4.Controls.Add(this.rbtnASC2);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox4.Location = new System.Drawing.Point(290, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(179, 36);
            this.groupBox4.TabIndex = 121;
            this.groupBox4.TabStop = false;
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
            this.groupBox3.Location = new System.Drawing.Point(290, 22);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(179, 36);
            this.groupBox3.TabIndex = 120;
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
            // cbxSort4
            // 
            this.cbxSort4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort4.FormattingEnabled = true;
            this.cbxSort4.Location = new System.Drawing.Point(25, 157);
            this.cbxSort4.Name = "cbxSort4";
            this.cbxSort4.Size = new System.Drawing.Size(238, 24);
            this.cbxSort4.TabIndex = 111;
            this.cbxSort4.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort3
            // 
            this.cbxSort3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort3.FormattingEnabled = true;
            this.cbxSort3.Location = new System.Drawing.Point(25, 116);
            this.cbxSort3.Name = "cbxSort3";
            this.cbxSort3.Size = new System.Drawing.Size(238, 24);
            this.cbxSort3.TabIndex = 109;
            this.cbxSort3.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort2
            // 
            this.cbxSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort2.FormattingEnabled = true;
            this.cbxSort2.Location = new System.Drawing.Point(25, 75);
            this.cbxSort2.Name = "cbxSort2";
            this.cbxSort2.Size = new System.Drawing.Size(238, 24);
            this.cbxSort2.TabIndex = 107;
            this.cbxSort2.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // cbxSort1
            // 
            this.cbxSort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort1.FormattingEnabled = true;
            this.cbxSort1.Location = new System.Drawing.Point(25, 34);
            this.cbxSort1.Name = "cbxSort1";
            this.cbxSort1.Size = new System.Drawing.Size(238, 24);
            this.cbxSort1.TabIndex = 105;
            this.cbxSort1.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.rbtnGame);
            this.groupBox2.Controls.Add(this.rbtnBilong);
            this.groupBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.groupBox2.Location = new System.Drawing.Point(4, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(340, 80);
            this.groupBox2.TabIndex = 119;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "シート別条件";
            // 
            // rbtnGame
            // 
            this.rbtnGame.AutoSize = true;
            this.rbtnGame.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnGame.Location = new System.Drawing.Point(184, 34);
            this.rbtnGame.Name = "rbtnGame";
            this.rbtnGame.Size = new System.Drawing.Size(74, 20);
            this.rbtnGame.TabIndex = 121;
            this.rbtnGame.Text = "試合別";
            this.rbtnGame.UseVisualStyleBackColor = true;
            // 
            // rbtnBilong
            // 
            this.rbtnBilong.AutoSize = true;
            this.rbtnBilong.Checked = true;
            this.rbtnBilong.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnBilong.Location = new System.Drawing.Point(26, 34);
            this.rbtnBilong.Name = "rbtnBilong";
            this.rbtnBilong.Size = new System.Drawing.Size(74, 20);
            this.rbtnBilong.TabIndex = 120;
            this.rbtnBilong.TabStop = true;
            this.rbtnBilong.Text = "所属別";
            this.rbtnBilong.UseVisualStyleBackColor = true;
            this.rbtnBilong.CheckedChanged += new System.EventHandler(this.rbtnBilong_CheckedChanged);
            // 
            // ELBEVEL_5110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(532, 402);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tsMaster);
            this.Name = "ELBEVEL_5110";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "選手名簿出力";
            this.Text = "トーナメント表お助け隊 － ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ELBEVEL_5110_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ELBEVEL_5110_FormClosing);
            this.Load += new System.EventHandler(this.ELBEVEL_5110_Load);
            this.Controls.SetChildIndex(this.tsMaster, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.tsMaster.ResumeLayout(false);
            this.tsMaster.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
