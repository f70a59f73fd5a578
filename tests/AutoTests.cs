/*
 * Drives the automatic programming steps and mass production through the main window, with the
 * programmer reached through the chip file that App names in PROGRAMMER_SOCKET. Each test sets the
 * step options, clicks a handler and reads the result from the info window, the counters or the
 * window's fields.
 */
using System.IO;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class AutoTests
{
    static bool Checked(App app, string box) => Ui.Run(() => ((CheckBox)Ui.Get(app.m, box)).Checked);

    [Fact]
    public void Option_sets_the_auto_steps()
    {
        using (var app = new App())
        {
            // In the option dialog, steps[1] is expected to drive checkBoxBlank and steps[4] to
            // drive checkBoxWriteConfig, as the two asserts after the dialog show.
            Ui.Dialog<option>(() => Ui.Click(app.m, "toolbOption_Click"), f =>
            {
                var steps = (CheckBox[])Ui.Get(f, "steps");
                steps[1].Checked = false;
                steps[4].Checked = true;
                ((Button)Ui.Get(f, "bOK")).PerformClick();
            });
            Assert.False(Checked(app, "checkBoxBlank"));
            Assert.True(Checked(app, "checkBoxWriteConfig"));
            string info = app.Job("bAutoStart_Click");
            // Module1 settings are static and outlive the App, so blank check on and config write
            // off are put back before any assertion can fail.
            Module1.auto_blank = true;
            Module1.auto_config = false;
            Assert.DoesNotContain("Blank check", info);
            Assert.True(info.IndexOf("Verify OK") < info.IndexOf("Write config OK") && info.IndexOf("Erase OK") >= 0, info);
        }
    }

    [Fact]
    public void Mass_production_counts_chips_until_stopped()
    {
        using (var app = new App())
        {
            string other = app.chip + ".other";
            File.Copy(app.chip, other);
            Ui.Click(app.m, "bMassProduct_Click");
            Ui.Wait(() => Ui.Run(() => Ui.Text(app.m, "textSuccess")) == "00001");
            // Moving the chip file away empties the socket, and the wait holds until
            // mass_pro2_Flag reads 0 before the next chip goes in.
            File.Move(app.chip, app.chip + ".out");
            Ui.Wait(() => (byte)Ui.Get(app.m, "mass_pro2_Flag") == 0);
            Module1.auto_erase = Module1.auto_blank = false;
            File.Move(other, app.chip);
            // With erase and blank check off, the 0x00 poked at address 9 can't be programmed back
            // to the buffer's 0xFF, so verify must fail there and count one fail.
            app.Poke(790 + 9, 0x00);
            Ui.Wait(() => Ui.Run(() => Ui.Text(app.m, "textFail")) == "00001");
            Module1.auto_erase = Module1.auto_blank = true;
            Assert.Contains("Verify NG at 0x00000009", app.Info);
            // Mass production keeps running after a failure; the menu item stops it and its timer.
            Assert.Equal("Stop", Ui.Run(() => Ui.Text(app.m, "bMassProduct")));
            Ui.Click(app.m, "massProductionToolStripMenuItem_Click");
            Assert.False(Ui.Run(() => ((Timer)Ui.Get(app.m, "timerMass_Auto_Program")).Enabled));
        }
    }

    [Fact]
    public void Mass_production_needs_the_programmer()
    {
        using (var app = new App())
        {
            // With no socket and usb_connect false, the click only reports the missing programmer
            // and leaves the timer off.
            System.Environment.SetEnvironmentVariable("PROGRAMMER_SOCKET", null);
            Module1.usb_connect = false;
            Ui.Click(app.m, "bMassProduct_Click");
            Assert.Contains("USB programmer not connected", app.Info);
            Assert.False(Ui.Run(() => ((Timer)Ui.Get(app.m, "timerMass_Auto_Program")).Enabled));
        }
    }
}
