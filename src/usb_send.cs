/*
 * Runs programmer jobs on one background thread that polls Module1.usb_send_func. run_wait sets
 * the code and spins until the worker resets it to 0. For each job, work clears the result and
 * progress, dispatches through run, stores the result, and clears the code after the message queue
 * drains or about 200 ms pass. The chip jobs share Module1.buff and config_byte with the forms.
 */
using System;
using System.Text;
using System.Threading;

namespace EVTADOR
{
	/// <summary>
	/// Runs the programmer jobs on one background thread. A form sets Module1.usb_send_func to a
	/// job code; the worker runs it, posts its lines with Module1.msg_add and sets usb_send_func
	/// back to 0.
	/// </summary>
	public class usb_send
	{
		/// <summary>
		/// Written by the worker and read by detect_device after run_wait. It keeps the id from the
		/// most recent job that reached the id read.
		/// </summary>
		public static volatile uint chip_id;    // the id the last chip job read
		private Thread worker;
		private volatile bool working;

		public usb_send()
		{
			usb_Open();
		}

		public bool usb_Open()
		{
			Module1.usb_connect = Module1.usb2_Open();
			// A second call while the worker is alive only reopens USB, so one worker polls the
			// job code.
			if (worker == null || !worker.IsAlive)
			{
				working = true;
				worker = new Thread(work);
				worker.IsBackground = true;
				worker.Start();
			}
			return Module1.usb_connect;
		}

		public void usb_Close()
		{
			// Clearing working lets the loop end after its current job, and Join waits for that
			// before the device is closed.
			working = false;
			if (worker != null)
				worker.Join();
			Module1.usb2_Close();
			Module1.usb_connect = false;
		}

		/// <summary>
		/// Runs a job and waits for its end, as main's Read pins does: "" when it ran, else why not.
		/// </summary>
		public static string run_wait(int func)
		{
			if (!Module1.usb_connect)
				return "USB programmer not connected";
			if (Module1.check_app_work_download() != 0)
				return "Programmer busy";
			Module1.usb_send_func = func;
			Thread.Sleep(100);
			while (Module1.usb_send_func != 0)
			{
			}
			// An empty string only means the job ran; callers check usb_send_ok to see whether it
			// succeeded.
			return "";
		}

		public static uint check_sum(byte[] data, int len)
		{
			uint sum = 0;
			// A plain 32-bit sum of the first len bytes that wraps on overflow: bytes 01 FF 02
			// give 0x102.
			for (int i = 0; i < len; i++)
				sum += data[i];
			return sum;
		}

		public static string hex(byte[] data, int offset, int len)
		{
			return BitConverter.ToString(data, offset, len).Replace("-", " ");
		}

		public static readonly string[] spi_mode_names = { "Single", "Dual", "Quad" };

		/// <summary>
		/// An empty socket reads as FF FF FF (or 00 00 00).
		/// </summary>
		public static bool no_chip(uint id)
		{
			return id == 0xFFFFFF || id == 0;
		}

		/// <summary>
		/// "EF 40 14 Winbond W25Q80", or the id and "unknown".
		/// </summary>
		public static string id_text(uint id)
		{
			Module1.Device found = Array.Find(Module1.devices, d => d.id == id);
			// Splits the 24-bit id high byte first, so 0xC84016 gives "C8 40 16 GigaDevice
			// GD25Q32".
			return (id >> 16).ToString("X2") + " " + (id >> 8 & 0xFF).ToString("X2") + " " + (id & 0xFF).ToString("X2")
				+ " " + (found == null ? "unknown" : found.manuf + " " + found.name);
		}

		private void work()
		{
			while (working)
			{
				int func = Module1.usb_send_func;
				if (func == 0)
				{
					Thread.Sleep(10);
					continue;
				}
				// Both are cleared before run, so a job that throws leaves usb_send_ok at 0 and
				// the caller sees a failure.
				Module1.usb_send_ok = 0;
				Module1.usb_progress_value = 0;
				try
				{
					Module1.usb_send_ok = run(func) ? 1 : 0;
				}
				catch (Exception ex)
				{
					Module1.msg_add(1, "Error: " + ex.Message);
				}
				// Keep the job code up until the form has taken the job's lines, so that it sees the
				// job end even when the job was quicker than its timer.
				for (int i = 0; i < 20 && !Module1.msg_queue.IsEmpty; i++)
					Thread.Sleep(10);
				// Setting 0 last releases run_wait and makes check_app_work_download report the
				// programmer idle.
				Module1.usb_send_func = 0;
			}
		}

