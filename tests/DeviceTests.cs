/*
 * Checks device selection, automatic detection, the device information dialog and the config, SPI
 * speed and NAND option dialogs. Each dialog is opened by clicking a main-window handler and
 * filled inside Ui.Dialog. The test then checks the static Module1 state or the main-window text
 * that results.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class DeviceTests
{
    static string Text(Form f) => ((Label)Ui.Get(f, "label1")).Text;

    static void Ok(Form f) => ((Button)Ui.Get(f, "bOK")).PerformClick();

    [Fact]
    public void Select_device_resizes_buffer_config_and_modes()
    {
        using (var app = new App())
        {
            // List entry 6 is expected to be MX25L1606E. The buffer grows to 0x200000 bytes, all
            // 0xFF, so its sum is 0x200000 × 0xFF = 0x1FE00000.
            Ui.Dialog<device_select>(() => Ui.Click(app.m, "toolbDevice_Click"), f => { ((ListBox)Ui.Get(f, "listBox1")).SelectedIndex = 6; Ok(f); });
            Assert.Equal("MX25L1606E", Ui.Run(() => Ui.Text(app.m, "lType")));
            Assert.Equal(0x200000, Module1.buff.Length);
            Assert.Equal("0x1FE00000", Ui.Run(() => Ui.Text(app.m, "textBuffSum")));
            // This device has one config byte and only the Single and Dual SPI modes, and spi_mode
            // is expected to become 1.
            Assert.Single(Module1.config_byte);
            Assert.Equal(new object[] { "Single", "Dual" }, Ui.Run(() => ((ComboBox)Ui.Get(app.m, "comboBox2")).Items.Cast<object>().ToArray()));
            Assert.Equal(1, Module1.spi_mode);
        }
    }

    [Fact]
    public void Auto_detect_known_unknown_and_empty()
    {
        // Each tuple holds the chip ID, whether the chip file is written, and the expected label
        // text. The last case has no chip file, so the socket is empty.
        foreach (var c in new[] { Tuple.Create("EF4014", true, "ID: EF 40 14 Winbond W25Q80"), Tuple.Create("123456", true, "ID: 12 34 56 unknown"),
            Tuple.Create("EF4014", false, "No chip in socket") })
        {
            using (var app = new App(c.Item1, c.Item2))
            {
                string text = null;
                Ui.Dialog<detect_device>(() => Ui.Click(app.m, "AutoDetectDeviceTypeToolStripMenuItem_Click"), f => { text = Text(f); f.Close(); });
                Assert.Equal(c.Item3, text);
                // In all three cases detection leaves the selected device at W25Q80.
                Assert.Equal("W25Q80", Ui.Run(() => Ui.Text(app.m, "lType")));
            }
        }
    }

    [Fact]
    public void Information_shows_the_device()
    {
        using (var app = new App())
        {
            string text = null;
            Ui.Dialog<info>(() => Ui.Click(app.m, "toolbInfo_Click"), f => { text = Text(f); f.Close(); });
            Assert.Contains("Name: W25Q80", text);
            Assert.Contains("ID: EF4014", text);
            Assert.Contains("SPI modes: Single Dual Quad", text);
        }
    }

    [Fact]
    public void Config_option_takes_hex_and_refuses_the_rest()
    {
        using (var app = new App())
        {
            Ui.Dialog<config2>(() => Ui.Click(app.m, "ConfigOptionToolStripMenuItem_Click"), f =>
            {
                var box = (TextBox)Ui.Get(f, "textBox1");
                Assert.Equal("00 00", box.Text);
                // "0G" isn't hex, so OK must leave the dialog open and config_byte at its two zero
                // bytes; the valid text that follows closes it.
                box.Text = "1C 0G";
                Ok(f);
                Assert.True(f.Visible);
                Assert.Equal(new byte[2], Module1.config_byte);
                box.Text = "1C 02";
                Ok(f);
            });
            Assert.Equal(new byte[] { 0x1C, 0x02 }, Module1.config_byte);
        }
    }

    [Fact]
    public void Spi_speed_and_nand_options_are_kept()
    {
        using (var app = new App())
        {
            Ui.Dialog<spi_speed>(() => Ui.Click(app.m, "sPISpeedSettingToolStripMenuItem_Click"), f => { ((ComboBox)Ui.Get(f, "comboBox1")).SelectedIndex = 4; Ok(f); });
            // Reopening the dialog shows 24 MHz, so speed index 4 was kept.
            Ui.Dialog<spi_speed>(() => Ui.Click(app.m, "sPISpeedSettingToolStripMenuItem_Click"), f => { Assert.Equal("24 MHz", ((ComboBox)Ui.Get(f, "comboBox1")).Text); f.Close(); });
            app.Job("readIDToolStripMenuItem_Click");
            // After a read ID job, the private usb2_spi field is expected to hold 4 and then 2.
            Assert.Equal(new[] { 4, 2 }, typeof(Module1).GetField("usb2_spi", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

            // The NAND dialog opens from both button1_Click_1 and the menu item, and the second
            // opening sees the box the first one checked.
            Ui.Dialog<Nand_options>(() => Ui.Click(app.m, "button1_Click_1"), f => { ((CheckBox)Ui.Get(f, "checkBox2")).Checked = true; Ok(f); });
            Ui.Dialog<Nand_options>(() => Ui.Click(app.m, "nandFlashOptionsToolStripMenuItem_Click"), f => { Assert.True(((CheckBox)Ui.Get(f, "checkBox2")).Checked); f.Close(); });
            // The static speed and NAND spare settings outlive the App, so they are reset for the
            // tests that follow.
            Module1.spi_speed = 2;
            Module1.nand_spare = false;
        }
    }
}
