/*
 * Base form with a dark background, light text and Segoe UI font.
 */
namespace System.Windows.Forms
{
    public partial class FormBaseColorScheme : Form
    {
        public FormBaseColorScheme()
        {
            InitializeComponent();
        }
    }
}
