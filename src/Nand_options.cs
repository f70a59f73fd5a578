/*
 * A dialog, built on dialog_form, that shows the two NAND flash options as check boxes loaded from
 * Module1.nand_skip_bad and Module1.nand_spare. It writes them back only in the OK handler, so
 * Cancel or closing the window leaves both globals as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	public class Nand_options : dialog_form
	{
		private CheckBox checkBox1 = new CheckBox();
		private CheckBox checkBox2 = new CheckBox();

		public Nand_options()
		{
			this.Text = "NAND Flash Options";
			this.label1.Visible = false;
			this.checkBox1.Text = "Skip bad blocks";
			this.checkBox2.Text = "Include spare area";
			this.checkBox1.Location = new Point(20, 20);
			this.checkBox2.Location = new Point(20, 50);
			this.checkBox1.Size = this.checkBox2.Size = new Size(300, 24);
			this.checkBox1.Checked = Module1.nand_skip_bad;
			this.checkBox2.Checked = Module1.nand_spare;
			this.Controls.AddRange(new Control[] { this.checkBox1, this.checkBox2 });
			this.bCancel.Visible = true;
			this.bOK.Click += new EventHandler(this.bOK_Click);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Module1.nand_skip_bad = checkBox1.Checked;
			Module1.nand_spare = checkBox2.Checked;
		}
	}
}
