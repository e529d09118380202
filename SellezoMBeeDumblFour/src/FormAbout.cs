/*
 * Builds an About dialog from the assembly's product attribute and version, shown as two message
 * lines above a single OK button.
 */
namespace Sellezo.MBee.DumblFour {
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// The program's product name and version.
	/// </summary>
	public class FormAbout:FormDialog {
		public FormAbout() {
			var assembly=typeof(FormAbout).Assembly;
			var product=assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

			this.Text="About";
			this.AddMessage(product+"\r\nVersion "+assembly.GetName().Version, 48);
			this.AddButton("OK", DialogResult.OK);
		}
	}
}
