// PhoneTextBox.cs
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CustomControl
{
	/// <summary>
	/// Accepts only digits and hyphens, with no leading hyphen, for edits made while focused. A
	/// rejected change, a paste included, restores the last accepted text and moves the caret back
	/// one. Text assigned from code while unfocused is not checked.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class PhoneTextBox: TextBox
	{
		private IContainer components;
		private string pstrbefText;
		private bool pblnEnter;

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
			// PhoneTextBox
			//
			this.Enter += new EventHandler(PhoneTextBox_Enter);
			this.Leave += new EventHandler(PhoneTextBox_Leave);
			this.TextChanged += new EventHandler(PhoneTextBox_TextChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void PhoneTextBox_TextChanged(object sender, EventArgs e)
		{
			int selPoint = SelectionStart;

			try
			{
				// 編集中
				if (pblnEnter == true)
				{
					if (Text.Length == 0)
					{
						pstrbefText = Text;
						return;
					}
					// 先頭のマイナス記号は入力不可とする
					if (Text.Substring(0, 1) == "-")
					{
						throw new Exception();
					}
					// 数字とハイフンのみであること
					Regex r = new Regex("^[0-9\\-]*$");
					// 条件：文字列条件チェック
					if (r.IsMatch(Text) == false)
					{
						throw new Exception();
					}
					pstrbefText = Text;
				}
			}
			catch
			{
				Text = pstrbefText;
				if (selPoint > 0)
				{
					SelectionStart = selPoint - 1;
				}
			}
		}

		private void PhoneTextBox_Enter(System.Object sender, System.EventArgs e)
		{
			try
			{
				pblnEnter = true;
				pstrbefText = Text;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void PhoneTextBox_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				pblnEnter = false;
				pstrbefText = "";
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public PhoneTextBox()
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
	}
}
