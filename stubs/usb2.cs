// Stand-in for the programmer's USB driver and the chip in its socket. The env var
// PROGRAMMER_SOCKET names the socket file: unset = no programmer on USB, set but no file = an empty
// socket, file = the chip. Chip file: bytes 0-2 JEDEC id, 3-18 UID, 19-21 config (status) bytes,
// 22-789 security registers (3 x 256), 790.. memory (its length is the chip size).
using System;
using System.IO;

namespace EVTADOR
{
	public static partial class Module1
	{
		const int UID_POS = 3, CONFIG_POS = 19, SECURITY_POS = 22, MEMORY_POS = 790;
		static int[] usb2_spi = new int[2];     // speed, mode last set

		static string usb2_socket()
		{
			return Environment.GetEnvironmentVariable("PROGRAMMER_SOCKET");
		}

		static void usb2_io(int pos, byte[] buf, int offset, int len, int write)
		{
			using (FileStream fs = new FileStream(usb2_socket(), FileMode.Open, write != 0 ? FileAccess.ReadWrite : FileAccess.Read))
			{
				byte[] old = new byte[len];
				fs.Seek(pos, SeekOrigin.Begin);
				fs.Read(old, 0, len);
				if (write == 0)
				{
					Array.Copy(old, 0, buf, offset, len);
					return;
				}
				for (int i = 0; i < len; i++)
					old[i] = write == 1 ? (byte)(old[i] & buf[offset + i]) : buf[offset + i];   // 1 program, 2 replace
				fs.Seek(pos, SeekOrigin.Begin);
				fs.Write(old, 0, len);
			}
		}

		public static bool usb2_Open()
		{
			return usb2_socket() != null;
		}

		public static void usb2_Close()
		{
		}

		public static void usb2_Set_spi(int speed, int mode)
		{
			usb2_spi = new int[] { speed, mode };
		}

		/// <summary>
		/// The JEDEC id, 0xFFFFFF when the socket is empty.
		/// </summary>
		public static uint usb2_Read_id()
		{
			if (usb2_socket() == null || !File.Exists(usb2_socket()))
				return 0xFFFFFF;
			byte[] id = new byte[3];
			usb2_io(0, id, 0, 3, 0);
			return (uint)(id[0] << 16 | id[1] << 8 | id[2]);
		}

		static uint usb2_Size()
		{
			return (uint)(new FileInfo(usb2_socket()).Length - MEMORY_POS);
		}

		public static byte[] usb2_Read_uid()
		{
			byte[] b = new byte[16];
			usb2_io(UID_POS, b, 0, 16, 0);
			return b;
		}

		public static void usb2_Erase()
		{
			byte[] ff = new byte[usb2_Size()];
			for (int i = 0; i < ff.Length; i++)
				ff[i] = 0xFF;
			usb2_io(MEMORY_POS, ff, 0, ff.Length, 2);
		}

		public static void usb2_Read(uint addr, byte[] buf, int offset, int len)
		{
			usb2_io(MEMORY_POS + (int)addr, buf, offset, len, 0);
		}

		/// <summary>
		/// Programs flash: bits only go from 1 to 0.
		/// </summary>
		public static void usb2_Write(uint addr, byte[] buf, int offset, int len)
		{
			usb2_io(MEMORY_POS + (int)addr, buf, offset, len, 1);
		}

		public static void usb2_Read_config(byte[] cfg)
		{
			usb2_io(CONFIG_POS, cfg, 0, Math.Min(cfg.Length, 3), 0);
		}

		public static void usb2_Write_config(byte[] cfg)
		{
			usb2_io(CONFIG_POS, cfg, 0, Math.Min(cfg.Length, 3), 2);
		}

		public static void usb2_Read_security(byte[] buf, int len)
		{
			usb2_io(SECURITY_POS, buf, 0, len, 0);
		}

		public static void usb2_Write_security(byte[] buf, int len)
		{
			usb2_io(SECURITY_POS, buf, 0, len, 2);
		}

		/// <summary>
		/// The levels of pins 1-8 (CS, DO, WP, GND, DI, CLK, HOLD, VCC). A chip pulls its pins
		/// high, GND stays low; an empty socket reads all low.
		/// </summary>
		public static byte[] usb2_Read_pins()
		{
			byte[] p = new byte[8];
			for (int i = 0; i < 8; i++)
				p[i] = (byte)(i != 3 && File.Exists(usb2_socket()) ? 1 : 0);
			return p;
		}

		public static string usb2_Read_app_option()
		{
			return "Programmer firmware 1.0, USB VID 0483 PID 1499, socket " + usb2_socket();
		}

		public static void usb2_Write_offline(byte[] data)
		{
			File.WriteAllBytes(usb2_socket() + ".offline", data);
		}

		/// <summary>
		/// The offline store, null when nothing is stored.
		/// </summary>
		public static byte[] usb2_Read_offline()
		{
			string f = usb2_socket() + ".offline";
			return File.Exists(f) ? File.ReadAllBytes(f) : null;
		}
	}
}
