/*
 * A text-only dialog with USB driver setup steps for Windows and Linux, giving the programmer's
 * vendor and product ids.
 */
namespace EVTADOR
{
	/// <summary>
	/// How to install the programmer's USB driver.
	/// </summary>
	public class usbInstall : dialog_form
	{
		public usbInstall()
		{
			this.Text = "Installing a USB Driver";
			// The steps are fixed text; the dialog checks nothing about the connection.
			this.label1.Text = "The programmer is a USB device with VID 0483 PID 1499.\r\n\r\n"
				+ "1. Plug the programmer into a USB port.\r\n"
				+ "2. Windows: open the Device Manager, pick the unknown device with VID 0483 PID 1499 "
				+ "and install the driver from the program's driver folder.\r\n"
				+ "3. Linux: no driver is needed; give your user access to the device with a udev rule "
				+ "for 0483:1499.\r\n"
				+ "4. Start a job: the program opens the programmer when it is not open yet.";
		}
	}
}
