/*
 * A dialog of three check boxes and Cancel/OK; the caller fills and reads the check boxes, which
 * are internal for that reason.
 */
namespace Sellezo.MBee.DumblFour {
	using System.Windows.Forms;

	/// <summary>
	/// The program's options.
	/// </summary>
	public class FormAppSettings:FormDialog {
		internal CheckBox chkOpenLastImageFile;
		internal CheckBox chkShowEraseConfirmDlg;
		internal CheckBox chkShowFlashOptionsDlg;

		public FormAppSettings() {
			this.Text="Options";
			this.chkOpenLastImageFile=this.AddCheckBox("Open the last image file at start");
			this.chkShowEraseConfirmDlg=this.AddCheckBox("Confirm erasing");
			this.chkShowFlashOptionsDlg=this.AddCheckBox("Show the flash options before flashing");
			// Buttons line up from the right in call order, so Cancel sits rightmost and OK to its
			// left.
			this.AddButton("Cancel", DialogResult.Cancel);
			this.AddButton("OK", DialogResult.OK);
		}
	}
}
