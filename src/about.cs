/*
 * An About dialog showing the program name and the assembly's product version.
 */
using System.Windows.Forms;

namespace EVTADOR
{
	public class about : dialog_form
	{
		public about()
		{
			this.Text = "About";
			this.label1.Text = "EVTADOR SPI Flash Programmer\r\n\r\nVersion " + Application.ProductVersion;
		}
	}
}
