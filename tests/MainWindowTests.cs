/*
 * Checks the main window's own behaviour: its start state, the info box, the counters and the
 * manufacturer menu. It also checks layout on maximize and restore, the device kept across a
 * restart, and the suffix and counter helpers called by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void Starts_with_device_counters_and_animation()
    {
        using (var app = new App())
        {
            // W25Q80 comes from the device.ini that App writes. The blank 0x100000-byte buffer
            // sums to 0x100000 × 0xFF = 0x0FF00000.
            Assert.Equal("W25Q80", Ui.Run(() => Ui.Text(app.m, "lType")));
            Assert.Equal("00000", Ui.Run(() => Ui.Text(app.m, "textSuccess")));
            Assert.Equal("0x0FF00000", Ui.Run(() => Ui.Text(app.m, "textBuffSum")));
            Assert.False(Ui.Run(() => ((ToolStripItem)Ui.Get(app.m, "manufacturerToolStripMenuItem")).Available));
            // The start animation in pictureBox1 must hide itself without any click.
            Ui.Wait(() => Ui.Run(() => !((PictureBox)Ui.Get(app.m, "pictureBox1")).Visible));
        }
    }

    [Fact]
    public void Clear_info_window()
    {
        using (var app = new App())
        {
            Ui.Run(() => ((RichTextBox)Ui.Get(app.m, "richTextBox1")).AppendText("line"));
            Ui.Click(app.m, "clearInfoWindowToolStripMenuItem_Click");
            Assert.Equal("", app.Info);
        }
    }

    [Fact]
    public void Double_click_resets_one_counter()
    {
        using (var app = new App())
        {
            // ok_number and fail_number are uint, so SetValue needs the boxed values 5u and 7u.
            // Each double-click then clears only its own counter.
            Ui.Set(app.m, "ok_number", 5u);
            Ui.Set(app.m, "fail_number", 7u);
            Ui.Click(app.m, "textSuccess_DoubleClick");
            Assert.Equal("00000", Ui.Run(() => Ui.Text(app.m, "textSuccess")));
            Assert.Equal("00007", Ui.Run(() => Ui.Text(app.m, "textFail")));
            Ui.Click(app.m, "textFail_DoubleClick");
            Assert.Equal("00000", Ui.Run(() => Ui.Text(app.m, "textFail")));
        }
    }

    [Fact]
    public void Project_text_shows_the_manufacturer_menu()
    {
        using (var app = new App())
        {
            Func<bool> shown = () => Ui.Run(() => ((ToolStripItem)Ui.Get(app.m, "manufacturerToolStripMenuItem")).Available);
            Ui.Run(() => ((ToolStripTextBox)Ui.Get(app.m, "toolStripTextBox1")).Text = "Project");
            Assert.True(shown());
            Assert.Equal(1, Module1.projectFlag);
            // The text is compared with its case, so "project" hides the menu again.
            Ui.Run(() => ((ToolStripTextBox)Ui.Get(app.m, "toolStripTextBox1")).Text = "project");
            Assert.False(shown());
        }
    }

    [Fact]
    public void Maximize_relays_and_restore_puts_back()
    {
        using (var app = new App())
        {
            Func<Rectangle> box = () => Ui.Run(() => ((Control)Ui.Get(app.m, "groupBox9")).Bounds);
            Rectangle first = box();
            Ui.Run(() => app.m.WindowState = FormWindowState.Maximized);
            // On maximize, groupBox9 widens to the window width less 30 and the info box grows
            // past 266. Restoring brings back the first bounds.
            Ui.Wait(() => box().Width == Ui.Run(() => app.m.Width) - 30);
            Assert.True(Ui.Run(() => ((Control)Ui.Get(app.m, "richTextBox1")).Height) > 266);
            Ui.Run(() => app.m.WindowState = FormWindowState.Normal);
            Ui.Wait(() => box() == first);
        }
    }

    [Fact]
    public void Closing_keeps_the_device_for_the_next_start()
    {
        // No using block here: the Exit menu closes the window itself, and the main window opened
        // later is closed at the end.
        var app = new App();
        Module1.device = Module1.devices[3];
        Ui.Run(() => ((ToolStripMenuItem)Ui.Get(app.m, "exitToolStripMenuItem")).PerformClick());
        Assert.True(app.m.IsDisposed);
        // Exit writes the current device, devices[3] = W25Q64, to device.ini, and a new main
        // window shows it again.
        Assert.Equal("W25Q64", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.ini")));
        var m = Ui.Run(() => { var f = new main(); f.Show(); return f; });
        Assert.Equal("W25Q64", Ui.Run(() => Ui.Text(m, "lType")));
        Ui.Run(() => m.Close());
    }

    [Fact]
    public void File_name_suffix_rules()
    {
        using (var app = new App())
        {
            Func<byte, string, string> add = (n, fn) => (string)Ui.Call(app.m, "FileNameAutoAddBinHex", n, fn);
            // Types 1 to 3 add .bin, .hex and .dat, type 4 adds nothing and type 5 gives null. A
            // name ending in .hex or .jpeg is kept as it is whatever the type, while "a.b" still
            // gets .bin.
            Assert.Equal("image.bin", add(1, "image"));
            Assert.Equal("image.hex", add(2, "image"));
            Assert.Equal("image.dat", add(3, "image"));
            Assert.Equal("image", add(4, "image"));
            Assert.Null(add(5, "image"));
            Assert.Equal("image.hex", add(1, "image.hex"));
            Assert.Equal("image.jpeg", add(2, "image.jpeg"));
            Assert.Equal("a.b.bin", add(1, "a.b"));
        }
    }

    [Fact]
    public void Counters_show_five_digits()
    {
        using (var app = new App())
        {
            // Counts up to 99999 are padded with zeros to five digits. 123456 shows its last five
            // digits, 23456, while 1234567 is shown in full.
            foreach (var c in new[] { Tuple.Create(42u, "00042"), Tuple.Create(99999u, "99999"), Tuple.Create(123456u, "23456"), Tuple.Create(1234567u, "1234567") })
            {
                Ui.Set(app.m, "ok_number", c.Item1);
                Ui.Run(() => Ui.Call(app.m, "disp_count_ok_fail"));
                Assert.Equal(c.Item2, Ui.Run(() => Ui.Text(app.m, "textSuccess")));
            }
        }
    }
}
