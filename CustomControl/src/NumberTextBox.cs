// NumberTextBox.cs
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// Holds a long Value within MinValue..MaxValue. While focused it shows plain digits; on Leave
	/// the text is parsed and shown with the optional yen mark, commas or zero padding.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class NumberTextBox: TextBox
	{
		private IContainer components;
		private string pstrbefText;
		private long plngValue;
		private bool pblnEnter;

		private long plngMinValue;
		private long plngMaxValue = 999999999999;
		private bool pblnSuppress = true;
		private bool pblnMinusRed = true;
		private bool pblnDispComma;
		private bool pblnDispYen;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// NumberTextBox
			//
			this.Enter += new EventHandler(NumberTextBox_Enter);
			this.Leave += new EventHandler(NumberTextBox_Leave);
			this.TextChanged += new EventHandler(NumberTextBox_TextChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void NumberTextBox_TextChanged(object sender, EventArgs e)
		{
			// Read before Text is restored below, because assigning Text moves the caret.
			int selPoint = SelectionStart;
			try
			{
				// 編集中
				if (pblnEnter == true)
				{
					// マイナスの-0は"-"とする
					if (plngMinValue < 0 && Text == "-0")
					{
						// "-0" would parse to 0 and lose the sign; keeping "-" lets the user go on
						// typing digits after it.
						Text = "-";
						SelectionStart = 1;
						return;
					}
					// 入力途中の"-"がある場合は
					// 入力途中の""がある場合は
					if ((plngMinValue < 0 && Text.Length == 1 && Text.Substring(0, 1) == "-") || (Text.Length == 0))
					{
						// Empty text, and a lone "-" when negatives are allowed, are accepted as
						// unfinished input and become the revert point.
						pstrbefText = Text;
						return;
					}

					// long.Parse throws on text that is not an integer or is out of the long
					// range; every throw here reverts to pstrbefText.
					long lngInput = long.Parse(Text);
					// 条件：マイナス入力不可の場合は”－”入力を阻止する
					// 条件：値の範囲最大/最小チェック
					if ((plngMinValue >= 0 && Text.Substring(0, 1) == "-") || (plngMaxValue < lngInput || plngMinValue > lngInput))
					{
						throw new Exception();
					}
					// ゼロサプレス
					if (pblnSuppress)
					{
						// This assignment raises TextChanged again; the reformatted text, for
						// example "007" turned into "7", passes the checks, so it settles.
						Text = lngInput.ToString();
					}
					pstrbefText = Text;
				}
			}
			catch
			{
				Text = pstrbefText;
				// カーソル位置を一文字戻す
				if (selPoint > 0)
				{
					// Steps back over the rejected character: typing "a" after "12" leaves the
					// caret at 2.
					SelectionStart = selPoint-1;
				}
			}
		}

		/// <summary>
		/// 値がマイナス時、文字色を赤色にするかを設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("値がマイナス時、文字色を赤色にするかを設定します。")
		]
		public bool MinusRed
		{
			get
			{
				return pblnMinusRed;
			}
			set
			{
				pblnMinusRed	= value;
				// Reassigning Text reformats with the new setting; the other option setters do the
				// same.
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// 値を数値で取得、または設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("値を数値で取得、または設定します。")
		]
		public long Value
		{
			get
			{
				return plngValue;
			}
			set
			{
				plngValue = value;
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// 入力可能な最小値を設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("入力可能な最小値を設定します。")
		]
		public long MinValue
		{
			get
			{
				return plngMinValue;
			}
			set
			{
				// 入力可能最大値より大きい値は入力不可
				if (value > plngMaxValue)
				{
					// MinValue never exceeds MaxValue, so when both are raised, set MaxValue first
					// or the new minimum is cut down.
					plngMinValue = plngMaxValue;
				}
				else
				{
					plngMinValue = value;
				}

				// MaxLengthプロパティーは入力最大桁を設定するプロパティー
				// MaxValueとMinValueのどちらの桁数が長いか確認する
				if (MaxValue.ToString().Length > MinValue.ToString().Length)
				{
					// どちらか長い方に合わせる
					this.MaxLength = MaxValue.ToString().Length;
				}
				else
				{
					// The minus sign counts: MinValue -500 with MaxValue 99 gives MaxLength 4.
					this.MaxLength = MinValue.ToString().Length;
				}
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// 入力可能な最大値を設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("入力可能な最大値を設定します。")
		]
		public long MaxValue
		{
			get
			{
				return plngMaxValue;
			}
			set
			{
				// 入力可能最小値より小さい値は入力不可にする
				if (value < plngMinValue)
				{
					plngMaxValue = plngMinValue;
				}
				else
				{
					plngMaxValue = value;
				}

				// MaxLengthプロパティーは入力最大桁を設定するプロパティー
				// MaxValueとMinValueのどちらの桁数が長いか確認する
				if (MaxValue.ToString().Length > MinValue.ToString().Length)
				{
					// どちらか長い方に合わせる
					this.MaxLength = MaxValue.ToString().Length;
				}
				else
				{
					this.MaxLength = MinValue.ToString().Length;
				}
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// 表示をカンマ区切りにするか設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("表示をカンマ区切りにするか設定します。")
		]
		public bool DisplayComma
		{
			get
			{
				return pblnDispComma;
			}
			set
			{
				pblnDispComma = value;
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// 円記号を表示するか設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("円記号を表示するか設定します。")
		]
		public bool DisplayYenMark
		{
			get
			{
				return pblnDispYen;
			}
			set
			{
				pblnDispYen = value;
				Text = plngValue.ToString();
			}
		}
		/// <summary>
		/// ゼロサプレスを行うか設定します。
		/// </summary>
		[ Category("カスタム")
		, Description("ゼロサプレスを行うか設定します。")
		]
		public bool ZeroSuppress
		{
			get
			{
				return pblnSuppress;
			}
			set
			{
				pblnSuppress = value;
				Text = plngValue.ToString();
			}
		}

		private void NumberTextBox_Enter(object sender, EventArgs e)
		{
			try
			{
				pblnEnter = true;
				// pblnEnter is set first, so the setter writes plain digits without yen mark or
				// commas, which TextChanged can parse.
				Text = plngValue.ToString();
				pstrbefText = Text;
			}
			catch(Exception ex)
			{
				throw ex;	
			}
		}

		private void NumberTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				// Cleared before Text is assigned so the setter clamps and formats. An empty box
				// or a lone "-" becomes MinValue.
				pblnEnter = false;
				if (Text.Length == 0 || Text == "-")
				{
					plngValue = plngMinValue;
				}
				else
				{
					plngValue = long.Parse(Text);
				}
				// 文字変換を行う
				Text = plngValue.ToString();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				pstrbefText = "";
			}
		}

		public NumberTextBox()
		{
			try
			{
				InitializeComponent();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				try
				{
					try
					{
						// A lone "-" is kept as typed, and Value stays unchanged.
						if (plngMinValue < 0 && value.Length == 1 && value.Substring(0, 1) == "-")
						{
							base.Text = value;
							return;
						}
						// 数値変換できなかったらplngMinValueをセットする
						string strNum = value.Replace("\\", "").Replace(",", "");
						// Removing \ and commas lets display text such as "\1,234" parse back to
						// 1234. Text that still fails sets Value to MinValue.
						plngValue = Int64.Parse(strNum);
					}
					catch
					{
						// 変換不可の場合はplngMinValueをセット
						plngValue = plngMinValue;
					}
					// 書式を整える
					if (pblnEnter == false)
					{
						// 先ずは値を（最大、最小）の範囲内に収める
						if (plngValue < plngMinValue)
						{
							plngValue = plngMinValue;
						}
						if (plngValue > plngMaxValue)
						{
							plngValue = plngMaxValue;
						}
						// 書式整理
						string strValue = "";
						// 円記号表示
						if (pblnDispYen)
						{
							// The yen mark comes first. Without zero suppression the digits are
							// padded to MaxLength with the sign inside it: MaxLength 4 gives
							// "0042" for 42 and "-007" for -7. With commas 1234567 shows as
							// "1,234,567" and 0 as "0".
							strValue += @"\";
						}
						// ゼロサプレス
						if (!pblnSuppress)
						{
							// 入力最大桁の長さでゼロ埋め
							// 負の値は符号の後ろをゼロ埋めする
							strValue += plngValue < 0 ? "-" + (-plngValue).ToString().PadLeft(this.MaxLength - 1, '0') : plngValue.ToString().PadLeft(this.MaxLength, '0');
						}
						else if (pblnDispComma)
						{
							// ゼロサプレス&&カンマ区切り
							strValue += plngValue.ToString("###,###,###,###,##0");
						}
						else
						{
							strValue += plngValue.ToString();
						}

						// 書式整了した値を表示用にセットする
						base.Text = strValue;
					}
					else
					{
						// 編集中時は値のみセットする
						base.Text = plngValue.ToString();
					}

					// マイナス赤
					if (pblnMinusRed && plngValue < 0)
					{
						// Set on every Text assignment, so only red or black is ever shown.
						this.ForeColor = Color.Red;
					}
					else
					{
						this.ForeColor = Color.Black;
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}
	}
}
