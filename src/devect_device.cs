using System;

namespace EVTADOR
{
	/// <summary>
	/// Reads the chip's id (job 20) and shows the matching device; selects nothing.
	/// </summary>
	public class devect_device : dialog_form
	{
		public devect_device()
		{
			this.Text = "Auto Detect Device Type";
			if (!Module1.usb_connect)
			{
				this.label1.Text = "USB programmer not connected";
				return;
			}
			if (Module1.check_app_work_download() != 0)
			{
				this.label1.Text = "Programmer busy";
				return;
			}
			Module1.usb_send_func = 20;
			Module1.Sleep(100);
			while (Module1.usb_send_func != 0)
			{
			}
			uint id = usb_send.chip_id;
			this.label1.Text = id == 0xFFFFFF || id == 0 ? "No chip in socket" : "ID: " + usb_send.id_text(id);
		}
	}
}
