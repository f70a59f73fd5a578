/*
 * A dialog listing each entry of Module1.devices with maker, name, size in KB and six-digit hex
 * id, with the current device preselected. OK sets Module1.device to the chosen row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// Picks the current device from Module1's device table.
	/// </summary>
	public class device_select : dialog_form
	{
		private ListBox listBox1 = new ListBox();

		public device_select()
		{
			this.Text = "Select Device";
			this.label1.Visible = false;
			this.listBox1.Location = new Point(12, 12);
			this.listBox1.Size = new Size(396, 200);
			foreach (Module1.Device d in Module1.devices)
			{
				this.listBox1.Items.Add(d.manuf + " " + d.name + "  (" + d.size / 1024 + " KB, ID " + d.id.ToString("X6") + ")");
			}
			// IndexOf compares references, so it finds the row only while Module1.device points at
			// an entry of the table.
			this.listBox1.SelectedIndex = Array.IndexOf(Module1.devices, Module1.device);
			this.Controls.Add(this.listBox1);
			this.bCancel.Visible = true;
			this.bOK.Click += new EventHandler(this.bOK_Click);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Module1.device = Module1.devices[this.listBox1.SelectedIndex];
		}
	}
}
