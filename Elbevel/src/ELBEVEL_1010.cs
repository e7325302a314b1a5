/*
 * Menu screen that lists competitions in a grid. The user can add, delete and save rows there, or
 * open another screen for the selected competition. Load builds the common objects and the MCompe
 * accessor, checks the work key, binds the grid columns to table columns and reads the list. New
 * rows get the next code after both the unsaved rows and the database maximum. Deleting a stored
 * row removes it from the database at once, while Save replaces the whole table through Regist and
 * then reads it again. WriteFlg records unsaved edits, and closing asks for confirmation while it
 * is set.
 */
namespace Elbevel
{
  using System;
  using System.Configuration;
  using System.Globalization;
  using System.Windows.Forms;
  using System.Drawing;
  using DataAccess;
  using System.Data;


  /// <summary>
  /// メニュー画面：大会を登録し、選んだ大会で各画面を開く
  /// </summary>
  public partial class ELBEVEL_1010 : ElbevelBaseForm.BaseForm
  {
    #region Variable Declaration

    /// <summary>
    /// Created in Load and used for every read, write and delete on this screen.
    /// </summary>
    MCompe    pdbMCompe;
    /// <summary>
    /// The grid's data source; DataRead replaces it with a fresh table each time.
    /// </summary>
    DataTable dtMCompe;
    /// <summary>
    /// Set by a cell change or an added row and cleared by DataRead; the closing prompt depends on
    /// it.
    /// </summary>
    Boolean   WriteFlg = false;

    #endregion

    public ELBEVEL_1010()
    {
      InitializeComponent();
    }

    private void ELBEVEL_1010_Load(object sender, EventArgs e)
    {
      try
      {
        // 画面ロードイベント

        this.Text = this.Text + this.Tag;
        //共通クラスインスタンス化クラス生成
        base.CreateCommonInstance();
        pdbMCompe = new DataAccess.MCompe(dbComm);

        // ワーキングKEYのチェック（有効なKEYで期限内の場合のみＥｘｃｅｌ出力可）
        LicenceCheck(ConfigurationManager.AppSettings["WorkKey"]);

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

    private void ELBEVEL_1010_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        if (WriteFlg == true)
        {
          // Only Cancel keeps the form open; any other answer closes it and the unsaved edits are
          // lost.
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
        // システム終了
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
        // メッセージを確認する
        if (utyMess.ShowMessage(101, "大会データを") == DialogResult.OK)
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

    private void tsAdd_Click(object sender, EventArgs e)
    {
      try
      {
        //大会コードの最大値の次を採番
        long lMaxCode = 0;
        foreach (DataRow dr in dtMCompe.Rows)
        {
          // Only rows that have not been saved are scanned here; the largest stored code comes
          // from GetMaxCode below.
          if (dr.RowState == DataRowState.Added)
          {
            lMaxCode = Math.Max(lMaxCode, long.Parse(dr["C_CODE"].ToString()));
          }
        }
        DataTable dtMax = pdbMCompe.GetMaxCode();
        // If there is no result row or MAX_CODE is empty, for example in an empty table, the
        // maximum from the unsaved rows is kept.
        if (dtMax.Rows.Count > 0
          && string.IsNullOrEmpty(dtMax.Rows[0]["MAX_CODE"].ToString()) == false)
        {
          lMaxCode = Math.Max(lMaxCode, long.Parse(dtMax.Rows[0]["MAX_CODE"].ToString()));
        }

        DataRow drNew = dtMCompe.NewRow();
        // With an unsaved maximum of 12 and a stored maximum of 15 the new code is "00000016";
        // with neither it is "00000001".
        drNew["C_CODE"] = (lMaxCode + 1).ToString().PadLeft(8, '0');
        drNew["ST_DATE"] = DateTime.Today;
        drNew["ED_DATE"] = DateTime.Today;
        dtMCompe.Rows.Add(drNew);

        // Puts the cursor in the name cell of the grid's last row, taken to be the new row.
        dgvCompe.CurrentCell = dgvCompe["col_Name", dgvCompe.RowCount - 1];
        WriteFlg = true;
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
        if (dgvCompe.CurrentRow == null)
        {
          return;
        }

        // メッセージを確認する
        if (utyMess.ShowMessage(103, "※大会の試合・出場選手も削除されます。\n削除されたデータは戻すことができません。\n\n選択された大会を") == DialogResult.OK)
        {
          DataRow dr = ((DataRowView)dgvCompe.CurrentRow.DataBoundItem).Row;
          // An unsaved row exists only in memory, so only stored rows need the database delete.
          if (dr.RowState != DataRowState.Added)
          {
            // 大会・試合・出場選手を削除
            pdbMCompe.RegistDel(dr);
          }
          dr.Delete();
          // For a stored row this removes the Deleted row from the table, so the next save does
          // not treat it as a change.
          dr.AcceptChanges();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tsCompact_Click(object sender, EventArgs e)
    {
      try
      {
        // DB最適化
        base.DBCompact();
        utyMess.ShowMessage(2);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btn3010_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_3010());
    }

    private void btn3210_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_3210());
    }

    private void btn5010_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_5010());
    }

    private void btn5110_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_5110());
    }

