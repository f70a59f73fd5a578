/*
 * Runs each chip job of the main window against the chip file and checks the info text and the
 * file. The file holds a 3-byte ID and 16 bytes, then 3 config bytes at offset 19, then 768
 * security register bytes from offset 22, then the memory from offset 790. App.Memory and App.Poke
 * use that offset. Job returns only after the TIME line, so its result can be read at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

public class JobTests
{
    [Fact]
    public void Erase_makes_the_memory_blank()
    {
        using (var app = new App())
        {
            // Programmed bytes at the first address and at the last one, 0xFFFFF, must both be
            // erased.
            app.Poke(790, 0x00, 0x12);
            app.Poke(790 + 0xFFFFF, 0x00);
            Assert.Contains("Erase OK", app.Job("bErase_Click"));
            Assert.All(app.Memory, b => Assert.Equal(0xFF, b));
        }
    }

    [Fact]
    public void Blank_check_finds_the_first_programmed_address()
    {
        using (var app = new App())
        {
            Assert.Contains("Blank check OK", app.Job("blankCheckToolStripMenuItem_Click"));
            // The first non-0xFF byte, 0x1234, is reported, not the later 0x2000.
            app.Poke(790 + 0x1234, 0x7F);
            app.Poke(790 + 0x2000, 0x00);
            Assert.Contains("Blank check NG at 0x00001234", app.Job("bBlankCheck_Click"));
        }
    }

    [Fact]
    public void Program_then_verify_and_program_only_clears_bits()
    {
        using (var app = new App())
        {
            new byte[] { 1, 2, 3, 4 }.CopyTo(Module1.buff, 0);
            Module1.buff[0xFFFFF] = 0x5A;
            Assert.Contains("Program OK", app.Job("bProgram_Click"));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, app.Memory.Take(5));
            Assert.Equal(0x5A, app.Memory[0xFFFFF]);
            Assert.Contains("Verify OK", app.Job("verifyToolStripMenuItem_Click"));

            // Without an erase, programming only clears bits: chip 0x03 with buffer 0xF0 gives
            // 0x03 & 0xF0 = 0x00, which verify then reports.
            Module1.buff[2] = 0xF0;
            app.Job("programToolStripMenuItem_Click");
            Assert.Equal(0x00, app.Memory[2]);
            Assert.Contains("Verify NG at 0x00000002: chip 00, buffer F0", app.Job("bVerify_Click"));
        }
    }

    [Fact]
    public void Read_chip_fills_the_buffer_and_its_checksum()
    {
        using (var app = new App())
        {
            app.Poke(790 + 0x10, 0xAB, 0xCD);
            app.Job("bReadChip_Click");
            Assert.Equal(new byte[] { 0xAB, 0xCD }, Module1.buff.Skip(0x10).Take(2));
            // The sum is 0x0FF00000 − 2 × 0xFF + 0xAB + 0xCD = 0x0FEFFF7A.
            Assert.Equal("0x0FEFFF7A", Ui.Run(() => Ui.Text(app.m, "textBuffSum")));
        }
    }

    [Fact]
    public void Config_is_written_and_read_back()
    {
        using (var app = new App())
        {
            Module1.config_byte = new byte[] { 0x1C, 0x02 };
            app.Job("bWriteConfig_Click");
            // The two config bytes land at file offsets 19 and 20, and the third config byte stays
            // 0.
            Assert.Equal(new byte[] { 0x1C, 0x02, 0x00 }, File.ReadAllBytes(app.chip).Skip(19).Take(3));
            Module1.config_byte = new byte[2];
            Assert.Contains("Config: 1C 02", app.Job("readConfigToolStripMenuItem_Click"));
            Assert.Equal(new byte[] { 0x1C, 0x02 }, Module1.config_byte);
        }
    }

    [Fact]
    public void Security_registers_are_written_and_read_back()
    {
        using (var app = new App())
        {
            // Each byte is i × 7 cut to 8 bits, so byte 2 is 14 and byte 767 is 5369 & 0xFF =
            // 0xF9.
            for (int i = 0; i < 768; i++)
                Module1.buff[i] = (byte)(i * 7);
            app.Job("toolStripMenuItemWriteSecurityRegister_Click");
            Assert.Equal(Module1.buff.Take(768), File.ReadAllBytes(app.chip).Skip(22).Take(768));
            Array.Clear(Module1.buff, 0, 768);
            app.Job("bReadSecurityRegister_Click");
            Assert.Equal(14, Module1.buff[2]);
            Assert.Equal(767 * 7 & 0xFF, Module1.buff[767]);
        }
    }

    [Fact]
    public void Read_id_names_the_device()
    {
        using (var app = new App())
            Assert.Contains("ID: EF 40 14 Winbond W25Q80", app.Job("readIDToolStripMenuItem_Click"));
    }

    [Fact]
    public void Read_pins_lists_the_levels()
    {
        using (var app = new App())
        {
            Func<string> pins = () =>
            {
                string text = null;
                Ui.Dialog<pins_read>(() => Ui.Click(app.m, "readPinsToolStripMenuItem_Click"), f => { text = f.Controls[0].Text; f.Close(); });
                return text;
            };
            string chip = pins();
            Assert.Contains("Pin 4 GND: Low", chip);
            Assert.Contains("Pin 8 VCC: High", chip);

            Environment.SetEnvironmentVariable("PROGRAMMER_SOCKET", app.chip + ".none");
            // With the socket naming a missing file, all 8 pins read Low. They are counted as the
            // pieces split at ": Low" minus one, and no missing-chip error may appear.
            Assert.Equal(8, pins().Split(new[] { ": Low" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("No chip", app.Info);
        }
    }

    [Fact]
    public void Auto_program_runs_the_steps_and_stops_at_a_failure()
    {
        using (var app = new App())
        {
            // Chip byte 5 is set to 0 and buffer byte 6 to 0x66. With erase on, the four steps
            // must pass in order.
            app.Poke(790 + 5, 0x00);
            Module1.buff[6] = 0x66;
            string info = app.Job("bAutoStart_Click");
            int[] at = new[] { "Erase OK", "Blank check OK", "Program OK", "Verify OK" }.Select(s => info.IndexOf(s)).ToArray();
            Assert.True(at[0] >= 0 && at[0] < at[1] && at[1] < at[2] && at[2] < at[3], info);
            Assert.Equal(0x66, app.Memory[6]);

            // With erase off, chip byte 6 still holds 0x66 from the first run, so blank check
            // fails there and the steps stop before programming. The finally block restores the
            // static setting even if the job times out.
            Module1.auto_erase = false;
            try
            {
                info = app.Job("autoProgramToolStripMenuItem_Click");
            }
            finally
            {
                Module1.auto_erase = true;
            }
            Assert.Contains("Blank check NG at 0x00000006", info);
            Assert.DoesNotContain("Program OK", info);
        }
    }

    [Fact]
    public void Programmer_info_from_the_manufacturer_menu()
    {
        using (var app = new App())
        {
            // The exact text Project shows the manufacturer menu that this handler belongs to.
            Ui.Run(() => ((ToolStripTextBox)Ui.Get(app.m, "toolStripTextBox1")).Text = "Project");
            Assert.Contains("Programmer firmware", app.Job("readsCoreWorkToolStripMenuItem_Click"));
        }
    }

    [Fact]
    public void No_programmer_and_no_chip_are_reported()
    {
        using (var app = new App())
        {
            Environment.SetEnvironmentVariable("PROGRAMMER_SOCKET", null);
            Module1.usb_connect = false;
            // The handler is clicked without Job, which would wait for a TIME line, and
            // usb_send_func must stay 0.
            Ui.Click(app.m, "bErase_Click");
            Assert.Contains("USB programmer not connected", app.Info);
            Assert.Equal(0, Module1.usb_send_func);

            Environment.SetEnvironmentVariable("PROGRAMMER_SOCKET", app.chip + ".none");
            Assert.Contains("No chip in socket", app.Job("eraseToolStripMenuItem_Click"));
        }
    }

    [Fact]
    public void A_second_job_while_one_runs_is_refused()
    {
        using (var app = new App())
        {
            // Closing the link and setting usb_send_func to 17 stands for a running job. The erase
            // click must then show a message box and leave 17 in place.
            App.Usb.usb_Close();
            Module1.usb_connect = true;
            Module1.usb_send_func = 17;
            Form box = null;
            Ui.Dialog<Form>(() => Ui.Click(app.m, "bErase_Click"), f => { box = f; f.Close(); });
            int func = Module1.usb_send_func;
            // The value is reset to 0 before the asserts, since App.Dispose waits for 0, and the
            // link is reopened for later tests.
            Module1.usb_send_func = 0;
            Assert.Equal("MessageBoxForm", box.GetType().Name);
            Assert.Equal(17, func);
            App.Usb.usb_Open();
        }
    }
}
