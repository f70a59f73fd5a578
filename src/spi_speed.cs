/*
 * A dialog that picks the SPI clock from five fixed labels. Module1.spi_speed stores the selected
 * index, not a frequency, and usb_send passes it to usb2_Set_spi before the chip jobs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// The SPI clock the programmer uses for the chip jobs.
	/// </summary>
	public class spi_speed : dialog_form
	{
		private ComboBox comboBox1 = new ComboBox();

		public spi_speed()
		{
			this.Text = "SPI Speed Setting";
			this.label1.Text = "SPI clock:";
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "1.5 MHz", "3 MHz", "6 MHz", "12 MHz", "24 MHz" });
			// An index outside 0 to 4 makes this assignment throw; the default 2 selects "6 MHz".
			this.comboBox1.SelectedIndex = Module1.spi_speed;
			this.comboBox1.Location = new Point(12, 40);
			this.comboBox1.Size = new Size(150, 21);
			this.Controls.Add(this.comboBox1);
			this.comboBox1.BringToFront();
			this.bCancel.Visible = true;
			this.bOK.Click += new EventHandler(this.bOK_Click);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Module1.spi_speed = comboBox1.SelectedIndex;
		}
	}
}
