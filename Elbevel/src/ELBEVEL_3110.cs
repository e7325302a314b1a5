/*
 * Lets the user edit the players of one affiliation in a grid and save them. The caller sets
 * BilongCode and BilongName before showing the form. On load, the grid columns are bound to table
 * fields, and DataRead fetches the highest player code in the table along with this affiliation's
 * rows. New rows get codes counted up from that maximum, and deleting a stored row reaches the
 * database at once. Save validates the added and modified rows, writes them one by one, then
 * reloads; WriteFlg records unsaved changes and is checked when the form closes.
 */
namespace Elbevel
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using DataAccess;
  using System.Data;


  /// <summary>
  /// 所属選手登録：所属登録（ELBEVEL_3010）で選んだ所属の選手を登録する
  /// </summary>
  public partial class ELBEVEL_3110 : ElbevelBaseForm.BaseForm
  {
    #region Variable Declaration

    /// <summary>
    /// Data-access object created in Load; every read and write of player rows goes through it.
    /// </summary>
    MMember   pdbMMember;
    /// <summary>
    /// Table bound to the grid; the state of each row (Added, Modified) decides what DataWrite
    /// sends to the database.
    /// </summary>
    DataTable dtMMember;
    /// <summary>
    /// Set when a cell changes or a row is deleted; cleared only at the end of DataRead, so a
    /// successful load or save clears it.
    /// </summary>
    Boolean   WriteFlg = false;
    /// <summary>
    /// Highest player code known so far, loaded from the database and incremented for each new grid
    /// row; e.g. 123 gives the next row the code 00000124.
    /// </summary>
    long      MaxCode = 0;
    /// <summary>
    /// Affiliation code; it must be set before the form loads, because DataRead filters by it and
    /// new rows copy it into B_CODE.
    /// </summary>
    string    strBilongCode = "";
    string    strBilongName = "";

    #endregion

    public ELBEVEL_3110()
    {
      InitializeComponent();
    }

    /// <summary>
    /// 所属コード
    /// </summary>
    public string BilongCode
    {
      get { return strBilongCode; }
      set { strBilongCode = value; }
    }

    /// <summary>
    /// 所属名称
    /// </summary>
    public string BilongName
    {
      get { return strBilongName; }
      set { strBilongName = value; }
    }

    /// <summary>
    /// Order matters: the data-access object must exist before DataRead, and the columns must be
    /// mapped before the table is bound.
    /// </summary>
    private void ELBEVEL_3110_Load(object sender, EventArgs e)
    {
      try
      {
        // 画面ロードイベント

        this.Text = this.Text + this.Tag + "（" + this.BilongName + "）";
        //共通クラスインスタンス化クラス生成
        base.CreateCommonInstance();
        // dbComm comes from the base class and is only ready after CreateCommonInstance.
        pdbMMember = new DataAccess.MMember(dbComm);

        // ここでプロパティを設定する
        SetDataGridViewProperty();

        DataRead(); //読み込み

      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// A Cancel answer keeps the form open; any other answer lets it close and drops the unsaved
    /// edits.
    /// </summary>
    private void ELBEVEL_3110_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // 更新フラグを見てメッセージ表示
        if (WriteFlg == true)
        {
          if (utyMess.ShowMessage(105, "内容が変更されています。\n" + this.Tag)
            == DialogResult.Cancel)
          {
            // 取消しの時は処理を取り消す
            e.Cancel = true;
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsBack_Click(object sender, EventArgs e)
    {
      try
      {
        // 画面を閉じる
        this.Close();
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Only an OK answer saves; otherwise nothing is written.
    /// </summary>
    private void tsSave_Click(object sender, EventArgs e)
    {
      try
      {
        // メッセージを確認する
        if (utyMess.ShowMessage(101, "選手データを") == DialogResult.OK)
        {
          DataWrite();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsDelete_Click(object sender, EventArgs e)
    {
      try
      {
        // メッセージを確認する
        if (utyMess.ShowMessage(103, "削除されたデータは戻すことができません。\n\n選択された行を") == DialogResult.OK)
        {
          // Walks from the last row upward, so removing a row does not shift the indexes of rows
          // not yet visited.
          for (int inLoop = dgvMember.RowCount - 1; inLoop >= 0; inLoop--)
          {
            if (dgvMember.Rows[inLoop].Selected == true && dgvMember.Rows[inLoop].IsNewRow == false)
            {
              try
              {
                // Finds the table row by its code. A code not in the table yields an empty array,
                // and then only the grid row is deleted.
                DataRow[] drw = dtMMember.Select("M_CODE = '"
                + dgvMember["col_Code", inLoop].Value.ToString() + "'");
                // 登録済みの選手はその場で削除する
                if (drw.Length > 0 && drw[0].RowState != DataRowState.Added)
                {
                  // Rows already stored are removed from the database right away, before Save is
                  // pressed; rows still in Added state exist only in memory.
                  pdbMMember.Regist(drw[0], DbAccessMode.Deleted);
                }

                // Deleted through the bound row: Mono's grid does not pass RemoveAt on to its table.
                ((DataRowView)dgvMember.Rows[inLoop].DataBoundItem).Delete();
                // Delete leaves a stored row in Deleted state, and AcceptChanges drops it from the
                // table so DataWrite does not see it again. An Added row is detached by Delete and
                // skips this step.
                if (drw.Length > 0 && drw[0].RowState == DataRowState.Deleted)
                {
                  drw[0].AcceptChanges();
                }
                //順番を振り直す
                ReNumber(dgvMember);

                WriteFlg = true;
              }
              catch
              {
                //エラー回避のためcatch でcontinue
                continue;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsUp_Click(object sender, EventArgs e)
    {
      try
      {
        RowMove(dgvMember, MoveRow.UP);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsDown_Click(object sender, EventArgs e)
    {
      try
      {
        RowMove(dgvMember, MoveRow.DOWN);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvMember_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      try
      {
        // NewRowIndex is the placeholder row, so the row just above it is the one being added.
        // When the grid has no placeholder the index is -1 and nothing is assigned.
        if (this.dgvMember.NewRowIndex > 0)
        {
          // Only a row without a code gets one, so rows that already carry a code keep it.
          if (string.IsNullOrEmpty(Convert.ToString(dgvMember.Rows[this.dgvMember.NewRowIndex - 1].Cells["col_Code"].Value)) == true)
          {
            // 新しい選手コードを採番し、この所属の選手とする
            this.MaxCode++;
            this.dgvMember.Rows[this.dgvMember.NewRowIndex - 1].Cells["col_Code"].Value = this.MaxCode.ToString().PadLeft(8, '0');
            // The order is the row's 1-based position; e.g. with the placeholder at index 5, the
            // new row at index 4 gets order 5.
            this.dgvMember.Rows[this.dgvMember.NewRowIndex - 1].Cells["col_ORDER"].Value = this.dgvMember.NewRowIndex;
            this.dgvMember.Rows[this.dgvMember.NewRowIndex - 1].Cells["col_BCode"].Value = this.BilongCode;
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Also fires for values set in code, such as those assigned in RowsAdded, so adding a row
    /// counts as a change.
    /// </summary>
    private void dgvMember_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // 値が変更された
      WriteFlg = true;
    }

    /// <summary>
    /// Paints the 1-based row number after the row is drawn; e.g. row index 0 shows 1.
    /// </summary>
    private void dgvMember_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      try
      {
        int rIdx = e.RowIndex + 1;

        // The text is anchored 40 pixels right of and 8 pixels below the row's top-left corner.
        Point ptrLocation = new Point(e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 8);
        StringFormat drawFormat = new StringFormat();
        drawFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;

        using (drawFormat)
        using (SolidBrush brush =
          new SolidBrush(dgvMember.DefaultCellStyle.ForeColor))
        {
          e.Graphics.DrawString(rIdx.ToString(),
            dgvMember.DefaultCellStyle.Font, brush,
            ptrLocation, drawFormat);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvMember_Sorted(object sender, EventArgs e)
    {
      // Sorting by the order column leaves the order values alone; sorting by any other column
      // renumbers them to match the new display order.
      if (!dgvMember.SortedColumn.Equals(dgvMember.Columns["col_ORDER"]))
      {
        //順番を振り直す
        ReNumber(dgvMember);
      }
    }

    private void dgvMember_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      //エラー回避対応処理
    }

    #region User Function

    /// <summary>
    /// ユーザ関数：DataGridView プロパティ設定処理
    /// </summary>
    private void SetDataGridViewProperty()
    {
      try
      {
        // Columns come only from the mappings below, so table fields without a mapped column are
        // not shown.
        dgvMember.AutoGenerateColumns = false;
        // Mono's grid adds the new-row line's blank row, without its key, to the table at once
        if (Type.GetType("Mono.Runtime") != null) dgvMember.AllowUserToAddRows = false;

        // 所属コード（非表示）
        DataGridViewTextBoxColumn colBCode = new DataGridViewTextBoxColumn();
        // Hidden because every row on this form belongs to the same affiliation; it still carries
        // B_CODE into the table.
        colBCode.Name = "col_BCode";
        colBCode.Visible = false;
        dgvMember.Columns.Add(colBCode);

        // Each grid column is tied to a table field by name. An unknown column name makes the
        // indexer return null and the assignment throw, which is caught below.
        dgvMember.Columns["col_Code"].DataPropertyName = "M_CODE";
        dgvMember.Columns["col_ORDER"].DataPropertyName = "M_ORDER";
        dgvMember.Columns["col_BCode"].DataPropertyName = "B_CODE";
        dgvMember.Columns["col_Name"].DataPropertyName = "NAME";
        dgvMember.Columns["col_Kana"].DataPropertyName = "KANA";
        dgvMember.Columns["col_BirthYY"].DataPropertyName = "BIRTH_YY";
        dgvMember.Columns["col_Age"].DataPropertyName = "BIRTH_AGE";
        dgvMember.Columns["col_Sex"].DataPropertyName = "SEX";
        dgvMember.Columns["col_Post"].DataPropertyName = "POST";
        dgvMember.Columns["col_Address1"].DataPropertyName = "ADDRESS1";
        dgvMember.Columns["col_Address2"].DataPropertyName = "ADDRESS2";
        dgvMember.Columns["col_TEL"].DataPropertyName = "TEL";
        dgvMember.Columns["col_Mobile"].DataPropertyName = "MOBILE";
        dgvMember.Columns["col_Remarks"].DataPropertyName = "REMARKS";
        dgvMember.Columns["col_CreateDate"].DataPropertyName = "CREATE_DATE";
        dgvMember.Columns["col_LastUpdDt"].DataPropertyName = "LAST_UPDATE_DATE";
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// ユーザ関数：データ読み込み処理
    /// </summary>
    private void DataRead()
    {
      try
      {
        // Reset first, so an empty lookup starts numbering from 1.
        MaxCode = 0;

        //選手コードの最大値確認
        DataTable dtMax = pdbMMember.GetMaxCode();

        // An empty MAX_CODE (no players stored yet) leaves MaxCode at 0, so the first new code is
        // 00000001; a non-numeric value makes long.Parse throw.
        if (dtMax.Rows.Count > 0
          && string.IsNullOrEmpty(dtMax.Rows[0]["MAX_CODE"].ToString()) == false)
        {
          MaxCode = long.Parse(dtMax.Rows[0]["MAX_CODE"].ToString());
        }

        // データの取得
        dtMMember = pdbMMember.GetSpecificList(this.BilongCode);

        // データビューグリッドビューにデータを渡す
        dgvMember.DataSource = dtMMember;

        //順番を振り直す
        ReNumber(dgvMember);

        // Cleared last, so cell changes raised while binding and renumbering are not taken as user
        // edits.
        WriteFlg = false;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// ユーザ関数：データ書き込み処理
    /// </summary>
    private void DataWrite()
    {
      try
      {
        //編集モードを終了する（入力中のセルがあった場合に値を取得する
        dgvMember.EndEdit();
        // Ends the row's edit too: moving the focus does not commit the row in Mono's grid.
        BindingContext[dtMMember].EndCurrentEdit();

        //フォーカス移動
        btFocus.Visible = true;
        // Moving the focus off the grid to this helper button commits any cell still being edited
        // before the rows are checked.
        btFocus.Focus();

        //順番を振り直す
        ReNumber(dgvMember);

        //更新チェック
        base.CheckUpDate(dtMMember);

        foreach (DataRow dr in this.dtMMember.Rows)
        {
          // Unchanged rows are neither validated nor written, so their stored age is not
          // recalculated.
          if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
          {
            continue;
          }
          // 選手名は必須
          if (string.IsNullOrEmpty(dr["NAME"].ToString().Trim()))
          {
            // Validation covers all rows before any write, so a missing name stops the save with
            // nothing sent and the edits still in the grid.
            utyMess.ShowMessage(200, "選手名");
            return;
          }
          // 生年から年齢を求める（登録は年齢から生年を求める）
          int iYear;
          if (int.TryParse(dr["BIRTH_YY"].ToString(), out iYear))
          {
            // Age is the current year minus the birth year; e.g. a birth year 30 years back gives
            // 30. An empty or non-numeric year stores null.
            dr["BIRTH_AGE"] = DateTime.Now.Year - iYear;
          }
          else
          {
            dr["BIRTH_AGE"] = DBNull.Value;
          }
        }

        // この所属の選手だけを１行ずつ登録する
        foreach (DataRow dr in this.dtMMember.Rows)
        {
          // Rows are written one at a time; if a write throws, the loop stops and the reload below
          // is skipped.
          if (dr.RowState == DataRowState.Added)
          {
            pdbMMember.Regist(dr, DbAccessMode.Added);
          }
          else if (dr.RowState == DataRowState.Modified)
          {
            pdbMMember.Regist(dr, DbAccessMode.Modified);
          }
        }

        // 再取得
        DataRead();

        // The reload before this resets MaxCode and WriteFlg and rebinds the grid, so the success
        // message follows a fresh view of the stored rows.
        utyMess.ShowMessage(1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Runs on every exit, including the early return for a missing name, so the helper button
        // never stays visible.
        btFocus.Visible = false;
      }
    }

    #endregion
  }
}
