/*
 * A dialog that edits Module1.config_byte as space-separated hex. The text box starts with the
 * current bytes. OK builds a new array of the same length and replaces the global and closes only
 * when every byte parses; otherwise a red hint gives the count and an all-zero example.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// Edits the config (status register) bytes as hex.
	/// </summary>
	public class config2 : dialog_form
	{
		private TextBox textBox1 = new TextBox();
		private Label label2 = new Label();

		public config2()
		{
			this.Text = "Config Option";
			this.label1.Text = "Config (status register) bytes, hex:";
			this.textBox1.Text = usb_send.hex(Module1.config_byte, 0, Module1.config_byte.Length);
			this.textBox1.Location = new Point(12, 40);
			this.textBox1.Size = new Size(200, 20);
			this.label2.ForeColor = Color.Red;
			this.label2.Location = new Point(12, 80);
			this.label2.Size = new Size(396, 40);
			this.Controls.AddRange(new Control[] { this.textBox1, this.label2 });
			this.textBox1.BringToFront();
			this.label2.BringToFront();
			this.bCancel.Visible = true;
			this.bOK.DialogResult = DialogResult.None;     // OK closes only when the bytes are taken
			this.bOK.Click += new EventHandler(this.bOK_Click);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			// The count must match exactly: with three config bytes both "01 02" and "01 02 03 04"
			// fail, and so does "0G". With zero config bytes the loop never runs and any text is
			// accepted.
			string[] hex = textBox1.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			byte[] cfg = new byte[Module1.config_byte.Length];
			for (int i = 0; i < cfg.Length; i++)
			{
				if (hex.Length != cfg.Length || !byte.TryParse(hex[i], NumberStyles.AllowHexSpecifier, null, out cfg[i]))
				{
					label2.Text = "Enter " + cfg.Length + " hex bytes, e.g. " + usb_send.hex(new byte[cfg.Length], 0, cfg.Length);
					return;
				}
			}
			Module1.config_byte = cfg;
			this.DialogResult = DialogResult.OK;
		}
	}
}
