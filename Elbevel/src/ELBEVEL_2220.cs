/*
 * Shows the players of one game in a grid bound to a DataTable read through TCompe. The user
 * reorders them with the Up and Down buttons and adds or removes seeds by double-clicking the seed
 * column. Load maps the columns before DataRead binds the table, because the grid does not
 * generate its own columns. Every edit sets WriteFlg, so closing asks for confirmation. Saving
 * renumbers the rows, writes only the rows that changed, then reads the table again, which clears
 * the flag.
 */
namespace Elbevel
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using DataAccess;
  using System.Data;


  /// <summary>
  /// 出場選手一覧：トーナメント表出力（ELBEVEL_5010）で選んだ試合の選手を並び順で表示し、並び順を変更する
  /// </summary>
  public partial class ELBEVEL_2220 : ElbevelBaseForm.BaseForm
  {
    #region Variable Declaration

    /// <summary>
    /// Data access object built in Load from the base form's dbComm; it is used for reading, for
    /// the seed maximum and for writing.
    /// </summary>
    TCompe    pdbTCompe;
    /// <summary>
    /// The table the grid is bound to; row moves and seed changes edit it in place.
    /// </summary>
    DataTable dtTCompe;
    /// <summary>
    /// Dirty flag: set by moves and seed toggles, cleared only by DataRead.
    /// </summary>
    Boolean   WriteFlg = false;
    string    strGameName = "";

    #endregion

    public ELBEVEL_2220()
    {
      InitializeComponent();
    }

    /// <summary>
    /// 試合名
    /// </summary>
    public string GameName
    {
      // Must be set before the form loads, because the title, the list query and the seed query
      // all use it.
      get { return strGameName; }
      set { strGameName = value; }
    }

    private void ELBEVEL_2220_Load(object sender, EventArgs e)
    {
      try
      {
        // 画面ロードイベント

        this.Text = this.Text + this.CompeName + " - " + this.Tag + "（" + this.GameName + "）";
        //共通クラスインスタンス化クラス生成
        base.CreateCommonInstance();
        // Needs dbComm, which the preceding CreateCommonInstance call is expected to prepare.
        pdbTCompe = new DataAccess.TCompe(dbComm);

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

    private void ELBEVEL_2220_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // 更新フラグを見てメッセージ表示
        if (WriteFlg == true)
        {
          // Only Cancel keeps the form open; any other answer lets it close without saving.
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

    private void tsSave_Click(object sender, EventArgs e)
    {
      try
      {
        // メッセージを確認する
        if (utyMess.ShowMessage(101, "選手の並び順を") == DialogResult.OK)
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

    private void tsUp_Click(object sender, EventArgs e)
    {
      try
      {
        RowMove(dgvMember, MoveRow.UP);
        // The flag is set only if RowMove did not throw.
        WriteFlg = true;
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
        WriteFlg = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgvMember_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      try
      {
        // Draws a 1-based number in each row header, so row index 0 shows "1"; the number follows
        // grid position, not INDEX_NO.
        int rIdx = e.RowIndex + 1;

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

    private void dgvMember_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        // シード欄のダブルクリックでシードを付ける（試合の最大シード＋１）・外す（99999）
        if (e.RowIndex < 0 || dgvMember.Columns[e.ColumnIndex].Name != "col_Seed") return;
        DataRow dr = ((DataRowView)dgvMember.Rows[e.RowIndex].DataBoundItem).Row;
        // 99999 marks a row without a seed, so a seeded row goes back to 99999.
        int seed = 99999;
        if (Convert.ToInt32(dr["SEED"]) == 99999)
        {
          // A seed is taken from the larger of two maxima: the one already saved for this game and
          // the one on screen, which can include seeds that are not saved yet. If both are DBNull
          // the result is 0 + 1 = 1; if saved is 2 and shown is 3 the result is 4.
          object saved = pdbTCompe.GetSeedMaxCode(this.CompeCode, this.GameName).Rows[0]["MAX_CODE"];
          object shown = dtTCompe.Compute("MAX(SEED)", "SEED <> 99999");
          seed = Math.Max(saved == DBNull.Value ? 0 : Convert.ToInt32(saved), shown == DBNull.Value ? 0 : Convert.ToInt32(shown)) + 1;
        }
        dr["SEED"] = seed;
        // The grid shows SEED1, not SEED, so this text must be kept in step with the number; 99999
        // shows as blank.
        dr["SEED1"] = seed == 99999 ? "" : seed.ToString();
        WriteFlg = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Leaving this handler empty stops the grid from showing its default dialog when a cell value
    /// cannot be formatted or parsed.
    /// </summary>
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
        // With automatic columns off, only the designer columns appear, and each column gets its
        // value from the field named below.
        dgvMember.AutoGenerateColumns = false;

        dgvMember.Columns["col_Code"].DataPropertyName = "T_NO";
        dgvMember.Columns["col_ORDER"].DataPropertyName = "INDEX_NO";
        dgvMember.Columns["col_SeqNo"].DataPropertyName = "SEQ_NO";
        dgvMember.Columns["col_Name"].DataPropertyName = "M_NAME";
        dgvMember.Columns["col_BName"].DataPropertyName = "B_NAME";
        dgvMember.Columns["col_Seed"].DataPropertyName = "SEED1";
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
        // この試合の選手を並び順（INDEX_NO）で取得
        dtTCompe = pdbTCompe.GetSeedList(this.CompeCode, this.GameName);
        // T_NO breaks ties between equal INDEX_NO values, so the order stays stable. The grid
        // follows this because a bound DataTable shows its DefaultView.
        dtTCompe.DefaultView.Sort = "INDEX_NO, T_NO";

        // データビューグリッドビューにデータを渡す
        dgvMember.DataSource = dtTCompe;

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
        //順番を振り直す
        ReNumber(dgvMember);

        // この試合の選手だけを１行ずつ更新する
        foreach (DataRow dr in dtTCompe.Rows)
        {
          if (dr.RowState == DataRowState.Modified)
          {
            // Added or deleted rows are not written. If one Regist call throws, the rows before it
            // stay written, the table is not read again and WriteFlg stays set.
            pdbTCompe.Regist(dr, DbAccessMode.Modified);
          }
        }

        // 再取得
        DataRead();

        utyMess.ShowMessage(1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, this.Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion
  }
}
