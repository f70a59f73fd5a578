/*
 * Lets the user view and hand-edit Module1.buff one 256-byte page at a time. show_page renders and
 * aligns a page, and write_back parses the text box back into the buffer. Prev, Next, Go and
 * closing the form all call write_back before leaving the page, so edits on the current page are
 * kept.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// Shows one 256-byte page of the data buffer as 16 hex lines; edits go back into the buffer
	/// when the page changes or the form closes.
	/// </summary>
	public partial class buff_edit : Form
	{
		private int page_addr;

		public buff_edit()
		{
			InitializeComponent();
			show_page(0);
		}

		private void show_page(int addr)
		{
			if (addr < 0 || addr >= Module1.buff.Length)
				return;
			// Rounds down to a page start, so 0x1234 becomes 0x1200; the range check above tested
			// the unrounded address.
			page_addr = addr & ~0xFF;
			StringBuilder sb = new StringBuilder();
			for (int a = page_addr; a < page_addr + 256 && a < Module1.buff.Length; a += 16)
			{
				sb.Append(a.ToString("X8") + ":  " + usb_send.hex(Module1.buff, a, Math.Min(16, Module1.buff.Length - a)) + "\r\n");
			}
			textData.Text = sb.ToString();
			textAddr.Text = page_addr.ToString("X8");
		}

		private void write_back()
		{
			string[] lines = textData.Lines;
			// Lines past the sixteenth are ignored, and a byte that fails to parse as hex or lies
			// past the buffer end keeps its old value.
			for (int i = 0; i < lines.Length && i < 16; i++)
			{
				string[] bytes = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				// a line is the address and 16 bytes; one that lost its spacing is left out
				for (int j = 1; bytes.Length == 17 && j <= 16; j++)
				{
					int a = page_addr + i * 16 + j - 1;
					byte b;
					if (a < Module1.buff.Length && byte.TryParse(bytes[j], NumberStyles.AllowHexSpecifier, null, out b))
						Module1.buff[a] = b;
				}
			}
		}

		private void bGo_Click(object sender, EventArgs e)
		{
			int addr;
			write_back();
			if (int.TryParse(textAddr.Text, NumberStyles.AllowHexSpecifier, null, out addr))
				show_page(addr);
		}

		private void bPrev_Click(object sender, EventArgs e)
		{
			write_back();
			show_page(page_addr - 256);
		}

		private void bNext_Click(object sender, EventArgs e)
		{
			write_back();
			show_page(page_addr + 256);
		}

		private void buff_edit_FormClosing(object sender, FormClosingEventArgs e)
		{
			write_back();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.textAddr = new TextBox();
			this.bGo = new Button();
			this.bPrev = new Button();
			this.bNext = new Button();
			this.textData = new TextBox();
			this.label1.Text = "Address (hex):";
			this.label1.Location = new Point(12, 15);
			this.textAddr.Location = new Point(115, 12);
			this.bGo.Text = "Go";
			this.bGo.Location = new Point(225, 10);
			this.bGo.Click += new EventHandler(this.bGo_Click);
			this.bPrev.Text = "<< Prev";
			this.bPrev.Location = new Point(310, 10);
			this.bPrev.Click += new EventHandler(this.bPrev_Click);
			this.bNext.Text = "Next >>";
			this.bNext.Location = new Point(395, 10);
			this.bNext.Click += new EventHandler(this.bNext_Click);
			this.textData.Multiline = true;
			this.textData.Font = new Font(FontFamily.GenericMonospace, 10f);
			this.textData.Location = new Point(12, 44);
			this.textData.Size = new Size(560, 300);
			this.ClientSize = new Size(584, 356);
			this.Controls.AddRange(new Control[] { this.label1, this.textAddr, this.bGo, this.bPrev, this.bNext, this.textData });
			this.AcceptButton = this.bGo;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Data Buffer";
			this.FormClosing += new FormClosingEventHandler(this.buff_edit_FormClosing);
		}

		private Label label1;
		private TextBox textAddr;
		private Button bGo;
		private Button bPrev;
		private Button bNext;
		private TextBox textData;
	}
}
