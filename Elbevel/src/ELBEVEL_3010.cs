/*
 * Edits the list of affiliations in a grid bound to a DataTable loaded through MBilong, and saves
 * it back. Load creates the data-access objects, maps the grid columns to table fields and reads
 * the data. Edits and row deletions set WriteFlg. Save sends deleted rows to RegistDel, carries
 * renamed short names over to TCompe records, writes the whole table and reads it again, which
 * clears WriteFlg. Closing with WriteFlg set asks first; if the user goes on, it removes the
 * player data of added rows that were never saved. dtMBilong, WriteFlg and MaxCode are shared by
 * all these paths.
 */
namespace Elbevel
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using DataAccess;
  using System.Data;


  public partial class ELBEVEL_3010 : ElbevelBaseForm.BaseForm
  {
    #region Variable Declaration

    MBilong  pdbMBilong;
    /// <summary>
    /// Table the grid is bound to; delete, save and closing all work on its rows and their
    /// RowState.
    /// </summary>
    DataTable dtMBilong;
    /// <summary>
    /// Set by any cell change or successful row delete; cleared only at the end of DataRead.
    /// </summary>
    Boolean   WriteFlg = false;
    /// <summary>
    /// Highest affiliation code issued so far; new rows take the next value.
    /// </summary>
    long      MaxCode = 0;
    /// <summary>
    /// Used only on save, to rename B_NAME in records that hold an old short name.
    /// </summary>
    TCompe    pdbTCompe;

    #endregion

    public ELBEVEL_3010()
    {
      InitializeComponent();
    }

    private void ELBEVEL_3010_Load(object sender, EventArgs e)
    {
      try
      {
        // 画面ロードイベント

        this.Text = this.Text + this.Tag;
        //共通クラスインスタンス化クラス生成
        base.CreateCommonInstance();
        // Both access objects are built from dbComm after CreateCommonInstance has run, so that
        // call must come first.
        pdbMBilong = new DataAccess.MBilong(dbComm);
        pdbTCompe = new DataAccess.TCompe(dbComm);

        // ここでプロパティを設定する
        SetDataGridViewProperty();

        // Runs after SetDataGridViewProperty so the column mappings and AutoGenerateColumns =
        // false are in place before DataSource is assigned.
        DataRead(); //読み込み

      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void ELBEVEL_3010_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // フォーム終了時の処理
        //
        // 更新フラグを見てメッセージ表示

        if (WriteFlg == true)
        {
          // Choosing Cancel keeps the form open, and the players of added teams with it.
          if (utyMess.ShowMessage(105, "内容が変更されています。\n" + this.Tag)
            == DialogResult.Cancel)
          {
            // 取消しの時は処理を取り消す
            e.Cancel = true;
          }
          else
          {
            //所属追加のみで登録されていない場合は、追加行を削除する

            MemberDataDelete();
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
        // 戻るボタンクリック処理

        // 画面を閉じる
        this.Close();
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsSave_Click(object sender, EventArgs e)
    {
      try
      {
        // 登録ボタンクリック処理

        // メッセージを確認する
        if (utyMess.ShowMessage(101, "所属データを") == DialogResult.OK)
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
        // 行削除ボタンクリック処理
        // 削除チェックあり→OK

        // メッセージを確認する
        if (utyMess.ShowMessage(103, "※所属している選手も削除されます。\n削除されたデータは戻すことができません。\n\n選択された行を") == DialogResult.OK)
        {
          // Walks from the last row to the first, because deleting a row shifts the indexes of the
          // rows below it. With rows 1 and 3 selected, row 3 goes first and row 1 keeps its index.
          for (int inLoop = dgvTeam.RowCount - 1; inLoop >= 0; inLoop--)
          {
            if (dgvTeam.Rows[inLoop].Selected == true)
            {
              // A failure on one row skips only that row; WriteFlg is not set for it, and the
              // remaining selected rows are still processed.
              try
              {
                // Finds the table row with the same B_CODE. If none matches, player deletion is
                // skipped but the grid row is still removed.
                DataRow[] drw = dtMBilong.Select("B_CODE = '"
                + dgvTeam["col_Code", inLoop].Value.ToString() + "'");
                if (drw.Length > 0)
                {
                  pdbMBilong.RegistMemberDel(drw[0]);
                }

                // Deleted through the bound row: Mono's grid does not pass RemoveAt on to its table.
                ((DataRowView)dgvTeam.Rows[inLoop].DataBoundItem).Delete();
                //順番を振り直す
                ReNumber(dgvTeam);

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

    private void tsMember_Click(object sender, EventArgs e)
    {
      try
      {
        int inRow;

        inRow = this.dgvTeam.CurrentCell.RowIndex;

        // Commits the cell being typed, so the check below sees the short name just entered.
        dgvTeam.EndEdit();

        dgvTeam.Update();

        // A row index at or past the table's row count and a blank short name mean an unsaved row
        // with no name; no player screen is opened for it.
        if (dtMBilong.Rows.Count <= inRow
              && string.IsNullOrEmpty(Convert.ToString(this.dgvTeam.CurrentRow.Cells["col_Name"].Value)) == true)
        {
          utyMess.ShowMessage(200, "所属略称");
          return;
        }

        string strCode, strName;
        strCode = dgvTeam.CurrentRow.Cells["col_Code"].Value.ToString();
        strName = dgvTeam.CurrentRow.Cells["col_Name"].Value.ToString();

        // 該当する選手を表示
        if (strCode != "")
        {
          // The player dialog is modal and is disposed once it returns.
          using (ELBEVEL_3110 frmRgt = new ELBEVEL_3110())
          {
            frmRgt.BilongCode = strCode;
            frmRgt.BilongName = strName;
            frmRgt.ShowDialog();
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
        // RowMove and MoveRow come from the base form; the same helper serves both directions.
        RowMove (dgvTeam, MoveRow.UP);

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
        RowMove(dgvTeam ,MoveRow.DOWN);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }


    private void dgvTeam_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      try
      {
        // NewRowIndex > 0 means a new-row line exists with at least one row above it, and that row
        // is the one just added. Where adding rows is switched off, NewRowIndex is -1, so nothing
        // is assigned here.
        if (this.dgvTeam.NewRowIndex > 0)
        {
          // A blank code marks a fresh row. With MaxCode 12 and NewRowIndex 5, row 4 gets code
          // "00000013" and order 5.
          if (string.IsNullOrEmpty(Convert.ToString(dgvTeam.Rows[this.dgvTeam.NewRowIndex - 1].Cells["col_Code"].Value)) == true)
          {
            this.MaxCode++;
            this.dgvTeam.Rows[this.dgvTeam.NewRowIndex - 1].Cells["col_Code"].Value = this.MaxCode.ToString().PadLeft(8, '0');
            this.dgvTeam.Rows[this.dgvTeam.NewRowIndex - 1].Cells["col_ORDER"].Value = this.dgvTeam.NewRowIndex;
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvTeam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        // 行端で変更値が入力された（値が変更された）
        WriteFlg = true;

      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvTeam_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      try
      {
        // Row numbers are shown 1-based: row index 9 is drawn as "10".
        int rIdx = e.RowIndex + 1;

        int x = e.RowBounds.Location.X;
        int y = e.RowBounds.Location.Y;

        // The number is placed 40 px right of and 8 px below the row's top-left corner and drawn
        // right to left from there.
        Point ptrLocation = new Point(x + 40, y + 8);
        StringFormat drawFormat = new StringFormat();
        drawFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;

        using (drawFormat)
        using (SolidBrush brush =
          new SolidBrush(dgvTeam.DefaultCellStyle.ForeColor))
        {

          e.Graphics.DrawString(rIdx.ToString(),
            dgvTeam.DefaultCellStyle.Font, brush,
            ptrLocation, drawFormat);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvTeam_Sorted(object sender, EventArgs e)
    {
      // col_ORDER is NotSortable in the designer, so a sort by header click is always on another
      // column and is followed by ReNumber.
      if (!dgvTeam.SortedColumn.Equals(dgvTeam.Columns["col_ORDER"]))
      {
        //順番を振り直す
        ReNumber(dgvTeam);
      }
    }

    /// <summary>
    /// The empty handler swallows the grid's data errors, so its default error dialog is not shown.
    /// </summary>
    private void dgvTeam_DataError(object sender, DataGridViewDataErrorEventArgs e)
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
        // Stops the grid from adding its own columns for table fields; only the designer columns
        // mapped below are shown.
        dgvTeam.AutoGenerateColumns = false;
        // Mono's grid adds the new-row line's blank row, without its key, to the table at once
        if (Type.GetType("Mono.Runtime") != null) dgvTeam.AllowUserToAddRows = false;

        dgvTeam.Columns["col_Code"].DataPropertyName = "B_CODE";
        dgvTeam.Columns["col_ORDER"].DataPropertyName = "B_ORDER";
        dgvTeam.Columns["col_Name"].DataPropertyName = "NAME";
        dgvTeam.Columns["col_Kana"].DataPropertyName = "KANA";
        dgvTeam.Columns["col_FullName"].DataPropertyName = "FULLNAME";
        dgvTeam.Columns["col_Post"].DataPropertyName = "POST";
        dgvTeam.Columns["col_Address1"].DataPropertyName = "ADDRESS1";
        dgvTeam.Columns["col_Address2"].DataPropertyName = "ADDRESS2";
        dgvTeam.Columns["col_MasterName"].DataPropertyName = "MASTER_NAME";
        dgvTeam.Columns["col_UserName"].DataPropertyName = "USER_NAME";
        dgvTeam.Columns["col_TEL"].DataPropertyName = "TEL";
        dgvTeam.Columns["col_Mobile"].DataPropertyName = "MOBILE";
        dgvTeam.Columns["col_Fax"].DataPropertyName = "FAX";
        dgvTeam.Columns["col_Remarks"].DataPropertyName = "REMARKS";
        dgvTeam.Columns["col_CreateDate"].DataPropertyName = "CREATE_DATE";
        dgvTeam.Columns["col_LastUpdDt"].DataPropertyName = "LAST_UPDATE_DATE";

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

        // Without a MAX_CODE value MaxCode stays 0, so the first new row gets "00000001".
        MaxCode = 0;

        //所属コードの最大値確認
        DataTable dtMax = pdbMBilong.GetMaxCode();

        if (dtMax.Rows.Count > 0 
          && string.IsNullOrEmpty(dtMax.Rows[0]["MAX_CODE"].ToString()) == false)
        {
          MaxCode =　int.Parse(dtMax.Rows[0]["MAX_CODE"].ToString());
        }


        // データの取得
        dtMBilong = pdbMBilong.GetSpecificList();

        // データビューグリッドビューにデータを渡す
        dgvTeam.DataSource = dtMBilong;

        //順番を振り直す
        ReNumber(dgvTeam);

        // Cleared last, so value changes made while binding and renumbering are not counted as
        // user edits.
        WriteFlg = false;
      }
      catch (Exception ex)
      {

        // エラーが発生したら、ユーザに知らせる諸々の処理を行う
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
        dgvTeam.EndEdit();
        // Ends the row's edit too: moving the focus does not commit the row in Mono's grid.
        BindingContext[dtMBilong].EndCurrentEdit();

        // 行を削除して更新をかけると更新が通らないので、順番を振り直す

        if (utyMess.ShowMessage(106) == DialogResult.OK)
        {
          //順番を振り直す
          ReNumber(dgvTeam);
        }


        //更新チェック
        base.CheckUpDate(dtMBilong);

        //フォーカス移動
        btFocus.Visible = true;
        // Moving the focus to this hidden-then-shown button takes it off the grid before the rows
        // are read.
        btFocus.Focus();

        //１行ずつ 判断

        foreach (DataRow dr in this.dtMBilong.Rows)
        {

          // 削除チェック
          if (dr.RowState == DataRowState.Deleted)
          {
            // Rows deleted in the grid stay in the table as Deleted until saved; each one is
            // passed with the competition code.
            pdbMBilong.RegistDel(dr, base.CompeCode);

          }
          // 決勝ゲームパターン表記部 所属略称変更対応
          if (dr.RowState == DataRowState.Modified
            &&  dr["NAME"].ToString() !=  dr["NAME",  DataRowVersion.Original].ToString())
          {
            // RowState is checked first, so deleted rows, whose current values can't be read,
            // never reach this comparison. Records still holding the old short name get the new
            // one: a rename from "A" to "B" updates every TCompe record whose name was "A".
            DataTable drComp = pdbTCompe.GetSpecificData( base.CompeCode,
                                  "ALL", dr["NAME",  DataRowVersion.Original].ToString(),"ALL");

            foreach (DataRow drC in drComp.Rows)
            {
              drC["B_NAME"] = dr["NAME"].ToString();
              pdbTCompe.Regist(drC, DbAccessMode.Modified);
            }
          }


        }

        // Writes the whole table once, after the per-row work above.
        pdbMBilong.Regist(dtMBilong);

        //フォーカス移動削除
        btFocus.Visible = false;

        // 再取得
        DataRead();

        // Shown only when every step above succeeded; any exception skips it and reaches the
        // catch.
        utyMess.ShowMessage(1);

      }
      catch (Exception ex)
      {
        //エラーメッセ
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Hides the button even when saving fails partway.
        btFocus.Visible = false;
      }

    }

    /// <summary>
    /// Called only from FormClosing when the user discards changes.
    /// </summary>
    private void MemberDataDelete()
    {
      try
      {
        //編集モードを終了する（入力中のセルがあった場合に値を取得する
        dgvTeam.EndEdit();

        //フォーカス移動
        btFocus.Visible = true;
        btFocus.Focus();

        //１行ずつ 判断

        foreach (DataRow dr in this.dtMBilong.Rows)
        {

          // 追加行チェック
          if (dr.RowState == DataRowState.Added)
          {
            // Added rows are the ones never saved, so the players entered for them are removed.
            pdbMBilong.RegistMemberDel(dr);
          }
        }

        //フォーカス移動削除
        btFocus.Visible = false;


      }
      catch (Exception ex)
      {
        //エラーメッセ
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        btFocus.Visible = false;
      }

    }


    #endregion
  }
}
