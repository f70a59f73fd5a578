using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace EVTADOR
{
	/// <summary>
	/// The program's globals, shared by the forms and the USB worker thread.
	/// </summary>
	public static partial class Module1
	{
		/// <summary>
		/// One row of the device table.
		/// </summary>
		public class Device
		{
			public string manuf, name, type, adapter;
			public uint size, id;       // bytes, 3-byte JEDEC id
			public int config_len;      // status register bytes
			public int spi_modes;       // 1 Single, 2 Dual, 4 Quad
			public Device(string m, string n, uint s, uint i, int c, int modes)
			{
				manuf = m; name = n; type = "SPI NOR Flash"; adapter = "SOP8/DIP8"; size = s; id = i; config_len = c; spi_modes = modes;
			}
		}

		public static Device[] devices = new Device[]
		{
			new Device("Winbond", "W25Q80", 0x100000, 0xEF4014, 2, 7),
			new Device("Winbond", "W25Q16", 0x200000, 0xEF4015, 2, 7),
			new Device("Winbond", "W25Q32", 0x400000, 0xEF4016, 3, 7),
			new Device("Winbond", "W25Q64", 0x800000, 0xEF4017, 3, 7),
			new Device("GigaDevice", "GD25Q16", 0x200000, 0xC84015, 2, 7),
			new Device("GigaDevice", "GD25Q32", 0x400000, 0xC84016, 3, 7),
			new Device("Macronix", "MX25L1606E", 0x200000, 0xC22015, 1, 3),
			new Device("Macronix", "MX25L3206E", 0x400000, 0xC22016, 1, 3),
		};
		public static Device device = devices[0];

		public static byte[] buff = new byte[0];        // data buffer
		public static byte[] config_byte = new byte[0];
		public static int spi_speed = 2;                // index into the spi_speed dialog's list
		public static int spi_mode;                     // 0 Single, 1 Dual, 2 Quad

		// auto program steps (option dialog)
		public static bool auto_erase = true, auto_blank = true, auto_program = true, auto_verify = true, auto_config, auto_security;
		// NAND flash options
		public static bool nand_skip_bad = true, nand_spare;
		// UID encryption settings
		public static bool uid_enable, uid_lock;
		public static int uid_mode;                     // 0 COPY, 1 MD5, 2 SHA1, 3 SHA256, 4 XORS
		public static int uid_len = 16;
		public static uint uid_addr;
		public static string uid_key = "";

		public static byte[] uid = new byte[0];         // read by job 22
		public static byte[] pins = new byte[0];        // read by job 21
		public static volatile int usb_send_ok;
		public static volatile bool usb_connect;

		public static volatile int usb_send_func;       // job code, 0 idle
		public static volatile uint usb_progress_value;
		public static uint TimerMsCount;
		public static int main_load_flag;
		public static int webUpdataSta;
		public static int projectFlag;
		public static string updata_url = Environment.GetEnvironmentVariable("EVTADOR_UPDATA_URL") ?? "http://www.programmer-vendor.example/updata.txt";

		private static uint time_start;
		public static ConcurrentQueue<KeyValuePair<int, string>> msg_queue = new ConcurrentQueue<KeyValuePair<int, string>>();

		/// <summary>
		/// Posts a line for the info window: 0 ok green, 1 ng red, 2 yellow-green, 3 blue.
		/// </summary>
		public static void msg_add(int colour, string str)
		{
			msg_queue.Enqueue(new KeyValuePair<int, string>(colour, str));
		}

		/// <summary>
		/// VB Mid: 1-based start, clipped to the string.
		/// </summary>
		public static string mid(string str, int start1, int len)
		{
			if (start1 < 1 || start1 > str.Length)
				return "";
			return str.Substring(start1 - 1, Math.Min(len, str.Length - start1 + 1));
		}

		private static string device_ini()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.ini");
		}

		public static void SaveDeviceFile()
		{
			File.WriteAllText(device_ini(), device.name);
		}

		public static void LoadDeviceFile()
		{
			device = devices[0];
			if (!File.Exists(device_ini()))
				return;
			string name = File.ReadAllText(device_ini()).Trim();
			foreach (Device d in devices)
			{
				if (d.name == name)
					device = d;
			}
		}

		/// <summary>
		/// The current device's default config bytes.
		/// </summary>
		public static void Set_Config_Load()
		{
			config_byte = new byte[device.config_len];
		}

		public static void Get_time_start()
		{
			time_start = TimerMsCount;
		}

		public static string Get_time_end()
		{
			return ((TimerMsCount - time_start) / 1000.0).ToString("0.00") + " S";
		}

		public static int check_app_work_download()
		{
			if (usb_send_func == 0)
				return 0;
			MessageBox.Show("Programmer busy", "EVTADOR");
			return 1;
		}

		public static void spk(int n)
		{
			// Mono plays a system sound on a pool thread that spins for good where no sound card
			// answers, and it then also holds up the program's unload; the console bell is enough.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				Console.Beep();
				return;
			}
			System.Media.SystemSound[] sounds = { System.Media.SystemSounds.Asterisk, System.Media.SystemSounds.Beep,
				System.Media.SystemSounds.Exclamation, System.Media.SystemSounds.Hand, System.Media.SystemSounds.Question };
			sounds[(n - 1) % sounds.Length].Play();
		}

		/// <summary>
		/// The bytes written at uid_addr when UID encryption is on: the first uid_len bytes of the
		/// UID, copied, hashed with the key after them, or XORed with the key.
		/// </summary>
		public static byte[] uid_encrypt(byte[] uid)
		{
			return uid_encrypt(uid, uid_mode, uid_len, uid_key);
		}

		public static byte[] uid_encrypt(byte[] uid, int uid_mode, int uid_len, string uid_key)
		{
			byte[] key = Encoding.ASCII.GetBytes(uid_key);
			byte[] data = new byte[uid_len];
			Array.Copy(uid, data, Math.Min(uid.Length, uid_len));
			byte[] msg = new byte[uid_len + key.Length];
			data.CopyTo(msg, 0);
			key.CopyTo(msg, uid_len);
			if (uid_mode == 1)
				return MD5.Create().ComputeHash(msg);
			if (uid_mode == 2)
				return SHA1.Create().ComputeHash(msg);
			if (uid_mode == 3)
				return SHA256.Create().ComputeHash(msg);
			if (uid_mode == 4 && key.Length > 0)
			{
				for (int i = 0; i < data.Length; i++)
					data[i] ^= key[i % key.Length];
			}
			return data;
		}
	}
}
