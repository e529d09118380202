/*
 * A warning dialog whose caller sets lblMessage's text before showing it.
 */
namespace Sellezo.MBee.DumblFour {
	using System.Windows.Forms;

	/// <summary>
	/// A message with OK.
	/// </summary>
	public class FormWarning:FormDialog {
		internal Label lblMessage;

		public FormWarning() {
			this.Text="Warning";
			this.lblMessage=this.AddMessage(string.Empty, 64);
			this.AddButton("OK", DialogResult.OK);
		}
	}
}
