/*
 * A read-only dialog listing the current device's fields, with the SPI mode mask turned into
 * names.
 */
namespace EVTADOR
{
	/// <summary>
	/// The current device's details.
	/// </summary>
	public class info : dialog_form
	{
		public info()
		{
			Module1.Device dev = Module1.device;
			string[] modes = usb_send.spi_mode_names;
			string spi = "";

			// Bit i of spi_modes selects spi_mode_names[i]: 7 gives "Single Dual Quad" and 3 gives
			// "Single Dual".
			for (int i = 0; i < modes.Length; i++)
			{
				if ((dev.spi_modes >> i & 1) != 0)
					spi += modes[i] + " ";
			}
			this.Text = "Information";
			this.label1.Text = "Name: " + dev.name + "\r\nManufacturer: " + dev.manuf + "\r\nType: " + dev.type
				+ "\r\nSize: " + dev.size + " bytes (" + dev.size / 1024 + " KB)\r\nID: " + dev.id.ToString("X6")
				+ "\r\nAdapter: " + dev.adapter + "\r\nConfig bytes: " + dev.config_len + "\r\nSPI modes: " + spi;
		}
	}
}
