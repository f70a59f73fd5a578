/*
 * Tests the UID encryption dialog and Module1.uid_encrypt by driving real forms through Ui helpers
 * that reach controls and handlers by name. An App fixture supplies the main form, device memory
 * and jobs. All tests share the static Module1.uid_* settings: each test sets the values it
 * depends on before opening a dialog or starting a job, and some reset them afterwards so later
 * tests start clean. The shared MD5 constant is the expected encrypted UID for the "KEY" key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class UidTests
{
    const string MD5 = "2F 7C C4 0F DB A5 AA 03 20 63 FC 75 A6 5D EA 0A";

    /// <summary>
    /// Casts whatever Ui.Get returns for the name. A control of another type throws
    /// InvalidCastException, so a renamed or retyped control fails here first.
    /// </summary>
    static T C<T>(Form f, string name) => (T)Ui.Get(f, name);

    /// <summary>
    /// Opens the dialog through the main form's menu handler, which is the route the user takes,
    /// and then runs the checks on the form it shows.
    /// </summary>
    static void Open(App app, Action<UIDencryption> act) => Ui.Dialog<UIDencryption>(() => Ui.Click(app.m, "uidSecureEncryptionToolStripMenuItem_Click"), act);

    [Fact]
    public void Dialog_shows_settings_switches_and_counts()
    {
        using (var app = new App())
        {
            // Settings are written before button4_Click so the dialog loads them. Per the
            // assertions, textBox1 shows a length that follows the mode (16) rather than uid_len
            // 8, textBox2 shows the key length 3, and the address is shown as eight hex digits in
            // two groups.
            Module1.uid_mode = 1;
            Module1.uid_len = 8;
            Module1.uid_key = "abc";
            Module1.uid_addr = 0x1000;
            Ui.Dialog<UIDencryption>(() => Ui.Click(app.m, "button4_Click"), f =>
            {
                Assert.Equal(new[] { "16", "3", "0000 1000", "0000 0000-000F FFFF" }, new[] { "textBox1", "textBox2", "richTextBox3", "labTotalAddr" }.Select(n => C<Control>(f, n).Text));
                Assert.False(C<ComboBox>(f, "comboBox1").Enabled);
                C<RadioButton>(f, "radioButton2").PerformClick();
                Assert.True(C<ComboBox>(f, "comboBox1").Enabled);
                C<ComboBox>(f, "comboBox1").SelectedIndex = 2;
                Assert.Equal("20", C<TextBox>(f, "textBox1").Text);
                C<ComboBox>(f, "comboBox1").SelectedIndex = 4;
                Assert.Equal("8", C<TextBox>(f, "textBox1").Text);
                C<RichTextBox>(f, "richTextBox1").Text = new string('k', 40);
                // A 40-character key is expected to be counted as 32, the cap.
                Assert.Equal("32", C<TextBox>(f, "textBox2").Text);
                C<CheckBox>(f, "checkBox1").Checked = true;
                // Setting Checked raises no click, so the handler is called directly to apply the
                // locking of the mode controls.
                Ui.Call(f, "checkBox1_Click", f, EventArgs.Empty);
                Assert.False(C<RadioButton>(f, "radioButton1").Enabled || C<ComboBox>(f, "comboBox1").Enabled);
                C<Button>(f, "button3_cancel").PerformClick();
            });
            // Puts the shared length back to 16 for the other tests.
            Module1.uid_len = 16;
        }
    }

    [Fact]
    public void Read_uid_shows_it_and_its_encryption()
    {
        using (var app = new App())
        {
            Open(app, f =>
            {
                C<RichTextBox>(f, "richTextBox1").Text = "KEY";
                C<ComboBox>(f, "comboBox2").SelectedIndex = 0;
                C<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                C<Button>(f, "button8_Read_UID").PerformClick();
                // The fixture's chip reports bytes 00 to 0F, which is the same UID that
                // Encryption_modes uses.
                Assert.Equal("00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F", C<TextBox>(f, "textBox3").Text);
                Assert.Equal(MD5, C<RichTextBox>(f, "richTextBox2").Text);
                C<ComboBox>(f, "comboBox1").SelectedIndex = 4;
                C<Button>(f, "button8_Read_UID").PerformClick();
                Assert.Equal("4B 44 5B 48 41 5C 4D 42 51 42 4F 52 47 48 57 44", C<RichTextBox>(f, "richTextBox2").Text);
                f.Close();
            });
        }
    }

    [Fact]
    public void Read_uid_with_an_empty_socket()
    {
        // The false argument yields a fixture with no chip, as the expected message shows.
        using (var app = new App("EF4014", false))
            Open(app, f =>
            {
                C<Button>(f, "button8_Read_UID").PerformClick();
                Assert.Equal("No chip in socket", C<RichTextBox>(f, "richTextBox2").Text);
                f.Close();
            });
    }

    [Fact]
    public void Default_address_and_a_non_hex_one_refused()
    {
        using (var app = new App())
            Open(app, f =>
            {
                C<RadioButton>(f, "radioButton2").PerformClick();
                C<Button>(f, "button8_default_value").PerformClick();
                Assert.Equal("000F FF00", C<RichTextBox>(f, "richTextBox3").Text);
                C<RichTextBox>(f, "richTextBox3").Text = "00X0 0000";
                C<Button>(f, "button2_ok").PerformClick();
                // A refused OK leaves the dialog open and writes the error into richTextBox2.
                Assert.True(f.Visible);
                Assert.Contains("must be hex", C<RichTextBox>(f, "richTextBox2").Text);
                f.Close();
            });
    }

    [Fact]
    public void Ok_keeps_and_cancel_drops()
    {
        using (var app = new App())
        {
            Open(app, f => { C<RadioButton>(f, "radioButton2").Checked = true; C<ComboBox>(f, "comboBox1").SelectedIndex = 3; C<Button>(f, "button2_ok").PerformClick(); });
            // Reopening shows the saved mode. Changing it and cancelling must leave Module1 as OK
            // left it: mode 3, with enable set by radioButton2.
            Open(app, f => { Assert.Equal("SHA256", C<ComboBox>(f, "comboBox1").Text); C<ComboBox>(f, "comboBox1").SelectedIndex = 0; C<Button>(f, "button3_cancel").PerformClick(); });
            Assert.Equal(3, Module1.uid_mode);
            Assert.True(Module1.uid_enable);
            // Clears enable so later jobs do not write a UID.
            Module1.uid_enable = false;
        }
    }

    [Fact]
    public void Program_writes_the_encrypted_uid_and_verifies()
    {
        using (var app = new App())
        {
            Module1.uid_enable = true;
            Module1.uid_mode = 1;
            Module1.uid_len = 16;
            Module1.uid_key = "KEY";
            Module1.uid_addr = 0x1000;
            app.Job("bProgram_Click");
            Module1.uid_enable = false;
            // Reads the 16 bytes back at uid_addr. They match the value the dialog shows for the
            // same key.
            Assert.Equal(MD5, BitConverter.ToString(app.Memory, 0x1000, 16).Replace("-", " "));
            Assert.Contains("Verify OK", app.Job("bVerify_Click"));
        }
    }

    [Fact]
    public void Encryption_modes()
    {
        byte[] uid = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
        Func<int, int, string, string> enc = (mode, len, key) => BitConverter.ToString(Module1.uid_encrypt(uid, mode, len, key)).Replace("-", "");
        // Mode 0 returns the first len bytes unchanged. Modes 2 and 3 return 20 and 32 bytes
        // whatever len is. Mode 1 with an empty key differs from the MD5 constant, so the key
        // changes the result.
        Assert.Equal("0001020304050607", enc(0, 8, "KEY"));
        Assert.Equal("1AC1EF01E96CAF1BE0D329331A4FC2A8", enc(1, 16, ""));
        Assert.Equal("40AD707481D037547F37AC9FAF4EAF7278480A41", enc(2, 8, "KEY"));
        Assert.Equal("CE579EF40428E3C13C3C907426A1E6927BB033D60A349AF51026DDEDF709729F", enc(3, 16, "KEY"));
        Assert.Equal("4B445B48415C4D4251424F5247485744", enc(4, 16, "KEY"));
    }
}
