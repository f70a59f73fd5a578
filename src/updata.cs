using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// Reads the update file at Module1.updata_url: line 1 the newest version, line 2 the download
	/// page. Update opens the page and asks the main window to close (webUpdataSta = 1).
	/// </summary>
	public class updata : dialog_form
	{
		private Button bUpdate = new Button();
		private string page;

		public updata()
		{
			Version current = new Version(Application.ProductVersion);

			this.bUpdate.Text = "Update";
			this.bUpdate.Location = new Point(12, 226);
			this.bUpdate.Enabled = false;
			this.bUpdate.Click += new EventHandler(this.bUpdate_Click);
			this.Controls.Add(this.bUpdate);
			try
			{
				string[] lines = new WebClient().DownloadString(Module1.updata_url).Split('\n');
				Version newest = new Version(lines[0].Trim());
				page = lines[1].Trim();
				this.label1.Text = "Current version: " + current + "\r\nNewest version: " + newest;
				this.bUpdate.Enabled = newest > current;
			}
			catch (WebException)
			{
				this.label1.Text = "Current version: " + current + "\r\nThe update source cannot be reached:\r\n" + Module1.updata_url;
			}
		}

		private void bUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(page);
			}
			catch (Win32Exception)
			{
				MessageBox.Show("No web browser could be started. Open " + page + " to download the update.", "Update");
			}
			Module1.webUpdataSta = 1;
			this.Close();
		}
	}
}
