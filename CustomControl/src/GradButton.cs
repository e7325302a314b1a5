/*
 * Draws a Windows Forms button as a rounded rectangle: a solid fill with a fading gradient on top,
 * in colors that depend on whether the pointer is away, hovering or pressing. The mouse, click and
 * enable-change overrides update a private state value and call Invalidate. OnPaint then reads
 * that state, together with Enabled and Focused, to pick a color pair, and draws the background
 * and then the text. The clipping Region comes from the same rounded path, which is built in the
 * constructor and rebuilt on every resize. A resize also queues one repaint for the next
 * application idle moment, and a nested designer hides the image-related Button properties from
 * the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CustomControl {
	#region GradButtonクラス

	/// <summary>
	/// グラデーションボタンコントロールクラスです。
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Button))]
	[Designer(typeof(GradButton.GradButtonDesigner))]
	public class GradButton : System.Windows.Forms.Button {

		#region ButtonState列挙型

		/// <summary>
		/// GradButtonの状態を表す列挙型。
		/// </summary>
		public enum ButtonState {

			/// <summary>通常の状態。</summary>
			Normal,

			/// <summary>マウスカーソルがボタンの上にある状態。</summary>
			Hover,

			/// <summary>マウスボタンが押され続けている状態。</summary>
			Pressed
		}

		#endregion

		#region フィールド

		/// <summary>コンポーネントデザイナー変数。</summary>
		private System.ComponentModel.IContainer components;

		/// <summary>ボタンの状態。</summary>
		private ButtonState pbtnState;

		/// <summary>Resizeイベントの最新の値。</summary>
		private EventArgs presizeEventArgs;

		#endregion

		#region GradButton

		/// <summary>
		/// デフォルトのコンストラクター
		/// </summary>
		public GradButton() {

			// Creates the designer container, starts in Normal, then clips the control to the
			// rounded outline, so the first paint already finds a non-null Region; with a null
			// Region, DrawButton would fill nothing.
			try {
			
				// デザイナ サポートに必要です。
				this.InitializeComponent();

				// ボタンの状態を初期化する。
				this.pbtnState = ButtonState.Normal;

				// ボタンの描画を行える領域を設定する。
				using(GraphicsPath path = this.GetButtonRegionPath(0, 0))
					this.Region = new Region(path);
			
			}
			catch(Exception e) {
				throw e;
			}

		}

		/// <summary>
		/// 使用されているすべてのリソースを解放する。
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The container is created in InitializeComponent and is released only on explicit
			// disposal, before the base Button cleans up.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
					
		#endregion

		#region OnMouseLeave

		/// <summary>
		/// マウスカーソルがコントロール外に移動した際に呼ばれる処理。
		/// ボタンの状態を更新した後、再描画を行う。
		/// </summary>
		protected override void OnMouseLeave(EventArgs e) {

			try {
			
				// 基底クラスのメソッドを呼ぶ。
				// （登録されたイベント ハンドラを呼び出し）
				base.OnMouseLeave(e);

				// Leaving the control drops to Normal from any state, including Pressed, so the
				// next paint chooses among the normal, focused and disabled colors.
				this.pbtnState = ButtonState.Normal;
				this.Invalidate();
			}
			catch(Exception ex) {
				throw ex;
			}
			
		}

		#endregion

		#region OnMouseEnter

		/// <summary>
		/// マウスカーソルがコントロール内に移動した際に呼ばれる処理。 
		/// ボタンの状態を更新した後、再描画を行う。
		/// </summary>
		protected override void OnMouseEnter(EventArgs e) {

			try {
			
				// 基底クラスのメソッドを呼ぶ。
				// （登録されたイベント ハンドラを呼び出し）
				base.OnMouseEnter(e);

				// Entering sets Hover unconditionally; the pressed look only comes later, from
				// OnMouseDown or OnMouseMove.
				this.pbtnState = ButtonState.Hover;
				this.Invalidate();
			}
			catch(Exception ex) {
				throw ex;
			}
			
		}

		#endregion

		#region OnMouseDown

		/// <summary>
		/// コントロール上でマウスボタンが押された際に呼ばれる処理。
		/// ボタンの状態を更新した後、再描画を行う。
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {

			try {
			
				// 基底クラスのメソッドを呼ぶ。
				// （登録されたイベント ハンドラを呼び出し）
				base.OnMouseDown(e);

				// 左クリックの場合の処理。
				if(e.Button == MouseButtons.Left) {
					// Only the left button gives the pressed look; right or middle presses still
					// reach the base MouseDown handlers but leave the state as it was.
					this.pbtnState = ButtonState.Pressed;
					this.Invalidate();
				}
			}
			catch(Exception ex) {
				throw ex;
			}
			
		}

		#endregion

		#region OnMouseMove

		/// <summary>
		/// マウスカーソルがコントロール内で移動する際に呼ばれる処理。 
		/// ボタンの状態を更新した後、再描画を行う。
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {

			try {
			
				// 基底クラスのメソッドを呼ぶ。
				// （登録されたイベント ハンドラを呼び出し）
				base.OnMouseMove (e);

				// マウスカーソルがボタン範囲内かどうかで処理を分岐する。
				if(this.ClientRectangle.Contains(e.X, e.Y) == true) {
					// With the mouse captured and the state at Hover, moving back inside the
					// client rectangle restores Pressed; without capture, moving inside changes
					// nothing.
					if(this.Capture == true && this.pbtnState == ButtonState.Hover) {
						this.pbtnState = ButtonState.Pressed;
						this.Invalidate();
					}
				}
				else {
					// Dragging out while Pressed demotes the state to Hover rather than Normal,
					// and the branch above can bring Pressed back if the pointer returns.
					if(this.pbtnState == ButtonState.Pressed) {
						this.pbtnState = ButtonState.Hover;
						this.Invalidate();
					}
				}
			}
			catch(Exception ex) {
				throw ex;
			}
			
		}

		#endregion

		#region OnClick

		/// <summary>
		/// ボタン状態を押下状態から非押下状態に変更し、
		/// 状態変更のイベント通知を行うメソッド。
		/// </summary>
		protected override void OnClick(EventArgs e) {
			
			try {
				
				// Click's EventArgs carries no coordinates, so the current screen cursor position
				// is converted to client coordinates; for a click raised from the keyboard, this
				// is wherever the pointer happens to be.
				Point pt = this.PointToClient(Control.MousePosition);

				// Example: on a 75x23 button, client point (10,5) is inside and gives Hover, while
				// (-3,5) is outside and gives Normal.
				if(this.ClientRectangle.Contains(pt) == true)
					this.pbtnState = ButtonState.Hover;
				else
					this.pbtnState = ButtonState.Normal;

				// The state change and the repaint request are made before base.OnClick runs the
				// registered Click handlers.
				this.Invalidate();

				// 基底クラスのメソッドを呼ぶ。　　
				// （登録されたイベント ハンドラを呼び出し）
				base.OnClick(e);
			}
			catch(Exception ex) {
				throw ex;
			}

		}
						
		#endregion

        #region OnEnabledChanged
		
		/// <summary>
		/// コントロールの有効状態が変更された際に呼ばれる処理。
		/// ボタンの状態を通常に戻した後、再描画を行う。
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) {
			
			// The reset matters because DrawButton checks Enabled only in the Normal case; a
			// button disabled while in Hover or Pressed would otherwise keep those colors.
			try {
				base.OnEnabledChanged(e);	// 基底クラスの同イベントを呼び出す。
				this.pbtnState = ButtonState.Normal;	// ボタンの状態を通常（押されていない）にする。
				this.Invalidate();			// 再描画イベント要求を発行する。
			}
			catch(Exception ex) {
				throw ex;
			}
		
		}

		#endregion

		#region GetButtonRegionPath

		/// <summary>
		/// 指定した値でポイントを増減した描画領域を定義する Region オブジェクトのパスを作成する。
		/// </summary>
		/// <param name="inflate">
		/// 指定した値でX座標、Y座標幅、高さの値を増加または減少させた新しい Rectangle オブジェクトを作成します。
		/// </param>
		/// <param name="lineWidth">
		/// 矩形領域の幅、高さから減じる値。
		/// </param>
		private GraphicsPath GetButtonRegionPath(int inflate, int lineWidth) {

			// Builds one outline of four straight edges joined by quarter-circle arcs, starting on
			// the top edge and going clockwise. inflate grows or shrinks every side; lineWidth
			// trims only the right and bottom. The caller owns the returned path, and each caller
			// here disposes it with using.
			try {
			
				Rectangle 		rt = this.ClientRectangle;	// 描画領域
				// The arc box is fixed at 10 by 10, so the corner radius stays 5 pixels whatever
				// the control size.
				Size			sz = new Size(10, 10);		// 円アーク表示領域サイズ
				GraphicsPath	gp = new GraphicsPath();

				// Example: a 75x23 client area with inflate -1 becomes (1,1,73,21), pulling every
				// edge in by one pixel; DrawButton uses this for the gradient layer.
				if(inflate != 0)
					rt.Inflate(inflate, inflate);

				if(lineWidth != 0) {
				
					// Example: lineWidth 2 on (0,0,75,23) gives (0,0,73,21), and the left and top
					// edges stay where they were.
					rt.Width -= lineWidth;
					rt.Height -= lineWidth;
				
				}

				// 各座標からサイズ分減じた場所から領域算出を行う。

				// 上辺部と右上の丸まっている部分の線を作成
				gp.AddLine(rt.Left + sz.Width / 2, rt.Top, rt.Right - sz.Width / 2, rt.Top);
				// Angles are in degrees, clockwise from the positive x axis, so start 270 with
				// sweep 90 runs from the top of the corner box to its right side; with Right at
				// 75, the box is (65,0,10,10), meeting the top edge that ended at x=70.
				gp.AddArc(rt.Right - sz.Width, rt.Top, sz.Width, sz.Height, 270f, 90f);
					
				// 右辺部と右下の丸まっている部分の線を作成
				gp.AddLine(rt.Right, rt.Top + sz.Height / 2, rt.Right, rt.Bottom - sz.Height / 2);
				// Consecutive segments in one figure are joined, so each arc links the end of one
				// edge to the start of the next; here the sweep goes from the right side down to
				// the bottom of the lower-right box.
				gp.AddArc(rt.Right - sz.Width, rt.Bottom - sz.Height, sz.Width, sz.Height, 0f, 90f);

				// 下辺部と左下の丸まっている部分の線を作成
				gp.AddLine(rt.Right - sz.Width / 2, rt.Bottom, rt.Left + sz.Width / 2, rt.Bottom);
				gp.AddArc(rt.Left, rt.Bottom - sz.Height, sz.Width, sz.Height, 90f, 90f);

				// 左辺部と左上の丸まっている部分の線を作成
				gp.AddLine(rt.Left, rt.Bottom - sz.Height / 2, rt.Left, rt.Top + sz.Height / 2);
				gp.AddArc(rt.Left, rt.Top, sz.Width, sz.Height, 180f, 90f);

				// The last arc ends at Left plus 5 on the top edge, which is where the first line
				// began, so the outline returns to its start.
				return gp;

			}
			catch(Exception e) {
				throw e;
			}

		}

		#endregion

		#region OnPaint

		/// <summary>
		/// OnPaintよりコントールを描画する。
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe) {

			try {
				// All drawing is delegated to DrawButton; base.OnPaint is not called here, so the
				// stock Button face is not drawn by this method.
				this.DrawButton(pe.Graphics);
			}
			catch(Exception e) {
				throw e;
			}

		}

		#endregion

		#region DrawNormalButton

		/// <summary>
		/// 通常状態のボタンを描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawNormalButton(Graphics gr) {

			try {
				// The normal look uses the control's own BackColor with a white sheen.
				this.DrawButton(gr, this.BackColor, Color.White);
			}
			catch(Exception e) {
				throw e;
			}
		
		}

		#endregion

		#region DrawDisabledButton

		/// <summary>
		/// 無効状態のボタンを描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawDisabledButton(Graphics gr) {

			try {
				// ControlDark follows the system color scheme, so the disabled fill ignores
				// BackColor.
				this.DrawButton(gr, SystemColors.ControlDark, Color.White);
			}
			catch(Exception e) {
				throw e;
			}
		
		}

		#endregion

		#region DrawFocusedButton

		/// <summary>
		/// フォーカスしているボタンを描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawFocusedButton(Graphics gr) {

			try {
				// Focus uses the OnForcusColor and OnForcusGradColor property pair, so designer
				// changes to those properties show here.
				this.DrawButton(gr, this.OnForcusColor, this.OnForcusGradColor);
			}
			catch(Exception e) {
				throw e;
			}
		
		}

		#endregion

		#region DrawHoverButton

		/// <summary>
		/// マウスポインタがボタンの上にある際のボタンの状態を描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawHoverButton(Graphics gr) {

			try {
				this.DrawButton(gr, this.OnMouseColor, this.OnMouseGradColor);
			}
			catch(Exception e) {
				throw e;
			}
		
		}

		#endregion

		#region DrawPressedButton

		/// <summary>
		/// ボタンが押されてる際の姿を描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawPressedButton(Graphics gr) {

			try {
				this.DrawButton(gr, this.ClickColor, this.ClickGradColor);
			}
			catch(Exception e) {
				throw e;
			}		

		}

		#endregion

		#region DrawButton

		/// <summary>
		/// ボタンの背景を描画を行う。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		private void DrawButton(Graphics gr) {

			try {
			
				// Only the Normal state looks at Enabled and Focused; the Hover and Pressed colors
				// are used regardless of focus.
				switch(this.pbtnState) {
						
					case ButtonState.Normal:
					
						// Disabled is checked before focus, so a disabled control that still
						// reports Focused is drawn grey.
						if(this.Enabled == false)
							this.DrawDisabledButton(gr);
						else if(this.Focused == true)
							this.DrawFocusedButton(gr);
						else
							this.DrawNormalButton(gr);

						break;

					case ButtonState.Hover:

						this.DrawHoverButton(gr);
						break;

					case ButtonState.Pressed:

						this.DrawPressedButton(gr);
						break;

					// pbtnState is only ever assigned the three enum members, so this branch would
					// draw no background, though the text below is still drawn.
					default:
						break;
				
				}					
		
				// ボタンのテキストを描画する
				this.DrawButtonText(gr);

			}
			catch(Exception e) {
				throw e;
			}
		
		}

		/// <summary>
		/// 指定した値に従って描画する。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		/// <param name="clrBack">描画時に使用する<c>Color</c>。</param>
		/// <param name="clrGradient">描画時に使用するグラデーションの<c>Color</c>。</param>
		private void DrawButton(Graphics gr, Color clrBack, Color clrGradient) {

			try {

				Rectangle rt = this.ClientRectangle;

				// A zero or negative size skips painting; this also avoids building a
				// LinearGradientBrush from an empty rectangle, which GDI+ rejects with an
				// exception.
				if(rt.Width <= 0 || rt.Height <= 0)
					return;

				// This is the control's own clip, set in the constructor and in OnResize; it is
				// used as is and not disposed here, because later paints need it.
				Region region = this.Region;

				if(region == null)
					return;
			
				// The solid color covers the whole rounded region, and the gradient below is
				// layered over it.
				using(SolidBrush br = new SolidBrush(clrBack))
					gr.FillRegion(br, region);

				// The vertical gradient runs from alpha 128 of 255 at the top to fully transparent
				// at the bottom, so Hover shows SkyBlue with a yellow tint that fades downward; it
				// is clipped to the path inset by one pixel, which leaves a thin solid edge.
				using(LinearGradientBrush br = new LinearGradientBrush(rt, Color.FromArgb(128, clrGradient), Color.FromArgb(0, clrGradient), LinearGradientMode.Vertical))
					using(GraphicsPath path = this.GetButtonRegionPath(-1, 0))
					using(Region reg = new Region(path))
						gr.FillRegion(br, reg);

			}
			catch(Exception e) {
				throw e;
			}
		
		}

		/// <summary>
		/// ボタンにテキストの描画を行う。
		/// </summary>
		/// <param name="gr">描画に使用するGraphicsオブジェクトへの参照。</param>
		/// 
		private void DrawButtonText(Graphics gr) {
			
			try {

				Rectangle rt = this.ClientRectangle;

				if(rt.Width <= 0 || rt.Height <= 0)
					return;
			
				// A new format is built for each paint and disposed when this block ends.
				using(StringFormat sf = this.GetButtonStringFormat()) {

					// Pressed is tested before Enabled, so pressed text always uses ForeColor
					// shifted one pixel right and down, which makes the face look pushed in.
					if(this.pbtnState == ButtonState.Pressed) {
				
						rt.X += 1;
						rt.Y += 1;

						using(SolidBrush br = new SolidBrush(this.ForeColor))
							gr.DrawString(this.Text, this.Font, br, rt, sf);
					
						return;
					}

					if(this.Enabled == true) {

						using(SolidBrush br = new SolidBrush(this.ForeColor))
							gr.DrawString(this.Text, this.Font, br, rt, sf);

						return;
					}

					// Reaching this point means Enabled is false: a light copy is drawn at the
					// original position, then a ControlDark copy one pixel up and left, giving an
					// engraved look, since the conditional below resolves to ControlDark.
					using(SolidBrush br = new SolidBrush(SystemColors.ControlLightLight))
						gr.DrawString(this.Text, this.Font, br, rt, sf);

					rt.X -= 1;
					rt.Y -= 1;

					using(SolidBrush br = new SolidBrush(((this.Enabled == true) ? this.ForeColor : SystemColors.ControlDark)))
						gr.DrawString(this.Text, this.Font, br, rt, sf);
				
				}
			
			}
			catch(Exception e) {
				throw e;
			}

		}

		#endregion

		#region GetButtonStringFormat

		/// <summary>
		/// 指定した文字データ フォーマット属性（表示、揃え方等）を取得する。
		/// </summary>
		private StringFormat GetButtonStringFormat() {

			try {

				StringFormat sf = new StringFormat();

				// With Show, an ampersand in Text underlines the following character instead of
				// being printed.
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

				// Each ContentAlignment value is split into vertical placement (LineAlignment) and
				// horizontal placement (Alignment); Near means top or left and Far means bottom or
				// right.
				switch(this.TextAlign) {

					// 上/中央
					case ContentAlignment.TopCenter:

						sf.LineAlignment 	= StringAlignment.Near;
						sf.Alignment 		= StringAlignment.Center;
						break;

					// 上/左
					case ContentAlignment.TopLeft:

						sf.LineAlignment 	= StringAlignment.Near;
						sf.Alignment 		= StringAlignment.Near;
						break;

					// 上/右
					case ContentAlignment.TopRight:

						sf.LineAlignment 	= StringAlignment.Near;
						sf.Alignment 		= StringAlignment.Far;
						break;

					// 中/中央
					case ContentAlignment.MiddleCenter:

						sf.LineAlignment 	= StringAlignment.Center;
						sf.Alignment 		= StringAlignment.Center;
						break;

					// 中/左
					case ContentAlignment.MiddleLeft:

						sf.LineAlignment 	= StringAlignment.Center;
						sf.Alignment 		= StringAlignment.Near;
						break;

					// 中/右
					case ContentAlignment.MiddleRight:

						sf.LineAlignment 	= StringAlignment.Center;
						sf.Alignment 		= StringAlignment.Far;
						break;

					// 下/中央
					case ContentAlignment.BottomCenter:

						sf.LineAlignment 	= StringAlignment.Far;
						sf.Alignment 		= StringAlignment.Center;
						break;

					// 下/左
					case ContentAlignment.BottomLeft:

						sf.LineAlignment 	= StringAlignment.Far;
						sf.Alignment 		= StringAlignment.Near;
						break;

					// 下/右
					case ContentAlignment.BottomRight:

						sf.LineAlignment 	= StringAlignment.Far;
						sf.Alignment 		= StringAlignment.Far;
						break;

					// Any other value leaves the StringFormat with its own default alignment.
					default:
						break;

				}

				return sf;

			}
			catch(Exception e) {

				throw e;
			
			}
		
		}

		#endregion

		#region OnResize

		/// <summary>
		/// サイズ変更時に描画領域を再設定し、アイドル時に再描画を行うよう登録する。
		/// </summary>
		protected override void OnResize(EventArgs e) {

			// The Region is rebuilt before anything else, so the clip and the fills in DrawButton
			// follow the new size rather than the size at construction.
			try {
				
				// ボタンの描画を行える領域を設定する。
				using(GraphicsPath path = this.GetButtonRegionPath(0, 0))
					this.Region = new Region(path);
				
				base.OnResize(e);	// 基底クラスの同イベントを呼び出す。

				// presizeEventArgs acts as a pending flag: the first resize subscribes to
				// Application.Idle, and later resizes before idle find it set and skip, so a burst
				// of resizes leads to one subscription and one Invalidate.
				if(presizeEventArgs == null) {

					presizeEventArgs = e;
					Application.Idle += new EventHandler(OnIdleInvalidate);
				}
			}
			catch(Exception ex) {
				throw ex;
			}
		
		}

		#endregion

		#region OnIdleInvalidate

		/// <summary>
		/// 再描画イベント要求を発行する。
		/// </summary>
		private void OnIdleInvalidate(Object obj, EventArgs e) {

			try {
			
				// The guard keeps any further Idle raise from invalidating again once the pending
				// repaint has been issued.
				if(presizeEventArgs != null) {

					this.Invalidate();
					presizeEventArgs = null;
					// Removing a fresh delegate works because delegates compare equal when their
					// target and method match; unsubscribing also stops the static
					// Application.Idle event from keeping a reference to this control.
					Application.Idle -= new EventHandler(OnIdleInvalidate);
				}

			}
			catch(Exception ex) {
				throw ex;
			}
		
		}

		#endregion

		#region プロパティ

		/// <summary>フォーカス状態のバックカラー。</summary>
		private Color pclrFocus = Color.SkyBlue;

		/// <summary>フォーカス状態のグラデーションカラー。</summary>
		private Color pclrFocusGrad = Color.White;

		/// <summary>マウスがボタンに乗っている時のバックカラー。</summary>
		private Color pclrMouse = Color.SkyBlue;

		/// <summary>マウスがボタンに乗っている時のグラデーションカラー。</summary>
		private Color pclrMouseGrad = Color.Yellow;

		/// <summary>押し下げ状態のバックカラー。</summary>
		private Color pclrClick = Color.Navy;

		/// <summary>押し下げ状態のグラデーションカラー。</summary>
		private Color pclrClickGrad = Color.Black;

		#region OnForcusColor

		/// <summary>
		/// フォーカス状態のバックカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("フォーカス状態のバックカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "SkyBlue")]
		public Color OnForcusColor {

			get {
				return this.pclrFocus;
			}

			set {
				// Each color setter repaints at once, so a change made in code or in the property
				// grid shows without waiting for a state change; the DefaultValue attribute
				// matches the field initializer, so the designer only serializes colors that were
				// changed.
				this.pclrFocus = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#region OnForcusGradColor

		/// <summary>
		/// フォーカス状態のグラデーションカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("フォーカス状態のグラデーションカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		public Color OnForcusGradColor {

			get {
				return this.pclrFocusGrad;
			}

			set {
				this.pclrFocusGrad = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#region OnMouseColor

		/// <summary>
		/// マウスがボタンに乗っている時のバックカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("マウスがボタンに乗っている時のバックカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "SkyBlue")]
		public Color OnMouseColor {

			get {
				return this.pclrMouse;
			}

			set {
				this.pclrMouse = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#region OnMouseGradColor

		/// <summary>
		/// マウスがボタンに乗っている時のグラデーションカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("マウスがボタンに乗っている時のグラデーションカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "Yellow")]
		public Color OnMouseGradColor {

			get {
				return this.pclrMouseGrad;
			}

			set {
				this.pclrMouseGrad = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#region ClickColor

		/// <summary>
		/// 押し下げ状態のバックカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("押し下げ状態のバックカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "Navy")]
		public Color ClickColor {

			get {
				return this.pclrClick;
			}

			set {
				this.pclrClick = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#region ClickGradColor

		/// <summary>
		/// 押し下げ状態のグラデーションカラーを取得/設定する。
		/// </summary>
		[Category("バックカラー")]
		[Description("押し下げ状態のグラデーションカラーです。")]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		public Color ClickGradColor {

			get {
				return this.pclrClickGrad;
			}

			set {
				this.pclrClickGrad = value;
				this.Invalidate();
			}
		
		}	

		#endregion

		#endregion

		#region コンポーネント デザイナ サポートに必要

		/// <summary>
		/// コンポーネント デザイナにプロパティを表示しないように定義する。
		/// </summary>
		internal class GradButtonDesigner : System.Windows.Forms.Design.ControlDesigner {

			//---- オーバーライドメソッド ------------------------------------

			/// <summary>
			/// Button コントロールに定義されたプロパティをデザイナから削除する。
			/// </summary>
			protected override void PostFilterProperties(IDictionary Properties) {

				// Removing these keys hides FlatStyle and the background and image settings from
				// the designer's property grid, since this paint code draws none of them; the
				// properties still exist on the class and can be set in code.
				Properties.Remove("FlatStyle");
				Properties.Remove("BackgroundImage");
				Properties.Remove("Image");
				Properties.Remove("ImageAlign");
				Properties.Remove("ImageIndex");
				Properties.Remove("ImageList");
			
			}

		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {

			this.components = new System.ComponentModel.Container();

		}

		#endregion

	}

	#endregion

}
