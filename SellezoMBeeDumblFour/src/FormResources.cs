namespace Sellezo.MBee.DumblFour {
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// Value colours and layout shared by the program's windows.
	/// </summary>
	internal static class FormResources {
		/// <summary>
		/// The colour scheme's text colour.
		/// </summary>
		private static readonly Color NormalValueColor=Color.FromArgb(248, 248, 248);
		/// <summary>
		/// The colour the status bar uses for errors.
		/// </summary>
		private static readonly Color ErrorValueColor=Color.DarkOrange;

		public static void ValueNormal(Label lbl, string text) {
			lbl.ForeColor=NormalValueColor;
			lbl.Text=text;
		}

		public static void ValueError(Label lbl, string text) {
			lbl.ForeColor=ErrorValueColor;
			lbl.Text=text;
		}

		/// <summary>
		/// Anchors the control with the flags. The absolute columns of a TableLayoutPanel turn into
		/// shares of their designed total, so 80 and 240 become 25 % and 75 % and follow the width
		/// of a sizable window.
		/// </summary>
		public static void Plasticize(Control control, AnchorStyles anchor) {
			control.Anchor=anchor;

			if(control is TableLayoutPanel tlp) {
				var columns=tlp.ColumnStyles.Cast<ColumnStyle>().Where(c => c.SizeType==SizeType.Absolute).ToArray();
				var total=columns.Sum(c => c.Width);
				foreach(var c in columns) {
					c.SizeType=SizeType.Percent;
					c.Width=100F*c.Width/total;
				}
			}
		}
	}
}
