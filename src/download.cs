/*
 * Shows the current device, its size and the 32-bit byte sum of the buffer's first device-size
 * bytes. Download runs job 10 through usb_send.run_wait, which blocks until the worker finishes,
 * then shows either the error text or the job result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// Downloads the buffer, device and checksum to the programmer's offline store (job 10).
	/// </summary>
	public class download : dialog_form
	{
		private Button bDownload = new Button();
		private Label label2 = new Label();

		public download()
		{
			Module1.Device dev = Module1.device;

			this.Text = "Download Offline Data";
			this.label1.Text = "Device: " + dev.manuf + " " + dev.name + "\r\nSize: " + dev.size / 1024 + " KB\r\nChecksum: 0x"
				+ usb_send.check_sum(Module1.buff, (int)dev.size).ToString("X8");
			this.label1.Size = new Size(396, 80);
			this.label2.Location = new Point(12, 100);
			this.label2.Size = new Size(396, 40);
			this.bDownload.Text = "Download";
			this.bDownload.Location = new Point(12, 226);
			this.bDownload.Click += new EventHandler(this.bDownload_Click);
			this.Controls.AddRange(new Control[] { this.label2, this.bDownload });
		}

		private void bDownload_Click(object sender, EventArgs e)
		{
			string err = usb_send.run_wait(10);
			// usb_send_ok is read only after run_wait returned an empty string, so it holds the
			// finished job's result.
			label2.Text = err != "" ? err : Module1.usb_send_ok == 1 ? "Download OK" : "Download failed";
		}
	}
}
