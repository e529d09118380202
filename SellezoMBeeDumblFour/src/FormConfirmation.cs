namespace Sellezo.MBee.DumblFour {
	using System.Windows.Forms;

	/// <summary>
	/// A question with OK and Cancel, and a check box that turns the question off.
	/// </summary>
	public class FormConfirmation:FormDialog {
		internal Label lblMessage;
		internal CheckBox chkDontShowNextTime;

		public FormConfirmation() {
			this.Text="Confirmation";
			this.lblMessage=this.AddMessage(string.Empty, 48);
			this.chkDontShowNextTime=this.AddCheckBox("Don't show next time");
			this.AddButton("Cancel", DialogResult.Cancel);
			this.AddButton("OK", DialogResult.OK);
		}

		/// <summary>
		/// For questions that are always asked.
		/// </summary>
		internal void HideConfirmation() {
			this.chkDontShowNextTime.Visible=false;
		}
	}
}