		private bool run(int func)
		{
			Module1.Device dev = Module1.device;
			// Jobs 4, 10, 11 and 21 return before the SPI setup and the id read, so they work with
			// no chip in the socket.
			if (func == 4)
			{
				Module1.msg_add(3, Module1.usb2_Read_app_option());
				return true;
			}
			if (func == 10)
			{
				// The header is ASCII "name,size,0xSUM" plus a newline; for the W25Q80 the size
				// part is 1048576. Device-size bytes of the buffer follow it, and job 11 splits
				// the text before the first newline on commas.
				byte[] head = Encoding.ASCII.GetBytes(dev.name + "," + dev.size + ",0x" + check_sum(Module1.buff, (int)dev.size).ToString("X8") + "\n");
				byte[] data = new byte[head.Length + dev.size];
				head.CopyTo(data, 0);
				Array.Copy(Module1.buff, 0, data, head.Length, dev.size);
				Module1.usb2_Write_offline(data);
				Module1.msg_add(0, "Offline data downloaded: " + Encoding.ASCII.GetString(head).Trim());
				return true;
			}
			if (func == 11)
			{
				byte[] data = Module1.usb2_Read_offline();
				if (data == null)
				{
					Module1.msg_add(1, "No offline data in the programmer");
					return false;
				}
				string[] head = Encoding.ASCII.GetString(data, 0, Array.IndexOf(data, (byte)'\n')).Split(',');
				Module1.msg_add(0, "Offline data: device " + head[0] + ", size " + head[1] + ", checksum " + head[2]);
				return true;
			}

			if (func == 21)
			{
				Module1.pins = Module1.usb2_Read_pins();	// main shows them in pins_read; an empty socket reads all low
				return true;
			}

			// Each job below needs a chip. The speed index and mode are sent first, then the id is
			// read and kept in chip_id even when the socket is empty.
			Module1.usb2_Set_spi(Module1.spi_speed, Module1.spi_mode);
			uint id = Module1.usb2_Read_id();
			chip_id = id;
			if (no_chip(id))
			{
				Module1.msg_add(1, "No chip in socket");
				return false;
			}
			if (func == 12)
			{
				// The && chain stops at the first step that returns false, so a failed blank check
				// skips program, verify and the later steps. An unchecked step counts as passed.
				return (!Module1.auto_erase || erase()) && (!Module1.auto_blank || blank_check())
					&& (!Module1.auto_program || program()) && (!Module1.auto_verify || verify())
					&& (!Module1.auto_config || write_config()) && (!Module1.auto_security || write_security());
			}
			switch (func)
			{
				case 6: return write_security();
				case 7:
					Module1.usb2_Read_security(Module1.buff, security_len());
					Module1.msg_add(0, "Read security registers OK: " + hex(Module1.buff, 0, 16) + " ...");
					return true;
				case 13: return erase();
				case 14: return blank_check();
				case 15: return program();
				case 16: return verify();
				case 17:
					read(Module1.buff);
					Module1.msg_add(0, "Read chip OK");
					return true;
				case 18: return write_config();
				case 19:
					Module1.usb2_Read_config(Module1.config_byte);
					Module1.msg_add(0, "Config: " + hex(Module1.config_byte, 0, Module1.config_byte.Length));
					return true;
				case 20:
					Module1.msg_add(0, "ID: " + id_text(id));
					return true;
				case 22:
					Module1.uid = Module1.usb2_Read_uid();
					Module1.msg_add(0, "UID: " + hex(Module1.uid, 0, Module1.uid.Length));
					return true;
			}
			return false;
		}

		private static int security_len()
		{
			// Caps the security transfer at 768 bytes; a shorter buffer limits it to the buffer
			// length, so an empty buffer moves nothing.
			return Math.Min(768, Module1.buff.Length);
		}

		private bool erase()
		{
			Module1.usb2_Erase();
			Module1.msg_add(0, "Erase OK");
			return true;
		}

		private bool write_security()
		{
			Module1.usb2_Write_security(Module1.buff, security_len());
			Module1.msg_add(0, "Write security registers OK");
			return true;
		}

		private bool write_config()
		{
			Module1.usb2_Write_config(Module1.config_byte);
			Module1.msg_add(0, "Write config OK: " + hex(Module1.config_byte, 0, Module1.config_byte.Length));
			return true;
		}

		/// <summary>
		/// Reads the chip (device size) in 4 KiB blocks, moving the progress value.
		/// </summary>
		private void read(byte[] data)
		{
			uint size = Module1.device.size;
			for (uint a = 0; a < size; a += 0x1000)
			{
				Module1.usb2_Read(a, data, (int)a, (int)Math.Min(0x1000, size - a));
				// Progress counts the block just done. On a 1 MiB chip the first block gives
				// 4096*100/1048576 = 0 and the last gives 100. The ulong cast keeps a*100 from
				// wrapping on large sizes.
				Module1.usb_progress_value = (uint)((ulong)(a + 0x1000) * 100 / size);
			}
		}

		private bool blank_check()
		{
			byte[] data = new byte[Module1.device.size];
			read(data);
			int i = Array.FindIndex(data, b => b != 0xFF);
			if (i >= 0)
			{
				Module1.msg_add(1, "Blank check NG at 0x" + i.ToString("X8"));
				return false;
			}
			Module1.msg_add(0, "Blank check OK");
			return true;
		}

		private bool program()
		{
			uint size = Module1.device.size;
			if (Module1.uid_enable)
			{
				byte[] code = Module1.uid_encrypt(Module1.usb2_Read_uid());
				// The encrypted UID overwrites buffer bytes from uid_addr before programming, cut
				// at the device end: a 16-byte MD5 at 0xFFFF8 on a 1 MiB chip copies only 8 bytes.
				Array.Copy(code, 0, Module1.buff, Module1.uid_addr, Math.Min(code.Length, size - Module1.uid_addr));
				Module1.msg_add(3, "UID data at 0x" + Module1.uid_addr.ToString("X8") + ": " + hex(code, 0, code.Length));
			}
			for (uint a = 0; a < size; a += 0x1000)
			{
				// usb2_Write can only clear bits, so without an erase first the chip ends up
				// holding the old data ANDed with the buffer, and verify reports the mismatch.
				Module1.usb2_Write(a, Module1.buff, (int)a, (int)Math.Min(0x1000, size - a));
				Module1.usb_progress_value = (uint)((ulong)(a + 0x1000) * 100 / size);
			}
			Module1.msg_add(0, "Program OK");
			return true;
		}

		private bool verify()
		{
			byte[] data = new byte[Module1.device.size];
			read(data);
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i] != Module1.buff[i])
				{
					Module1.msg_add(1, "Verify NG at 0x" + i.ToString("X8") + ": chip " + data[i].ToString("X2") + ", buffer " + Module1.buff[i].ToString("X2"));
					return false;
				}
			}
			Module1.msg_add(0, "Verify OK");
			return true;
		}
	}
}