    private void btn5210_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_5210());
    }

    private void btn5310_Click(object sender, EventArgs e)
    {
      ShowScreen(new ELBEVEL_5310());
    }

    private void dgvCompe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // 値が変更された
      WriteFlg = true;
    }

    private void dgvCompe_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      try
      {
        // Row numbers shown in the grid start at 1.
        int rIdx = e.RowIndex + 1;

        // The number is drawn 40 pixels to the right of and 8 pixels below the row's top-left
        // corner, in right-to-left direction.
        Point ptrLocation = new Point(e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 8);
        StringFormat drawFormat = new StringFormat();
        drawFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;

        using (drawFormat)
        using (SolidBrush brush =
          new SolidBrush(dgvCompe.DefaultCellStyle.ForeColor))
        {
          e.Graphics.DrawString(rIdx.ToString(),
            dgvCompe.DefaultCellStyle.Font, brush,
            ptrLocation, drawFormat);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// An empty handler stops the grid from showing its default error dialog on bad input, such as
    /// an unparsable date.
    /// </summary>
    private void dgvCompe_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      //エラー回避対応処理
    }

    #region User Function

    /// <summary>
    /// ユーザ関数：ワーキングKEYの整合性と期限を確認し、Ｅｘｃｅｌ出力可否とログイン名を設定する
    /// </summary>
    private void LicenceCheck(string strWorkKey)
    {
      string strUserId, strDay;
      DateTime dtLimit;

      // Passes only when KeyCheck returns false, the returned day parses as yyyy/MM/dd, and that
      // day is today or later; otherwise nothing changes here. A null key is checked as the empty
      // string.
      if (base.KeyCheck(strWorkKey ?? "", out strUserId, out strDay) == false
        && DateTime.TryParseExact(strDay, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtLimit)
        && dtLimit >= DateTime.Today)
      {
        this.ExcelOutStatus = true;
        this.tslLogin.Text = strUserId;
      }
    }

    /// <summary>
    /// ユーザ関数：選択中の大会で画面を開く
    /// </summary>
    private void ShowScreen(ElbevelBaseForm.BaseForm frm)
    {
      try
      {
        // The passed form is disposed on every path, including the early returns.
        using (frm)
        {
          if (dgvCompe.CurrentRow == null || dgvCompe.CurrentRow.DataBoundItem == null)
          {
            utyMess.ShowMessage(200, "大会");
            return;
          }
          // Commits the cell being edited so that the row's state and name are current before they
          // are read.
          dgvCompe.EndEdit();
          DataRow dr = ((DataRowView)dgvCompe.CurrentRow.DataBoundItem).Row;
          // A row that has not been saved has no stored data yet; once it is saved the screen
          // still does not open, and the user must click again.
          if (dr.RowState == DataRowState.Added)
          {
            // 未登録の大会は登録してから開く
            if (utyMess.ShowMessage(101, "大会データを") == DialogResult.OK)
            {
              DataWrite();
            }
            return;
          }

          //選択中の大会
          this.CompeCode = dr["C_CODE"].ToString();
          this.CompeName = dr["NAME"].ToString();

          frm.SetCompeData(this);
          frm.ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// ユーザ関数：DataGridView プロパティ設定処理
    /// </summary>
    private void SetDataGridViewProperty()
    {
      try
      {
        // Turned off so that only the seven designer columns appear, bound by the names set below.
        dgvCompe.AutoGenerateColumns = false;

        dgvCompe.Columns["col_Code"].DataPropertyName = "C_CODE";
        dgvCompe.Columns["col_Name"].DataPropertyName = "NAME";
        dgvCompe.Columns["col_StDate"].DataPropertyName = "ST_DATE";
        dgvCompe.Columns["col_EdDate"].DataPropertyName = "ED_DATE";
        dgvCompe.Columns["col_Remarks"].DataPropertyName = "REMARKS";
        dgvCompe.Columns["col_CreateDate"].DataPropertyName = "CREATE_DATE";
        dgvCompe.Columns["col_LastUpdDt"].DataPropertyName = "LAST_UPDATE_DATE";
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
        // データの取得
        dtMCompe = pdbMCompe.GetSpecificList();

        // データビューグリッドビューにデータを渡す
        dgvCompe.DataSource = dtMCompe;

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
        dgvCompe.EndEdit();

        //フォーカス移動
        btFocus.Visible = true;
        // The hidden button is shown only so it can take the focus away from the grid; finally
        // hides it again.
        btFocus.Focus();

        //更新チェック
        base.CheckUpDate(dtMCompe);

        // The first Added or Modified row with a blank or all-space name stops the save, and
        // nothing is written.
        foreach (DataRow dr in this.dtMCompe.Rows)
        {
          // 大会名は必須
          if ((dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
            && string.IsNullOrEmpty(dr["NAME"].ToString().Trim()))
          {
            utyMess.ShowMessage(200, "大会名");
            return;
          }
        }

        // Clears the table and inserts every row not marked Deleted, so unchanged rows are written
        // again as well.
        pdbMCompe.Regist(dtMCompe);

        // 再取得
        DataRead();

        // DataRead above has already cleared WriteFlg, so closing no longer asks.
        utyMess.ShowMessage(1);
      }
      catch (Exception ex)
      {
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
