// GradPanel.cs
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CustomControl
{
	[ToolboxBitmap(typeof(Panel))]
	public class GradPanel : System.Windows.Forms.Panel
	{
		private string ppanelTitleText = "";
		private System.ComponentModel.IContainer components;
		private System.EventArgs presizeEventArgs;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public GradPanel()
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

		protected override void OnPaint(PaintEventArgs pe)
		{
			try
			{
				DrawPanel(pe.Graphics);
				// Drawing before base.OnPaint lets Paint handlers draw over the gradient, and they
				// receive the AntiAlias hint set below.
				base.OnPaint(pe);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void DrawPanel(Graphics gr)
		{
			try
			{
				Rectangle rClient = this.ClientRectangle;
				// A minimized or collapsed panel has an empty client area, and LinearGradientBrush
				// cannot be built from an empty rectangle.
				if (rClient.Width <= 0 || rClient.Height <= 0)
				{
					return;
				}
				//---------------------------------------------------------
				// Create linear gradient,内部にグラデーション
				//---------------------------------------------------------
				rClient.Inflate(-2, -2);
				using (LinearGradientBrush gb = new LinearGradientBrush( rClient, this.BackColor, Color.White, LinearGradientMode.ForwardDiagonal ))
				{
					gr.FillRectangle(gb, rClient);
				}
				//---------------------------------------------------------
				// Draw border, 外枠描画
				//---------------------------------------------------------
				rClient.Width  -= 1;
				rClient.Height -= 1;
				// DrawRectangle covers Width+1 by Height+1 pixels. For a 360x60 panel the fill
				// spans (2,2)-(357,57), the white ring drawn from (1,1) 357x57 sits just outside
				// it, and the ring below, (0,0) 359x59, sits on the outer edge.
				rClient.Inflate(1, 1);

				using (Pen pen = new Pen(Color.White, 1.0f))
					gr.DrawRectangle(pen, rClient);
				rClient.Inflate(1, 1);
				using (Pen pen = new Pen(this.BackColor, 1.0f))
					gr.DrawRectangle(pen, rClient);
				//---------------------------------------------------------
				// Draw text, グループボックス名描画
				//---------------------------------------------------------
				using (SolidBrush	sb = new SolidBrush( this.ForeColor ))
				{
					gr.TextRenderingHint = TextRenderingHint.AntiAlias;
					gr.DrawString( ppanelTitleText, this.Font, sb, 10.0f, 10.0f );
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			try
			{
				base.OnResize(e);
				if (presizeEventArgs == null)
				{
					presizeEventArgs = e;
					// The field is non-null while the idle handler is attached, so resizes are
					// batched into one full repaint on the next idle. Without it only newly
					// exposed strips repaint, and the stretched gradient would not line up.
					Application.Idle += this.OnIdleInvalidate;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void OnIdleInvalidate(object obj, EventArgs e)
		{
			try
			{
				if (e != null)
				{
					this.Invalidate();
					presizeEventArgs = null;
					Application.Idle -= OnIdleInvalidate;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		[ Category("表示")
		, Description("パネル上に表示するテキストです。")
		, DefaultValue("")
		]
		public string TitleText
		{
			get
			{
				return ppanelTitleText;
			}
			set
			{
				ppanelTitleText = value;
				this.Invalidate();
			}
		}
	}
}
