/*
 * Lists the games of the current competition in a grid whose check box column holds the strings
 * "true" or "false", and acts on the ticked games. The re-sort button renumbers each ticked game's
 * entrant rows and saves them one at a time through TCompe.Regist. The Excel button renumbers
 * SEQ_NO the same way and then writes one tournament sheet per game into a workbook opened from a
 * template. Load must run first, because it builds the two data access objects and binds the grid
 * that every later handler reads. Each handler catches its own exceptions and reports them in a
 * message box, so a failure never closes the form.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using ElbevelBaseForm;
using Utility;
using DataAccess;

namespace Elbevel
{
    public partial class ELBEVEL_5010 : BaseForm
    {
        /// <summary>
        /// pdbMGame supplies the game list and pdbTCompe reads and updates entrant rows. Both stay
        /// null until Load, so any handler that runs before Load, or after Load has failed, would
        /// throw on them.
        /// </summary>
        MGame pdbMGame = null;
        TCompe pdbTCompe = null;
        // データテーブル
        DataTable dtMGame = null;

        //-----------------------------------------------------------
        #region　初期化

        public ELBEVEL_5010()
        {
            // Only the designer controls are built here. Database access is set up later in the
            // Load handler.
            InitializeComponent();
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Form Load時処理
        /// </summary>
        //-----------------------------------------------------------
        private void ELBEVEL_5010_Load(object sender, EventArgs e)
        {
            // The title joins the designer caption, the competition name and the Tag text
            // "トーナメント表出力". Any failure in these steps is shown in a message box and leaves the
            // grid empty or unbound.
            try
            {
                // タイトル設定
                Text = this.Text + this.CompeName + " - " + Tag;

                // DB接続
                CreateCommonInstance();
                // Both objects are given this.dbComm, which is read only after
                // CreateCommonInstance has been called on the line above.
                pdbMGame = new MGame(this.dbComm);
                pdbTCompe = new TCompe(this.dbComm);

                // DataGridView初期化
                SetDataGridViewProperty();

                // データ表示
                DataRead("");
            }
            catch (Exception ex)
            {
                // The same pattern recurs in every handler: the exception text is shown with the
                // form title as caption, and processing stops.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Form Close時処理
        /// </summary>
        //--------------------------------------------------------------------------
        private void ELBEVEL_5010_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Form Closed時処理
        /// </summary>
        //--------------------------------------------------------------------------
        private void ELBEVEL_5010_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion
        //--------------------------------------------------------------------------
        #region　イベント関数

        //--------------------------------------------------------------------------
        /// <summary>
        /// 戻る　ボタンイベント
        /// </summary>
        //--------------------------------------------------------------------------
        private void tsBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing and FormClosed, whose handlers are both empty.
                Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 「Ｅｘｃｅｌ出力」　ボタンイベント
        /// </summary>
        //--------------------------------------------------------------------------
        private void tsSave_Click(object sender, EventArgs e)
        {
            // EndEdit runs first so that a check box the user is still editing commits its value
            // before SelectCount reads the grid. Without it, the last click could be missed.
            try
            {
                // DataGridViewの編集を終了
                dgvGame.EndEdit();

                // ExcelOutStatus comes from the base form. When it is false, message 221 is shown
                // with the Tag text as prefix and nothing is output.
                if (!this.ExcelOutStatus)
                {
                    this.utyMess.ShowMessage(221, Tag + "は、");
                    return;
                }

                // エクセルに出力する試合がなければ抜ける
                if (this.SelectCount() == 0)
                {
                    utyMess.ShowMessage(218);
                    return;
                }

                // Output goes ahead only when the user answers OK to confirmation 113. Any other
                // answer returns without touching Excel.
                if (utyMess.ShowMessage(113, "トーナメント表をＥｘｃｅｌ") != DialogResult.OK)
                    return;
                // エクセルに出力
                this.ExcelOut();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// グリッドの行No表示
        /// </summary>
        //--------------------------------------------------------------------------
        private void dgvGame_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws a 1-based row number in the row header after each row is painted. For
                // RowIndex 0, "1" is drawn 40 pixels right and 8 pixels down from the row's
                // top-left corner.
                int index = e.RowIndex + 1;
                int x = e.RowBounds.Location.X;
                int y = e.RowBounds.Location.Y;
                Point pt = new Point(x + 40, y + 8);
                StringFormat sty = new StringFormat();
                // The right-to-left flag makes the text extend leftward from the point, so numbers
                // of different widths end at the same x position.
                sty.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                //項番描画
                using (sty)
                using (SolidBrush b = new SolidBrush(dgvGame.DefaultCellStyle.ForeColor))
                {
                    e.Graphics.DrawString(index.ToString(), dgvGame.DefaultCellStyle.Font, b, pt, sty);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// 選手一覧イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //--------------------------------------------------------------------------
        private void dgvGame_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked, so it is ignored.
            int r = e.RowIndex;
            int C = e.ColumnIndex;

            if (r < 0) return;

            //「見る」が押されたら
            if (dgvGame.Columns["col_DETAIL"].Index == C)
            {
                // The game name, not the hidden code column, is what identifies the game for the
                // detail screen.
                string gameName = dgvGame["col_GameName", r].Value.ToString();
                //選手一覧画面起動
                DetailDisp(gameName);
            }
        }

        //-----------------------------------------------------------------------
        /// <summary>
        /// 全てのグリッドを選択状態にする
        /// </summary>
        //-----------------------------------------------------------------------
        private void btnAllSelectSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The string "true" is written so that it matches the column's TrueValue and the
                // case-insensitive comparison in SelectCount.
                for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                {
                    //チェック状態をセットする
                    dgvGame["col_Select", ii].Value = "true";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //-----------------------------------------------------------------------
        /// <summary>
        /// 全て選択解除に設定する
        /// </summary>
        //-----------------------------------------------------------------------
        private void btnAllUnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // "false" matches the column's FalseValue. After this, SelectCount returns 0 and
                // both output and re-sort are refused.
                for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                {
                    //チェック状態をセットする
                    dgvGame["col_Select", ii].Value = "false";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //-----------------------------------------------------------
        /// <summary>
        /// 「並び替える」ボタン押下処理
        /// </summary>
        //-----------------------------------------------------------
        private void btnReSort_Click(object sender, EventArgs e)
        {
            // 選択した行数取得
            if (this.SelectCount() == 0)
            {
                // If no game is ticked, message 218 is shown. Otherwise the user must confirm with
                // message 114 before MemberSort runs.
                utyMess.ShowMessage(218);
                return;
            }

            if (utyMess.ShowMessage(114, "選択した試合の選手の") != DialogResult.OK)
                return;
            //ソートもどき
            this.MemberSort();
        }

        #endregion
        //--------------------------------------------------------------------------
        #region　ファンクション

        //-----------------------------------------------------------
        /// <summary>
        /// データグリット構成設定
        /// </summary>
        //-----------------------------------------------------------
        private void SetDataGridViewProperty()
        {
            try
            {
                // Auto-generation is turned off so that only the four designer columns appear.
                // Only the code and name columns are bound; the select and detail columns are
                // unbound and filled in by DataRead.
                dgvGame.AutoGenerateColumns = false;
                dgvGame.Columns["col_GameCode"].DataPropertyName = "GAME_CODE";
                dgvGame.Columns["col_GameName"].DataPropertyName = "GAME_NAME";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// DB参照時のデータグリット展開処理
        /// </summary>
        //--------------------------------------------------------------------------
        private void DataRead(string B_Code)
        {
            // The list is read for this.CompeCode and bound to the grid.
            try
            {
                // 読込み
                dtMGame = pdbMGame.GetSpecificList(this.CompeCode);

                // Rebinding replaces every row. The loop then resets every tick to "false" and
                // puts the label "見る" in each button cell, so re-reading always clears earlier
                // selections.
                dgvGame.DataSource = dtMGame;
                for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                {
                    //選択チェック
                    dgvGame["col_Select", ii].Value = "false";
                    //「見る」を登録
                    dgvGame["col_DETAIL", ii].Value = "見る";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //-----------------------------------------------------------
        /// <summary>
        /// 選択したグリッドをカウントする
        /// </summary>
        //-----------------------------------------------------------
        private int SelectCount()
        {
            try
            {
                // The count is compared with zero by the callers and also used as the progress
                // maximum. For example, if three of five rows hold "true" or True, the result is
                // 3.
                int cnt = 0;
                for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                {
                    // Selection is stored as the strings "true"/"false", the TrueValue/FalseValue
                    // of col_Select; Mono's check box cell stores Boolean True on a click, so the
                    // text is compared ignoring case. A null cell value
                    // would throw here and fall into the catch, giving a count of 0.
                    if (string.Equals(dgvGame["col_Select", ii].Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        cnt++;
                    }
                }
                return cnt;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
                // On an exception the message is shown and 0 is returned, which callers treat as
                // "nothing selected".
                return 0;
            }
        }

        //-----------------------------------------------------------
        /// <summary>
        /// 選手を指定してソートをする
        /// </summary>
        //-----------------------------------------------------------
        private void MemberSort()
        {
            // Declared outside the try block so that the catch can close the dialog if it was
            // already created.
            ProgressDialog Prog = null;
            try
            {
                // 選択した行数取得
                int iRegistCount = this.SelectCount();

                // 進捗状況ダイアログ表示
                Prog = new ProgressDialog();

                // When rbtnAuto is checked, neither age branch runs, so the progress message
                // carries no age phrase.
                string str = "";
                if (this.rbtnAgeYoung.Checked)
                {
                    str = "年齢の若いものより";
                }
                if (this.rbtnAgeOld.Checked)
                {
                    str = "年齢の多い者より";
                }

                Prog.Title = "処理中";
                Prog.Message = "  ★☆★　選手を" + str + "並び替えています。  ★☆★　";
                Prog.Message2 = " 作　成　開　始 ";
                Prog.Minimum = 0;
                // The maximum equals the number of ticked games. Value goes up by one before each
                // game's work, and cancellation is checked right after. A cancel therefore skips
                // that game, while games already processed keep their saved changes.
                Prog.Maximum = iRegistCount;
                Prog.Value = 0;
                Prog.Show(this);

                for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                {
                    // 選択したグリッドのみ出力
                    if (string.Equals(dgvGame["col_Select", ii].Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        Prog.Message2 = dgvGame["col_GameName", ii].Value.ToString();
                        Prog.Value += 1;
                        if (Prog.Canceled)
                            break;
                        // Automatic mode takes rows in the order GetSpecificSortList returns them,
                        // passing the seed option. INDEX_NO becomes 1, 2, 3 and so on, and SEQ_NO
                        // takes the entry at the same position in iSeedList.
                        if (this.rbtnAuto.Checked)
                        {
                            // シード考慮
                            DataTable dtref = pdbTCompe.GetSpecificSortList(this.CompeCode, dgvGame["col_GameName", ii].Value.ToString(), cbxSeed.Checked);
                            if (dtref.Rows.Count > 0)
                            {
                                // 山構成
                                int[,] iYamaList = CommFunc.YamaSet(dtref.Rows.Count);
                                // トーナメント番号取得
                                int[] iSeedList = CommFunc.GetSeedTable(iYamaList);
                                CommFunc.setUnchSeedIndex(iSeedList);

                                // SEQ_NOを更新
                                int idx = 0;
                                // Each row is saved as soon as it is renumbered. An exception
                                // partway through leaves the earlier rows of this game and all
                                // earlier games already updated.
                                foreach (DataRow r in dtref.Rows)
                                {
                                    r["INDEX_NO"] = idx + 1;
                                    r["SEQ_NO"] = iSeedList[idx++];

                                    pdbTCompe.Regist(r, DataAccess.DbAccessMode.Modified);
                                }
                            }
                        }
                        else
                        {
                            // 全試合取得
                            DataTable dt = pdbTCompe.GetSpecificData(this.CompeCode, dgvGame["col_GameName", ii].Value.ToString(), "ALL", "ALL");
                            // Manual age mode loads all entrants of the game and renumbers only
                            // the rows that pass the optional SEED filter.
                            if (dt.Rows.Count > 0)
                            {
                                // 山構成
                                int[,] iYamaList = CommFunc.YamaSet(dt.Rows.Count);
                                // トーナメント番号取得
                                int[] iSeedList = CommFunc.GetSeedTable(iYamaList);
                                // The array returned here feeds INDEX_NO below, while iSeedList
                                // itself is not used in this branch.
                                int[] ranSeedList = CommFunc.setUnchSeedIndex(iSeedList);

                                // SortList
                                StringBuilder sbw = new StringBuilder();
                                StringBuilder sbs = new StringBuilder();

                                // With the seed option on, only rows with SEED >= 99999 are
                                // selected and renumbered. ret can then be shorter than dt, and
                                // the other rows keep their numbers. cbxSeed starts checked and
                                // is hidden, so this filter applies unless the designer default
                                // changes.
                                if (cbxSeed.Checked)
                                {
                                    // 抽選枠のみのソート
                                    sbw.Append("SEED >= 99999 ");
                                }

                                // rbtnAgeOld sorts BIRTH_YY ascending, i.e. earlier birth year
                                // first, with T_NO as tie-break. rbtnAgeYoung reverses both keys.
                                if (this.rbtnAgeOld.Checked)
                                {
                                    sbs.Append("BIRTH_YY, ");     // 年上から ---
                                    sbs.Append("T_NO ");    // 年上から ---
                                }
                                if (this.rbtnAgeYoung.Checked)
                                {
                                    sbs.Append("BIRTH_YY  DESC, ");     // 若いのから ---
                                    sbs.Append("T_NO DESC");    // 若いのから ---
                                }

                                // Dataテーブルのソート
                                DataRow[] ret;
                                // DataTable.Select applies the filter and sort expressions
                                // together. The else branch is reached only when one age button is
                                // checked, so the sort string is never empty here.
                                ret = dt.Select(sbw.ToString(), sbs.ToString());

                                // 並び順を更新
                                for (int i = 0; i < ret.GetLength(0); i++)
                                {
                                    // ソート順
                                    ret[i]["INDEX_NO"] = ranSeedList[i];
                                    // トーナメント番号
                                    ret[i]["SEQ_NO"] = i + 1;

                                    // The roles are the reverse of automatic mode: INDEX_NO comes
                                    // from ranSeedList and SEQ_NO is the 1-based position in the
                                    // sorted result. For example, the first sorted row gets
                                    // INDEX_NO = ranSeedList[0] and SEQ_NO = 1.
                                    pdbTCompe.Regist(ret[i], DataAccess.DbAccessMode.Modified);
                                }
                            }
                        }
                    }
                }
                // This is reached both after the loop completes and after a cancel break, so the
                // dialog is closed in either case.
                Prog.Close();
            }
            catch (Exception ex)
            {
                // The dialog is closed before the message box so it does not stay open.
                if (Prog != null) Prog.Close();
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 複数シートのトーナメント表の出力
        /// </summary>
        //--------------------------------------------------------------------------
        private void ExcelOut()
        {
            // Excel is started before any game is read. The inner try blocks make sure it is
            // either shown or closed again.
            try
            {
                // 出力有無
                bool flg = false;
                // Excel操作クラスインスタンス取得
                ExcelDao excl = new ExcelDao();

                // エクセル起動
                excl.AppOpen();
                // 選択した行数取得
                int iRegistCount = this.SelectCount();

                // 進捗状況ダイアログ表示
                ProgressDialog Prog = new ProgressDialog();

                Prog.Title = "処理中";
                Prog.Message = "  ★☆★　ト ー ナ メ ン ト 表 作 成 中  ★☆★　";
                Prog.Message2 = " 作　成　開　始 ";
                Prog.Minimum = 0;
                // Each selected game gets a band of 256 progress units. For example, the second
                // written game starts at 256, and SheetAddTournament is given 256 as the size of
                // its band.
                Prog.Maximum = iRegistCount * 256;
                Prog.Value = 0;
                Prog.Show(this);

                try
                {
                    // テンプレートを開く
                    string strPath;
                    // The AppSettings value is appended directly to the startup path, so it must
                    // supply its own leading separator.
                    strPath = Application.StartupPath + ConfigurationManager.AppSettings["ExcelTempDir"];
                    strPath += @"\トーナメント表.xls";

                    // テンプレートを開く
                    Excel.Workbook objWb = excl.WkbookOpen(strPath);

                    // オプション設定（出力パターン・用紙サイズ）
                    SetProperty(excl);

                    // iRegistCount is reused from here on to count the games actually written,
                    // which positions each game's progress band.
                    iRegistCount = 0;
                    for (int ii = 0; ii < dgvGame.Rows.Count; ii++)
                    {
                        // 選択したグリッドのみ出力
                        if (string.Equals(dgvGame["col_Select", ii].Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
                        {
                            // 全試合取得
                            DataTable dt = pdbTCompe.GetSpecificData(
                                this.CompeCode, dgvGame["col_GameName", ii].Value.ToString(), "ALL", "ALL");

                            // A game with more than 2048 entrants stops the loop. The dialog is
                            // closed and message 222 names the game. Sheets already written are
                            // kept, and games after it are not output.
                            if (dt.Rows.Count > 2048)
                            {
                                // 2048件を超える試合はExcelに出力できない。
                                Prog.Close();
                                this.utyMess.ShowMessage(222, "@1",
                                    dgvGame["col_GameName", ii].Value.ToString());
                                break;
                            }

                            if (dt.Rows.Count > 0)
                            {
                                // flg becomes true once any game with entrants is processed, and
                                // it decides later whether Excel is shown or closed.
                                flg = true;
                                // 山構成
                                int[,] iYamaList = CommFunc.YamaSet(dt.Rows.Count);
                                // トーナメント番号取得
                                int[] iSeedList = CommFunc.GetSeedTable(iYamaList);
                                CommFunc.setUnchSeedIndex(iSeedList);

                                // SortList
                                StringBuilder sbs = new StringBuilder();
                                // Rows are ordered by SEED, then INDEX_NO, then CREATE_DATE. This
                                // way the INDEX_NO values that MemberSort stored decide the order
                                // within a seed level.
                                sbs.Append("SEED,");                    // 引き抜き順
                                sbs.Append("INDEX_NO,");          // 山の番号
                                sbs.Append("CREATE_DATE");          // 作成日時
                                // Dataテーブルの昇順ソート
                                DataRow[] ret;
                                // An empty filter returns every row of dt, so ret has the same
                                // length as dt. That length is the count YamaSet was built for.
                                ret = dt.Select("", sbs.ToString());

                                // 並び順を更新
                                for (int i = 0; i < ret.GetLength(0); i++)
                                {
                                    // トーナメント番号
                                    ret[i]["SEQ_NO"] = iSeedList[i];
                                    // 更新処理
                                    if (ret[i]["SEQ_NO", DataRowVersion.Original].ToString() != ret[i]["SEQ_NO"].ToString())
                                    {
                                        // Rows are written only when the new SEQ_NO differs from
                                        // the value as loaded, which avoids updating rows whose
                                        // number did not change.
                                        pdbTCompe.Regist(ret[i], DataAccess.DbAccessMode.Modified);
                                    }
                                }

                                // トーナメントを出力する
                                Prog.Value = iRegistCount * 256;
                                // The game name is passed as the sheet name, together with the
                                // bracket structure and seed numbers computed above.
                                excl.SheetAddTournament(objWb, dgvGame["col_GameName", ii].Value.ToString(),
                                    dt, iYamaList, iSeedList,
                                    Prog, 256);
                                // キャンセルなら抜ける
                                if (Prog.Canceled)
                                {
                                    // A cancel clears flg so that Excel is closed rather than
                                    // shown. SEQ_NO updates saved before the cancel remain in the
                                    // database.
                                    flg = false;
                                    break;
                                }

                                // This counter is only incremented after a sheet has been written,
                                // so skipped games with no rows take no progress band.
                                iRegistCount++;
                            }
                        }
                    }
                    // Runs after the loop ends, whether by completion, cancel or the 2048 limit.
                    // The template sheet is removed first. Excel is then shown only if at least
                    // one sheet was written and the run was not cancelled; otherwise the Excel
                    // instance is closed. An error here closes the Excel instance too, and the
                    // progress dialog is still closed in finally.
                    try
                    {
                        // 終了
                        excl.SheetTournamentDelTemplate(objWb);

                        if (flg)
                        {
                            excl.AppDisp();
                        }
                        else
                        {
                            excl.AppClose();
                        }
                    }
                    catch
                    {
                        excl.AppClose();
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The dialog may already be closed, for example after the 2048 limit, so
                        // any error from closing it again is ignored.
                        Prog.Close();
                    }
                    catch
                    {
                    }
                    // 例外が発生したときの処理
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Error);
                    // After an error the Excel instance is closed, so no partly built workbook is
                    // left shown.
                    excl.AppClose();
                }
                finally
                {
                    try
                    {
                        // The finally block closes the dialog on every path. Errors from closing
                        // an already closed dialog are swallowed.
                        Prog.Close();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch handles failures before the inner try, such as starting Excel or
                // creating the progress dialog.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        ///　スプレッド設定
        /// </summary>
        //--------------------------------------------------------------------------
        private void SetProperty(ExcelDao excl)
        {
            // Each radio group maps its checked button to one ExcelDao setting. The designer
            // starts with portrait and A4 checked.
            try
            {
                // 用紙印刷方向 （縦長右横書きのみ　・　縦長右左向き合う様、　No上下を向き合わせる）
                if (this.rbtnPortrait.Checked)
                {
                    excl.SetSheetPattern = ExcelDao.SheetPattern.PortRait;
                }
                if (this.rbtnPortraitMirror.Checked)
                {
                    excl.SetSheetPattern = ExcelDao.SheetPattern.PortRait_Mirror;
                }
                if (this.rbtnPortraitMirrorNo.Checked)
                {
                    excl.SetSheetPattern = ExcelDao.SheetPattern.PortRait_Mirror_Number;
                }
                if (this.rbtnLandscape.Checked)
                {
                    excl.SetSheetPattern = ExcelDao.SheetPattern.Landscape;
                }
                // 用紙サイズ　A4・B5
                if (this.rbtnA4.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.A4;
                }
                if (this.rbtnB5.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.B5;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
                // A failure here shows the error and closes Excel. Control then returns to
                // ExcelOut, which goes on to open the loop.
                excl.AppClose();
            }
        }

        //-----------------------------------------------------------
        /// <summary>
        /// 大会詳細表示
        /// </summary>
        //-----------------------------------------------------------
        private void DetailDisp(string GameName)
        {
            try
            {
                // The detail form is shown modally and disposed when it closes. The competition
                // context comes from SetCompeData(this), and the game name is set before
                // ShowDialog.
                using (ELBEVEL_2220 frmElbevel_2220 = new ELBEVEL_2220())
                {
                    // 大会情報設定
                    frmElbevel_2220.SetCompeData(this);
                    // 試合名
                    frmElbevel_2220.GameName = GameName;
                    // The grid is not re-read after the detail form closes, so the ticks the user
                    // set remain.
                    frmElbevel_2220.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
