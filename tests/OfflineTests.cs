/*
 * Covers downloading and viewing offline data, the update check read from a local file URL, and
 * the about and USB driver dialogs. Each is checked by the text of its labels.
 */
using System.IO;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class OfflineTests
{
    static string Show<T>(App app, string handler) where T : Form
    {
        string text = null;
        Ui.Dialog<T>(() => Ui.Click(app.m, handler), f => { text = ((Label)Ui.Get(f, "label1")).Text; f.Close(); });
        return text;
    }

    [Fact]
    public void Download_then_view_offline_data()
    {
        using (var app = new App())
        {
            Assert.Contains("No offline data", app.Job("ViewOfflineDataToolStripMenuItem_Click"));
            string result = null;
            Ui.Dialog<download>(() => Ui.Click(app.m, "downOfflineDataToolStripMenuItem_Click"), f =>
            {
                Assert.Contains("Checksum: 0x0FF00000", ((Label)Ui.Get(f, "label1")).Text);
                ((Button)Ui.Get(f, "bDownload")).PerformClick();
                result = ((Label)Ui.Get(f, "label2")).Text;
                f.Close();
            });
            Assert.Equal("Download OK", result);
            // The download writes chip + ".offline", beginning with the device, the size 1048576
            // (0x100000) and the buffer checksum, which the view job then reports.
            Assert.StartsWith("W25Q80,1048576,0x0FF00000\n", File.ReadAllText(app.chip + ".offline"));
            Assert.Contains("Offline data: device W25Q80, size 1048576, checksum 0x0FF00000", app.Job("ViewOfflineDataToolStripMenuItem_Click"));
        }
    }

    [Fact]
    public void Update_check_unreachable_then_newer()
    {
        using (var app = new App())
        {
            string file = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/updata.txt"));
            // The ".none" suffix names a missing file, so the check reports that the server cannot
            // be reached and the main window stays shown.
            Module1.updata_url = "file://" + file + ".none";
            Assert.Contains("cannot be reached", Show<updata>(app, "updataCheckToolStripMenuItem_Click"));
            Assert.True(Ui.Run(() => app.m.Visible));

            Module1.updata_url = "file://" + file;
            // Open doesn't wait, because the updata dialog stays open while bUpdate raises a
            // further dialog, and passing u as not keeps Find from returning updata again. Once
            // that dialog closes, the click ends with webUpdataSta at 1 and the main window
            // hidden.
            var r = Ui.Open(() => Ui.Click(app.m, "updataCheckToolStripMenuItem_Click"));
            var u = Ui.Find<updata>();
            Assert.Contains("Newest version: 1.1.0", Ui.Run(() => ((Label)Ui.Get(u, "label1")).Text));
            Ui.Dialog<Form>(() => ((Button)Ui.Get(u, "bUpdate")).PerformClick(), f => f.Close(), u);
            Ui.Wait(() => r.IsCompleted);
            Assert.Equal(1, Module1.webUpdataSta);
            Assert.False(Ui.Run(() => app.m.Visible));
        }
    }

    [Fact]
    public void About_and_usb_driver_help()
    {
        using (var app = new App())
        {
            Assert.Contains("Version 1.0.0", Show<about>(app, "toolbHelp_Click"));
            Assert.Contains("VID 0483 PID 1499", Show<usbInstall>(app, "installingAUSBDriveToolStripMenuItem_Click"));
        }
    }
}
