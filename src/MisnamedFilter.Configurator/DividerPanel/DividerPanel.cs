/*
 * Paints a three-dimensional border on the chosen sides of the panel's client area. Changing
 * either border property repaints the panel. The panel's own border style is set to none, so only
 * the drawn border shows.
 */
namespace MisnamedFilter.Configurator.DividerPanel {
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	[ToolboxBitmap(typeof(DividerPanel)), ToolboxItem(true)]
	public class DividerPanel : System.Windows.Forms.Panel
	{
		private Border3DSide borderSide;
		private Border3DStyle border3DStyle;

		public DividerPanel()
		{
			borderSide = Border3DSide.All;
			border3DStyle = Border3DStyle.Etched;
			this.BorderStyle = BorderStyle.None;
		}

		[
		Bindable(true),
		Description("Specifies the sides of the panel to apply a three-dimensional border to."),
		Category("Border Options"),
		DefaultValue(Border3DSide.All)
		]
		public Border3DSide BorderSide {
			get {
				return (borderSide);
			}
			set {
				// Invalidates only on a real change, so setting the same value again causes no
				// redraw.
				if (borderSide != value) {
					borderSide = value;
					Invalidate();
				}
			}
		}

		[
		Bindable(true),
		Category("Border Options"),
		DefaultValue(Border3DStyle.Etched),
		Description("Specifies the style of the three-dimensional border.")
		]
		public Border3DStyle Border3DStyle {
			get {
				return (border3DStyle);
			}
			set {
				if (border3DStyle != value) {
					border3DStyle = value;
					Invalidate();
				}
			}
		}


		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint (e);

			// Drawn after base.OnPaint, so the border lies over anything the Paint handlers drew.
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border3DStyle, borderSide);
		}
	}
}
