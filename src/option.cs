/*
 * A dialog with one check box per Auto program step, loaded from Module1's auto_* flags and
 * written back to them on OK. The names array, the on array and the assignments in bOK_Click share
 * one index order, and usb_send.run follows the same order for job 12.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// The steps that Auto program runs, in this order.
	/// </summary>
	public class option : dialog_form
	{
		private CheckBox[] steps = new CheckBox[6];

		public option()
		{
			string[] names = { "Erase", "Blank Check", "Program", "Verify", "Write Config", "Write Security Register" };
			bool[] on = { Module1.auto_erase, Module1.auto_blank, Module1.auto_program, Module1.auto_verify, Module1.auto_config, Module1.auto_security };

			this.Text = "Option";
			this.label1.Visible = false;
			for (int i = 0; i < steps.Length; i++)
			{
				this.steps[i] = new CheckBox();
				this.steps[i].Text = names[i];
				this.steps[i].Checked = on[i];
				// Boxes stack 28 pixels apart starting at y = 16, so the sixth sits at y = 156.
				this.steps[i].Location = new Point(20, 16 + 28 * i);
				this.steps[i].Size = new Size(300, 24);
			}
			this.Controls.AddRange(this.steps);
			this.bCancel.Visible = true;
			this.bOK.Click += new EventHandler(this.bOK_Click);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Module1.auto_erase = steps[0].Checked;
			Module1.auto_blank = steps[1].Checked;
			Module1.auto_program = steps[2].Checked;
			Module1.auto_verify = steps[3].Checked;
			Module1.auto_config = steps[4].Checked;
			Module1.auto_security = steps[5].Checked;
		}
	}
}
