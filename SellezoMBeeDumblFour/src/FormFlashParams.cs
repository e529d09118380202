/*
 * A dialog of three check boxes for the flash run, ahead of Cancel and OK; the caller reads the
 * internal boxes after it closes.
 */
namespace Sellezo.MBee.DumblFour {
	using System.Windows.Forms;

	/// <summary>
	/// The flashing options, asked before anything is written.
	/// </summary>
	public class FormFlashParams:FormDialog {
		internal CheckBox chkVerify;
		internal CheckBox chkReset;
		internal CheckBox chkDontShowNextTime;

		public FormFlashParams() {
			this.Text="Flash options";
			this.chkVerify=this.AddCheckBox("Verify after writing");
			this.chkReset=this.AddCheckBox("Leave the bootloader when done");
			this.chkDontShowNextTime=this.AddCheckBox("Don't show next time");
			// Cancel is added first, so it takes the right edge and OK lands to its left.
			this.AddButton("Cancel", DialogResult.Cancel);
			this.AddButton("OK", DialogResult.OK);
		}
	}
}
