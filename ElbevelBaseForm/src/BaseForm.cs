/*
 * Base window that the screens derive from. It builds a status strip with an operation prompt, a
 * login label and a clock refreshed by a timer. Through KeyPreview it turns Enter into focus
 * movement and F1–F12 into overridable hooks. Derived forms must call CreateCommonInstance before
 * using utyBInfo, utyMess or dbComm, and the focus helpers fill the prompt from each control's
 * Tag. Grid helpers renumber a col_ORDER column and move rows by swapping those numbers and
 * sorting; competition code, name and Excel flag pass between forms through SetCompeData, and
 * KeyCheck parses a working key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Utility;
using DataAccess;

namespace ElbevelBaseForm
{
    /// <summary>
    /// The constructor only runs InitializeComponent, so the shared helpers stay null until a
    /// derived form calls CreateCommonInstance.
    /// </summary>
    public class BaseForm : Form
    {

        //アクセスレベル(メニュー画面参照)
        public enum AccessLevel
        {
            USER = 0,        // ユーザ  
            POWERUSER = 1,   // パワーユーザ
            ADMIN = 2,       // 管理者 
        }

        //モード
        public enum FormMode
        {
            ReadOnly = 0,   // 参照
            ReadOnly2 = 1,   // 参照（明細取得しない）
            Added = 2,   // 追加
            Added2 = 3,   // 追加（明細取得しない）
            Modified = 4,   // 修正
            Modified2 = 5,   // 修正（明細取得しない）
            Delete = 6,   // 削除
            Delete2 = 7,   // 削除（明細取得しない）
        }

        /// <summary>
        /// Direction for the RowMove overload; UP becomes an offset of -1 and DOWN an offset of +1.
        /// </summary>
        public enum MoveRow
        {
            UP = 0,
            DOWN = 1
        }

        //定数
        public const string DefMaxDate = "2100/12/31";        //デフォルト最大日付
        public const string ComboDummyCol = "SYSDMMYALL";      //コンボボックス・コード：ALL
        public const string ComboDummyNm = "ALL";              //コンボボックス・表示文字：ALL
        /// <summary>
        /// KeyCheck compares three characters inside the working key with this value.
        /// </summary>
        public const string ProgramId = "ELBEVEL";                  //キーに埋め込むプログラムID

        //変数
        private System.ComponentModel.IContainer components;   // 必要なデザイナ変数です。
        /// <summary>
        /// Placed at y 712 with height 22, which fills the bottom of the 734-pixel-high client
        /// area; derived forms reach it and the prompt and login labels because they are protected.
        /// </summary>
        protected System.Windows.Forms.StatusStrip POSstatusStrip;
        protected System.Windows.Forms.ToolStripStatusLabel tslOprMess;      //オペレーションメッセージ
        private System.Windows.Forms.ToolStripStatusLabel tslDeviceMess;     //未使用
        private System.Windows.Forms.ToolStripStatusLabel tslIDno;           //未使用
        protected System.Windows.Forms.ToolStripStatusLabel tslLogin;        //アクセスレベル（ログイン名称）
        private System.Windows.Forms.ToolStripStatusLabel tslDateTime;       //システム日時
        /// <summary>
        /// Enabled in the designer and started again in Load; on each tick with the default
        /// interval the clock text is rewritten, though only whole seconds are shown.
        /// </summary>
        private System.Windows.Forms.Timer DateDispTimer;                    //システム時刻

        /// <summary>
        /// These three stay null until CreateCommonInstance runs; DBCompact and any derived code
        /// that uses them depend on that call having been made.
        /// </summary>
        protected BaseInfo utyBInfo;             //ベース情報
        protected CustMessage utyMess;           //メッセージ
        protected DbCommon dbComm;　             //DBアクセス

        /// <summary>
        /// Backing fields for CompeCode, CompeName and ExcelOutStatus, which SetCompeData copies
        /// together from another form.
        /// </summary>
        private string strCode = "";             //コンペコード　　　　       
        private string strCName = "";            //コンペネーム 
        /// <summary>
        /// Starts false; it changes only through the ExcelOutStatus setter, which SetCompeData also
        /// uses.
        /// </summary>
        private Boolean blExcelStatus = false;   //エクセル出力使用有無  初期状態：使用不可

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the timer was created inside that
            // container, so it is disposed along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード _
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.POSstatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslOprMess = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslIDno = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslDeviceMess = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslLogin = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.DateDispTimer = new System.Windows.Forms.Timer(this.components);
            this.POSstatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // POSstatusStrip
            // 
            this.POSstatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslOprMess,
            this.tslIDno,
            this.tslDeviceMess,
            this.tslLogin,
            this.tslDateTime});
            this.POSstatusStrip.Location = new System.Drawing.Point(0, 712);
            this.POSstatusStrip.Name = "POSstatusStrip";
            this.POSstatusStrip.Size = new System.Drawing.Size(1016, 22);
            this.POSstatusStrip.SizingGrip = false;
            this.POSstatusStrip.TabIndex = 101;
            this.POSstatusStrip.Text = "statusStrip1";
            // 
            // tslOprMess
            // 
            this.tslOprMess.AutoSize = false;
            this.tslOprMess.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tslOprMess.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tslOprMess.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tslOprMess.Name = "tslOprMess";
            this.tslOprMess.Size = new System.Drawing.Size(400, 19);
            this.tslOprMess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslIDno
            // 
            this.tslIDno.AutoSize = false;
            this.tslIDno.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tslIDno.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tslIDno.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tslIDno.Name = "tslIDno";
            this.tslIDno.Size = new System.Drawing.Size(150, 19);
            this.tslIDno.Spring = true;
            // 
            // tslDeviceMess
            // 
            this.tslDeviceMess.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tslDeviceMess.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tslDeviceMess.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tslDeviceMess.Name = "tslDeviceMess";
            this.tslDeviceMess.Size = new System.Drawing.Size(150, 19);
            this.tslDeviceMess.Spring = true;
            // 
            // tslLogin
            // 
            this.tslLogin.AutoSize = false;
            this.tslLogin.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tslLogin.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tslLogin.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tslLogin.Name = "tslLogin";
            this.tslLogin.Size = new System.Drawing.Size(150, 19);
            // 
            // tslDateTime
            // 
            this.tslDateTime.AutoSize = false;
            this.tslDateTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tslDateTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tslDateTime.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tslDateTime.Name = "tslDateTime";
            this.tslDateTime.Size = new System.Drawing.Size(150, 19);
            // 
            // DateDispTimer
            // 
            this.DateDispTimer.Enabled = true;
            this.DateDispTimer.Tick += new System.EventHandler(this.DateDispTimer_Tick);
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.POSstatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.Text = "トーナメント表お助け隊";
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyDown);
            this.POSstatusStrip.ResumeLayout(false);
            this.POSstatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region ベースフォームメソッド
        /// <summary>
        /// Sets the time at once so the label is not blank until the first tick, then applies the
        /// configured background; a bad BackImageNo setting surfaces as an exception out of Load.
        /// </summary>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            try
            {
                tslDateTime.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                this.DateDispTimer.Start();
                //背景
                BackImageSet();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Receives keys before the focused control does, because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //e.KeyCodeで判別する
                switch (e.KeyCode)
                {
                    //Enterキーの場合(単一明細行のみ機能使用可能)
                    case Keys.Enter:
                        {
                            //明細行の場合はEnterキー処理不可
                            Boolean blMulFlg = false;
                            // Multiline text boxes and rich text boxes need Enter for new lines,
                            // so focus is left where it is for them.
                            if (ActiveControl is TextBox && ((TextBox)(ActiveControl)).Multiline == true)
                            {
                                blMulFlg = true;
                            }
                            else if (ActiveControl is RichTextBox)
                            {
                                blMulFlg = true;
                            }

                            // Only a plain Shift moves backward; Shift combined with Ctrl or Alt
                            // fails the equality test and moves forward. SelectNextControl then
                            // steps through tab stops only, enters nested containers, and wraps
                            // around at the end.
                            if (blMulFlg == false)
                            {
                                //シフトが押されているかどうか
                                bool bln = (e.Modifiers == Keys.Shift) ? false : true;
                                //アクティブコントロールの次(前)のコントロールを選択する
                                this.SelectNextControl(this.ActiveControl, bln, true, true, true);
                            }
                            break;
                        }
                    //F1 〜 F12キー
                    case Keys.F1:
                        {
                            // Each function key calls an empty virtual hook; a derived form
                            // overrides only the keys it uses, and any other key is ignored.
                            Func1_Process();
                            break;
                        }
                    case Keys.F2:
                        {
                            Func2_Process();
                            break;
                        }
                    case Keys.F3:
                        {
                            Func3_Process();
                            break;
                        }
                    case Keys.F4:
                        {
                            Func4_Process();
                            break;
                        }
                    case Keys.F5:
                        {
                            Func5_Process();
                            break;
                        }
                    case Keys.F6:
                        {
                            Func6_Process();
                            break;
                        }
                    case Keys.F7:
                        {
                            Func7_Process();
                            break;
                        }
                    case Keys.F8:
                        {
                            Func8_Process();
                            break;
                        }
                    case Keys.F9:
                        {
                            Func9_Process();
                            break;
                        }
                    case Keys.F10:
                        {
                            Func10_Process();
                            break;
                        }
                    case Keys.F11:
                        {
                            Func11_Process();
                            break;
                        }
                    case Keys.F12:
                        {
                            Func12_Process();
                            break;
                        }
                        //その他無視
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region コントロールイベント関連
        //日付表示タイマー
        private void DateDispTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Uses the same format as Load, so the label keeps a fixed width of text.
                tslDateTime.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 共有プロパティ
        //初期化
        public BaseForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }//public BaseForm()


        //コモンインスタンス作成
        protected void CreateCommonInstance()
        {
            // Order matters: BaseInfo must exist before DbCommon reads its connection string and
            // provider name, and CustMessage receives the form's title as it stands at this
            // moment.
            try
            {
                //ベース情報
                this.utyBInfo = new BaseInfo();
                //メッセージクラスインスタンス作成
                this.utyMess = new CustMessage(this, this.Text);
                //DB関連クラス
                dbComm = new DbCommon(utyBInfo.DbConnectionString, utyBInfo.DbProviderName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        //DB最適化
        protected void DBCompact()
        {
            // Requires CreateCommonInstance to have run, since both dbComm and utyBInfo are read;
            // the application folder is passed along with the connection string.
            dbComm.DbCompact(utyBInfo.DbConnectionString, Application.StartupPath);
        }
        #endregion  //共有プロパティ

        #region オペレーション（メッセージ）関連
        //コントロールに入った場合</br>
        //if(this.ActiveControl == txtSTAGE_CODE)</br>
        //構成：入力中は【クリアしない】、それ以外はクリア)
        protected void EnterTextControl()
        {
            try
            {
                // The control's Tag holds the item label used in the prompt; a control with no
                // Tag, or one that CommFunc reports as read-only, gets an empty prompt instead.
                if (this.ActiveControl.Tag == null || CommFunc.IsReadOnly(this.ActiveControl))
                {
                    ClearOprMess();
                    return;
                }
                else
                {
                    DispOprMessTextBox(this.ActiveControl.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                // The error is shown instead of rethrown, so no exception leaves the focus event.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //コントロールに入った場合</br>
        //if(this.ActiveControl == txtCODE)</br>
        //構成：【コントロールに入った場合】**を表示、＋常時クリア用メソッド
        protected void EnterSelectControl()
        {
            try
            {
                // Same rule as EnterTextControl, but the prompt asks the user to select rather
                // than to enter.
                if (this.ActiveControl.Tag == null || CommFunc.IsReadOnly(this.ActiveControl))
                {
                    ClearOprMess();
                    return;
                }
                else
                {
                    DispOprMessSelectCtrl(this.ActiveControl.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //コントロールから抜けた場合
        //構成：コントロールから抜けた場合メッセージクリア
        protected void LeaveControl()
        {
            try
            {
                ClearOprMess();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //オペレーションメッセージ表示（テキスト単一項目）
        protected void DispOprMessTextBox(string Text)
        {
            try
            {
                // The label comes first, then a fixed request to enter it; for example a Tag of
                // Name gives Nameを入力して下さい。
                tslOprMess.Text = Text + "を入力して下さい。";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //オペレーションメッセージ表示（リスト項目）
        protected void DispOprMessSelectCtrl(string Text)
        {
            try
            {
                tslOprMess.Text = Text + "を選択して下さい。";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //オペレーションメッセージのクリア
        protected void ClearOprMess()
        {
            try
            {
                // Called when focus leaves a control or lands on one without a prompt, so an old
                // prompt does not stay on screen.
                tslOprMess.Text = "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //オペレーション（メッセージ）関連

        #region オペレーションキーイベント関連
        /// <summary>
        /// Hooks for F1–F12 dispatched from BaseForm_KeyDown; each is empty here, so a key that a
        /// derived form does not override does nothing.
        /// </summary>
        protected virtual void Func1_Process()
        {
        }

        protected virtual void Func2_Process()
        {
        }

        protected virtual void Func3_Process()
        {
        }

        protected virtual void Func4_Process()
        {
        }

        protected virtual void Func5_Process()
        {
        }

        protected virtual void Func6_Process()
        {
        }

        protected virtual void Func7_Process()
        {
        }

        protected virtual void Func8_Process()
        {
        }

        protected virtual void Func9_Process()
        {
        }

        protected virtual void Func10_Process()
        {
        }

        protected virtual void Func11_Process()
        {
        }

        protected virtual void Func12_Process()
        {
        }
        #endregion //オペレーションキーイベント関連

        #region グリッドビューイベント関連

        protected void ReNumber(DataGridView dgv)
        {
            try
            {
                // Walks from the last row up and writes each row's 1-based position into
                // col_ORDER, so five data rows get 1 to 5 whatever numbers they held before; the
                // grid must have a column with that name.
                for (int i = dgv.RowCount - 1; i >= 0; i--)
                {
                    // The new-row line holds no data yet; under Mono writing to it fails.
                    if (dgv.Rows[i].IsNewRow) continue;
                    dgv.Rows[i].Cells["col_ORDER"].Value = i + 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Moves the current row by LineCount positions among the filled rows by syncing the
        /// numbers, swapping the col_ORDER values of the two rows and sorting on col_ORDER.
        /// Example: five filled rows numbered 1 to 5, current index 2, LineCount -1: index 2 gets
        /// order 2 and index 1 gets order 3, the sort puts the row at index 1, and the current cell
        /// follows it.
        /// </summary>
        protected void RowMove(DataGridView dgv, int LineCount)
        {
            try
            {
                //ソートがかかっていたら解除する
                if ((dgv.SortedColumn != null))
                {
                    // Only the sort arrow is cleared; ReNumber then numbers the rows in their
                    // current display order, so col_ORDER matches what the user sees.
                    dgv.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                //表示順番号と内部ソート番号をあわせる
                ReNumber(dgv);

                //カレントのカラムを保存
                int intCol = dgv.CurrentCell.ColumnIndex;

                //カレントの行番号を保存
                int intRow = dgv.CurrentRow.Index;

                //移動する行番号を保存
                int intMovRow = intRow + LineCount;

                int intMax = dgv.RowCount;
                // The first visible column found decides whether a row counts as filled; if none
                // is found in the scanned range, column 0 is used.
                int intTargetCol = 0;

                //移動先がデータなしエリアかどうか
                for (int intC = 0; intC < dgv.ColumnCount - 1; intC++)
                {
                    if (dgv.Columns[intC].Visible == true)
                    {
                        intTargetCol = intC;
                        break;
                    }
                }

                // Lowers intMax past trailing rows whose cell in that column is null, empty or
                // blank, leaving the count of rows up to the last filled one; for example, rows
                // 0–3 filled plus an empty new row give 4.
                while (true)
                {
                    if (dgv[intTargetCol, intMax - 1].Value == null)
                    {
                        intMax--;
                    }
                    else if (string.IsNullOrEmpty(dgv[intTargetCol, intMax - 1].Value.ToString()))
                    {
                        intMax--;
                    }
                    else if (dgv[intTargetCol, intMax - 1].Value.ToString().Trim() == "")
                    {
                        intMax--;
                    }
                    else
                    {
                        break;
                    }
                    if (intMax <= 0) break;
                }

                // No filled rows means there is nothing to move.
                if (intMax == 0)
                {
                    return;
                }

                // A current row in the blank tail is not moved; below, a target outside 0 to
                // intMax-1 is ignored, so the first row cannot move up and the last filled row
                // cannot move down.
                if (intRow >= intMax)
                {
                    return;
                }

                //移動OKの場合
                if (intMovRow >= 0 && intMovRow < intMax)
                {
                    //カレント、移動後の行オブジェクトを取得
                    DataGridViewRow dgvCurRow = dgv.Rows[intRow];
                    DataGridViewRow dgvMovRow = dgv.Rows[intMovRow];

                    //表示順番号をスワップ
                    int intCurOrder = int.Parse(dgvCurRow.Cells["col_ORDER"].Value.ToString());
                    int intMovOrder = int.Parse(dgvMovRow.Cells["col_ORDER"].Value.ToString());
                    // The name is captured before the swap so the code can check afterwards that
                    // the rows are still where it expects.
                    string strTemp = dgvCurRow.Cells["col_Name"].Value.ToString();
                    dgvCurRow.Cells["col_ORDER"].Value = intMovOrder;
                    dgvMovRow.Cells["col_ORDER"].Value = intCurOrder;

                    dgv.Update();

                    // If the row at intRow no longer carries the captured name after the grid
                    // updates, the sort and the cursor move are skipped.
                    dgv.Update();

                    //例外が発生した場合、以下の処理は行わない
                    if (strTemp != dgv.Rows[intRow].Cells["col_Name"].Value.ToString())
                    {
                        return;
                    }

                    //ソートを実行
                    dgv.Sort(dgv.Columns["col_ORDER"], System.ComponentModel.ListSortDirection.Ascending);

                    dgv.Update();

                    //移動先の値を取得
                    if (strTemp == dgv.Rows[intMovRow].Cells["col_Name"].Value.ToString())
                    {
                        // The current cell follows the row, in its original column, only when the
                        // sort has put the captured name at the target index.
                        dgv.CurrentCell = dgv[intCol, intMovRow];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Moves by exactly one row; any MoveRow value other than UP and DOWN does nothing.
        /// </summary>
        protected void RowMove(DataGridView dgv, MoveRow Mov)
        {
            const int iMoveCount = 1;

            switch (Mov)
            {
                case MoveRow.UP:
                    RowMove(dgv, -1 * iMoveCount);
                    break;
                case MoveRow.DOWN:
                    RowMove(dgv, 1 * iMoveCount);
                    break;
                default:
                    break;
            }
        }

        #endregion

        //更新日初期化
        protected void CheckUpDate(DataTable dt)
        {
            try
            {
                // Clears LAST_UPDATE_DATE on every row in the Modified state; added, deleted and
                // unchanged rows keep their value. If the table lacks that column, the error is
                // shown in a message box.
                foreach (DataRow drUpDate in dt.Rows)
                {
                    if (drUpDate.RowState == DataRowState.Modified)
                    {
                        drUpDate["LAST_UPDATE_DATE"] = DBNull.Value;
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// コンペ情報をフォーム間で受け渡す為
        /// </summary>
        /// <param name="fm"></param>
        public void SetCompeData(BaseForm fm)
        {
            // Copies the competition code, the name and the Excel flag from the given form, so the
            // receiving form works with the same values.
            try
            {
                this.CompeCode = fm.CompeCode;
                this.CompeName = fm.CompeName;
                this.ExcelOutStatus = fm.ExcelOutStatus;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ワーキングKEYの整合性チェック
        /// </summary>
        /// <param name="WorkKey"></param>
        /// <param name="strUserId"></param>
        /// <returns></returns>
        public bool KeyCheck(string WorkKey, out string strUserId,out string strDay)
        {
            // Returns true when the key is rejected and false only when every check passes; both
            // out values are cleared first and may already be filled when a later check rejects
            // the key.
            strUserId = "";//返却用
            strDay = "";

            if (WorkKey.Length < 11)
            {
                return true;
            }

            // The last character is a digit n telling how many digits before it form ipos_star;
            // for example, a key ending in 152 gives n 2 and ipos_star 15. Any parse or substring
            // failure lands in the catch and rejects the key.
            try
            {
                //チェック対数を取得
                int n = int.Parse(WorkKey.Substring(WorkKey.Length - 1));

                //桁数チェック
                if (WorkKey.Length - 1 - n < 12)
                {
                    // At least 12 characters must come before the n-digit trailer.
                    return true;
                }

                int ipos_star = int.Parse(WorkKey.Substring(WorkKey.Length - 1 - n, n));

                Debug.Print("ログインスターとポジション >> " + ipos_star.ToString());

                // ipos_star must point inside the part before the trailer, because the checksum
                // digits lie between the two.
                if (WorkKey.Length - 1 - n <= ipos_star)
                {
                    return true;
                }

                // The three characters starting 11 before ipos_star are compared with ProgramId;
                // the eight characters before ipos_star hold the date as yyyyMMdd, and everything
                // before the marker is the user id. With ipos_star 15 the user id is the first 4
                // characters and the date runs from index 7 to 14.
                if (WorkKey.Substring((ipos_star) - 11,3) != BaseForm.ProgramId)
                {
                    return true;
                }


                strUserId = WorkKey.Substring(0,ipos_star - 11);

                
                // Rebuilt as yyyy/MM/dd for the caller; the digits themselves are not validated.
                strDay = WorkKey.Substring((ipos_star) - 8,4) + "/"
                        + WorkKey.Substring((ipos_star) - 4, 2) + "/"
                        + WorkKey.Substring((ipos_star) - 2, 2);

                //不要なKEYをカット 
                string strKeyOnlyUserId = WorkKey.Substring(0, ipos_star );
                // Length of the checksum digits between ipos_star and the trailer; for example,
                // total length 20, ipos_star 15 and n 2 give 2 digits.
                int intCutWKey = WorkKey.Length - ipos_star - n - 1;

                int iCheckInt = int.Parse(WorkKey.Substring(ipos_star, intCutWKey));


                // The checksum is the sum of the UTF-16 code values of every character before
                // ipos_star, covering the user id, the marker and the date; it must equal the
                // parsed digits.
                char[] chrStr = strKeyOnlyUserId.ToCharArray();
                int iCharSum = 0; 
                for (int iCount = 0; iCount < chrStr.Length; iCount++)
                {
                    iCharSum += chrStr[iCount];
                }

                if (iCheckInt == iCharSum)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 背景画像設定ファイルの取得
        /// </summary>
        public void BackImageSet()
        {
            try
            {
                // Reads BackImageNo from appSettings; a missing or empty value becomes 0, which
                // GetBackImageNo maps to no image. A non-numeric value throws, and the exception
                // is rethrown to the caller.
                string strNo = System.Configuration.ConfigurationSettings.AppSettings.Get("BackImageNo");
                if (string.IsNullOrEmpty(strNo))
                {
                    strNo = "0";
                }

                BackImage = Int32.Parse(strNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 背景画像番号毎の背景画像オブジェクトを返す
        /// </summary>
        /// <param name="no">背景画像番号</param>
        /// <returns>Image型オブジェクト</returns>
        public Image GetBackImageNo(int no)
        {
            Image wkImage;

            try
            {
                //ローカル変数へセット
                switch (no)
                {
                    // Numbers 1 to 3 pick a built-in background resource; any other value,
                    // including 0 and negatives, yields null, which clears BackgroundImage.
                    case 1:
                        {
                            //ブルー√　=>　Blue.
                            wkImage = ElbevelBaseForm.Properties.Resources.sc02_bg;
                            break;
                        }
                    case 2:
                        {
                            //レッド√　=>　Red.
                            wkImage = ElbevelBaseForm.Properties.Resources.u003bcg;
                            break;
                        }
                    case 3:
                        {
                            //イエロー√　=>　Yellow.
                            wkImage = ElbevelBaseForm.Properties.Resources.u005bcg;
                            break;
                        }
                    default:
                        {
                            //無し
                            wkImage = null;
                            break;
                        }
                }
                return wkImage;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 共有プロパティ
        /// <summary>
        /// コンペコード
        /// </summary>
        public string CompeCode
        {
            get { return this.strCode; }
            set { this.strCode = value; }
        }

        /// <summary>
        /// コンペネーム
        /// </summary>
        public string CompeName
        {
            get { return this.strCName; }
            set { this.strCName = value; }
        }

        /// <summary>
        /// エクセル出力使用有無
        /// </summary>
        public bool ExcelOutStatus
        {
            get { return this.blExcelStatus; }
            set { this.blExcelStatus = value; }
        }

        /// <summary>
        /// 背景
        /// </summary>
        public int BackImage
        {
            // Write-only: the number is not kept, only turned into BackgroundImage through
            // GetBackImageNo.
            set
            {
                BackgroundImage = GetBackImageNo(value);
            }
        }
        #endregion
    }
}
