/*
 * A base dialog with a large text label, an OK button and a hidden Cancel button; subclasses add
 * their own controls and reuse label1, bOK and bCancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// The plain dialog the small forms are made of: a text, OK and, where a form shows it, Cancel.
	/// </summary>
	public class dialog_form : Form
	{
		public dialog_form()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.bOK = new Button();
			this.bCancel = new Button();
			this.label1.Location = new Point(12, 12);
			this.label1.Size = new Size(396, 200);
			this.bOK.Text = "OK";
			this.bOK.Location = new Point(252, 226);
			this.bOK.DialogResult = DialogResult.OK;
			this.bCancel.Text = "Cancel";
			this.bCancel.Location = new Point(333, 226);
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Visible = false;
			this.ClientSize = new Size(420, 260);
			this.Controls.AddRange(new Control[] { this.label1, this.bOK, this.bCancel });
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		protected Label label1;
		protected Button bOK;
		protected Button bCancel;
	}
}
