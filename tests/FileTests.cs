/*
 * Loads and saves the buffer through Mono's file dialog and edits it in the buffer editor. The
 * tests check buffer bytes, file names and checksum text. They also call hex_read directly with
 * Intel HEX segment, linear and end records.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class FileTests
{
    /// <summary>
    /// Dialog waits for any modal Form, here the file dialog, and FileDialog types the path and
    /// presses Open.
    /// </summary>
    static void Load(App app, string handler, string path) =>
        Ui.Dialog<Form>(() => Ui.Click(app.m, handler), f => Ui.FileDialog(f, path));

    [Fact]
    public void Load_bin_fills_the_buffer_and_checksums()
    {
        using (var app = new App())
        {
            string bin = Path.Combine(app.dir, "a.bin");
            File.WriteAllBytes(bin, new byte[] { 1, 2, 3, 4 });
            Load(app, "loadFileToolStripMenuItem_Click", bin);
            // A four-byte file fills only the start of the buffer, and the rest keeps 0xFF. The
            // file sum is 1+2+3+4 = 0x0A, and the buffer sum is 0x0FF00000 − 4 × 0xFF + 0x0A =
            // 0x0FEFFC0E.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, Module1.buff.Take(5));
            Assert.Equal(bin, Ui.Run(() => Ui.Text(app.m, "textDatafile")));
            Assert.Equal("0x0000000A", Ui.Run(() => Ui.Text(app.m, "textFileSum")));
            Assert.Equal("0x0FEFFC0E", Ui.Run(() => Ui.Text(app.m, "textBuffSum")));
        }
    }

    [Fact]
    public void Load_hex_past_64k()
    {
        using (var app = new App())
        {
            string hex = Path.Combine(app.dir, "a.hex");
            // The type 04 record sets the upper address to 0x0001, so the data at 0x0010 lands at
            // 0x10010 while 0x10 stays 0xFF.
            File.WriteAllLines(hex, new[] { ":020000040001F9", ":02001000DEAD63", ":00000001FF" });
            Load(app, "toolbLoad_Click", hex);
            Assert.Equal(new byte[] { 0xDE, 0xAD }, Module1.buff.Skip(0x10010).Take(2));
            Assert.Equal(0xFF, Module1.buff[0x10]);
        }
    }

    [Fact]
    public void Save_adds_the_suffix_and_hex_loads_back()
    {
        using (var app = new App())
        {
            Module1.buff[0] = 0x11;
            // 0x12345 is above 0xFFFF, so the hex round trip passes only if high addresses are
            // saved and read back.
            Module1.buff[0x12345] = 0x22;
            string name = Path.Combine(app.dir, "out");
            foreach (int type in new[] { 0, 1, 2 })
                Ui.Dialog<Form>(() => Ui.Click(app.m, "saveFileToolStripMenuItem_Click"), f => Ui.FileDialog(f, name, type));
            Assert.Equal(Module1.buff, File.ReadAllBytes(name + ".bin"));
            Assert.Equal(Module1.buff, File.ReadAllBytes(name + ".dat"));
            byte[] saved = (byte[])Module1.buff.Clone();
            // Emptying the buffer first shows that the hex load alone rebuilds the whole buffer.
            Module1.buff = new byte[0];
            Load(app, "toolbLoad_Click", name + ".hex");
            Assert.Equal(saved, Module1.buff);
        }
    }

    [Fact]
    public void Buffer_editor_writes_an_edit_back()
    {
        using (var app = new App())
        {
            Ui.Dialog<buff_edit>(() => Ui.Click(app.m, "toolbBuff_Click"), f =>
            {
                ((TextBox)Ui.Get(f, "textAddr")).Text = "1234";
                ((Button)Ui.Get(f, "bGo")).PerformClick();
                var data = (TextBox)Ui.Get(f, "textData");
                Assert.StartsWith("00001200:  FF FF", data.Text);
                // Each line begins with eight address digits, a colon and two spaces, 11
                // characters in all, so characters 11 and 12 are the byte at 0x1200. Closing the
                // editor writes it back, and the sum becomes 0x0FF00000 − 0xFF + 0x5A =
                // 0x0FEFFF5B.
                data.Text = data.Text.Substring(0, 11) + "5A" + data.Text.Substring(13);
                f.Close();
            });
            Assert.Equal(0x5A, Module1.buff[0x1200]);
            Assert.Equal("0x0FEFFF5B", Ui.Run(() => Ui.Text(app.m, "textBuffSum")));
        }
    }

    [Fact]
    public void Bad_hex_and_cancel_leave_the_buffer()
    {
        using (var app = new App())
        {
            string hex = Path.Combine(app.dir, "bad.hex");
            Module1.buff[0] = 0x33;
            // The first line is a valid record for 0x30. The second line has first a wrong
            // checksum, then a non-hex digit. Both files are refused and 0x30 stays 0xFF, so
            // nothing from a bad file reaches the buffer.
            foreach (string line in new[] { ":0100300011BF", ":01003000G1BE" })
            {
                File.WriteAllLines(hex, new[] { ":0100300011BE", line });
                Load(app, "loadFileToolStripMenuItem_Click", hex);
                Assert.Contains("Not a valid hex file, line 2", app.Info);
                Assert.Equal(0x33, Module1.buff[0]);
                Assert.Equal(0xFF, Module1.buff[0x30]);
            }
            File.WriteAllBytes(hex, new byte[] { 1 });
            Ui.Dialog<Form>(() => Ui.Click(app.m, "toolbLoad_Click"), f =>
            {
                // Typing a path and pressing Cancel must load nothing.
                f.Controls.OfType<ComboBox>().Last().Text = hex;
                f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
            });
            Assert.Equal(0x33, Module1.buff[0]);
        }
    }

    [Fact]
    public void Hex_records_segment_linear_and_end()
    {
        using (var app = new App())
        {
            byte[] buff = Enumerable.Repeat((byte)0xFF, 0x100000).ToArray();
            // The type 02 record gives a segment base of 0x1000 × 16 = 0x10000, so 0x0020 goes to
            // 0x10020. The record after the end record is ignored.
            Ui.Call(app.m, "hex_read", new[] { ":020000021000EC", ":010020007768", ":020000040001F9", ":02001000DEAD63", ":00000001FF", ":0100300011BE" }, buff);
            Assert.Equal(0x77, buff[0x10020]);
            Assert.Equal(0xDE, buff[0x10010]);
            Assert.Equal(0xFF, buff[0x10030]);
            // A byte count of 2 with one data byte throws FormatException, which the reflection
            // call wraps.
            var e = Assert.Throws<TargetInvocationException>(() => Ui.Call(app.m, "hex_read", new[] { ":0200300011BE" }, buff));
            Assert.IsType<FormatException>(e.InnerException);
        }
    }
}
