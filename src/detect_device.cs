using System;

namespace EVTADOR
{
	/// <summary>
	/// Reads the chip's id (job 20) and shows the matching device; selects nothing.
	/// </summary>
	public class detect_device : dialog_form
	{
		public detect_device()
		{
			this.Text = "Auto Detect Device Type";
			string err = usb_send.run_wait(20);
			uint id = usb_send.chip_id;
			this.label1.Text = err != "" ? err : usb_send.no_chip(id) ? "No chip in socket" : "ID: " + usb_send.id_text(id);
		}
	}
}
