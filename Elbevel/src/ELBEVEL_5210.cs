/*
 * Lets the user check organizations in a grid and writes one name-plate sheet per checked row into
 * an Excel workbook opened from a template. On load, the title is extended, the common instance
 * and table access object are created, and the grid is bound to the list for the current
 * competition code, with every check cell set to the string "false". The select and unselect
 * buttons write "true" and "false" the same way. The Excel button counts checked rows and asks for
 * confirmation; ExcelOut then opens Excel, applies the paper size, adds a sheet per checked row
 * while advancing a progress dialog, deletes the template sheet, and shows or closes Excel.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using Excel = Microsoft.Office.Interop.Excel;

namespace Elbevel
{
    public partial class ELBEVEL_5210 : ElbevelBaseForm.BaseForm
    {
        /// <summary>
        /// Created in the Load handler; DataRead depends on it, so it must not run before Load has
        /// assigned it.
        /// </summary>
        MBilong pdbMBilong;

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		private void ELBEVEL_5210_Load(object sender, EventArgs e)
		{
			try
			{
				// Appends the competition name and the Tag text set in the designer to the base
				// title.
				Text = Text + CompeName + " - " + Tag;
                CreateCommonInstance();

				// 所属団体テーブルアクセスクラスインスタンス化
                pdbMBilong = new MBilong(dbComm);

				// The column mapping has to be set before DataRead binds the table, because
				// automatic column generation is turned off and unmapped columns would stay empty.
				SetDataGridViewProperty();
				// DataRead ignores its argument and reads the whole list for CompeCode.
				DataRead("");
			}
			catch (Exception ex)
			{
				MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// フォームクロージング
		/// </summary>
		private void ELBEVEL_5210_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		/// <summary>
		/// フォーム　クローズ時処理
		/// </summary>
		private void ELBEVEL_5210_FormClosed(object sender, FormClosedEventArgs e)
		{
			
		}

		/// <summary>
		/// 戻るボタン＿クリックイベントハンドラ
		/// </summary>
		private void tsBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				// フォームを閉じる
                Close();
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Excel出力　クリックイベントハンドラ
		/// </summary>
		private void tsSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Commits a check box still being edited so that SelectCount sees its new value.
				dgvBilong.EndEdit();
				//Excelの実行確認
				if (ExcelOutStatus == false)
				{
					utyMess.ShowMessage(221, Tag + "は、");
					return;
				}

				//エラーチェック
				if (SelectCount() == 0)
				{
					utyMess.ShowMessage(219);
				}
				else
				{
					// The export runs only when the confirmation returns OK.
					if (utyMess.ShowMessage(113, "所属団体別名札をＥｘｃｅｌ") == DialogResult.OK)
					{
						ExcelOut();
					}
				}
			}
			catch (Exception ex)
			{
					MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 採番パネル表示処理
		/// </summary>
		private void dgvBilong_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			try 
			{
				// 行番号を取得
				int intRowIdx = e.RowIndex + 1;

				// 行ヘッダーフォーマット処理
				int centeringX = e.RowBounds.Location.X;
				int centeringY = e.RowBounds.Location.Y;
				// Draws the 1-based row number at 40 pixels right of and 8 pixels below the row's
				// top-left corner; row index 0 draws "1".
				Point p = new Point(centeringX + 40, centeringY + 8);
				StringFormat format = new StringFormat();
				format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
				// Disposes the format and brush at the end of each paint.
				using (format)
				using (SolidBrush b = new SolidBrush(dgvBilong.DefaultCellStyle.ForeColor))
				{
				    e.Graphics.DrawString(intRowIdx.ToString(),
				                          dgvBilong.DefaultCellStyle.Font, b, p, format);
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// 全選択ボタン＿クリックイベントハンドラ
		/// </summary>
		private void btnAllSelectSet_Click(object sender, System.EventArgs e)
		{
			try
			{
				//出力の選択を全て設定
				for (int i = 0; i < dgvBilong.Rows.Count; i++)
				{
					// Writes the string that matches the column's TrueValue, so the
					// case-insensitive comparison in SelectCount counts it.
					dgvBilong["col_Select", i].Value = "true";
				}
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 全選択解除ボタン＿クリックイベントハンドラ
		/// </summary>
		private void btnAllUnSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				//出力の選択を全て解除
				for (int i = 0; i < dgvBilong.Rows.Count; i++)
				{
					dgvBilong["col_Select", i].Value = "false";
				}
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		///	コンストラクタ 
		/// </summary>
		public ELBEVEL_5210()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 所属団体表示用データグリッドビュー プロパティ設定処理
		/// </summary>
		private void SetDataGridViewProperty()
		{
			try
			{
				// With auto generation off, only the designer columns appear, and each one is
				// filled from the field named by its DataPropertyName.
				dgvBilong.AutoGenerateColumns = false;
				dgvBilong.Columns["col_BilongCode"].DataPropertyName = "B_CODE";
				dgvBilong.Columns["col_BilongName"].DataPropertyName = "NAME";
				dgvBilong.Columns["col_FullName"].DataPropertyName = "FULLNAME";
				dgvBilong.Columns["col_Count"].DataPropertyName = "M_Count";
				dgvBilong.Columns["col_ORDER"].DataPropertyName = "B_ORDER";
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// データベース読込処理
		/// </summary>
		/// <param name="B_Code">団体コード</param>
		private void DataRead(string B_Code)
		{
			try
			{
				//データベースよりデーターを読込む
				DataTable dt = pdbMBilong.GetSpecificList(this.CompeCode);
				//データグリッドビューに表示
				dgvBilong.DataSource = dt;

				//出力の選択をクリア
				for (int i = 0; i < dgvBilong.Rows.Count; i++)
				{
					// Besides clearing the selection, this gives every check cell a non-null
					// value, which SelectCount and ExcelOut need because they call ToString on it.
					dgvBilong["col_Select", i].Value = "false";
				}

			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		///	 所属選択確認処理
		/// </summary>
		/// <returns>_SelectCount : 選択件数</returns>
		private int SelectCount()
		{
			try
			{
				int _SelectCount = 0;

				for (int i = 0; i < dgvBilong.Rows.Count; i++)
				{
					// The check column stores the strings "true" and "false" (its TrueValue and
					// FalseValue; Mono's cell stores Boolean True on a click), so the text is
					// compared ignoring case. A null cell value
					// throws here and the count falls back to 0.
					if (string.Equals(dgvBilong["col_Select", i].Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
					{
						_SelectCount = _SelectCount + 1;
					}
				}
				return _SelectCount;
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			   // Returning 0 after the error message makes tsSave_Click report that nothing is
			   // selected.
			   return 0;
			}
		}

		/// <summary>
		/// Excel出力処理
		/// </summary>
		private void ExcelOut()
		{
			try
			{
				// Becomes true once a sheet is added and false again on cancel; it decides whether
				// Excel is shown or closed.
				bool statusFlg = false;

				ExcelDao excl = new ExcelDao();
				excl.AppOpen();

				//シートの数分繰り返す
				int iSheetCount = SelectCount();

				//進行状況の表示
				ProgressDialog progDialog = new ProgressDialog();
				progDialog.Title = "処理中";
				progDialog.Message = "  ★☆★　所属団体別名札 作成中  ★☆★　";
				progDialog.Message2 = " 作　成　開　始 ";
				progDialog.Minimum = 0;
				// The bar's range is the number of checked rows; with 3 checked, it steps to 1, 2
				// and 3.
				progDialog.Maximum = iSheetCount;
				progDialog.Value = 0;
				progDialog.Show(this);
				try
				{
					Excel.Workbook wkbook;

					// The ExcelTempDir setting is appended directly to the startup folder, and the
					// template file name is appended after it.
					string filename = Application.StartupPath + ConfigurationManager.AppSettings["ExcelTempDir"] + @"\所属団体別名札.xls";
					wkbook = excl.WkbookOpen(filename);

					//用紙サイズ設定
					SetProperty(excl);

					//必要分、ページを追加する
					iSheetCount = 0;
					// iSheetCount was just reset to 0 and now counts the sheets added, so it
					// serves as the progress value.
					for (int i = 0; i < dgvBilong.Rows.Count; i++)
					{
						if (string.Equals(dgvBilong["col_Select", i].Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
						{
							statusFlg = true;
							// int.Parse throws on an empty or non-numeric count cell; the inner
							// catch then shows the error and closes Excel.
							excl.SheetAddBilongNamePlate(wkbook, this.CompeName,
														 dgvBilong["col_BilongName", i].Value.ToString(),
														 dgvBilong["col_ORDER", i].Value.ToString(),
														 dgvBilong["col_FullName", i].Value.ToString(),
														 int.Parse(dgvBilong["col_Count", i].Value.ToString()),
														 cmbTekio.Text);
							iSheetCount++;
							progDialog.Value = iSheetCount;
							// Cancel is checked after each sheet is added, so the sheet just built
							// stays, but a false statusFlg closes Excel.
							if (progDialog.Canceled)
							{
								statusFlg = false;
								break;
							}
						}
					}
					// Fills the bar even when the loop stopped early on cancel.
					progDialog.Value = progDialog.Maximum;
					//テンプレートシートを削除
					excl.SheetBilongNamePlateDelTemplate(wkbook);
					if (statusFlg)
					{
						//Excelを表示する
						excl.AppDisp();
					}
					else
					{
						//Excelを終了する
						excl.AppClose();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					excl.AppClose();
				}
				finally
				{
					// Closes the progress dialog on success, cancel and failure alike.
					progDialog.Close();
				}
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 用紙サイズ選択処理
		/// </summary>
		private void SetProperty(ExcelDao excl)
		{
			try
			{
                // A4 is checked in the designer and the paper size group is hidden, so the A4
                // branch is the one normally taken.
                if (rbtnA4.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.A4;
                }

                if (rbtnB5.Checked)
                {
                    excl.SetSheetSize = ExcelDao.SheetSize.B5;
                }
			}
			catch (Exception ex)
			{
			   MessageBox.Show(this,ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               excl.AppClose();
			}
		}
    }
}
