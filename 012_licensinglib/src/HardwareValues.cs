using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace Lannoro.Client {
	/// <summary>
	/// The hardware probes behind the licensing profiles: each returns stable identifying strings of one hardware part.
	/// On Windows they ask WMI. Elsewhere (Mono on Linux, whose WMI throws NotImplementedException) they read the same
	/// facts from the kernel: /proc, /sys and the network interfaces, only files that every user may read, so that the
	/// values do not depend on the account that asks.
	/// </summary>
	static class HardwareValues
	{
		static readonly bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		public static string getCpuId()
		{
			if (windows)
				return wmi("Win32_Processor", null, "ProcessorId").FirstOrDefault();

			// identity of the first processor; its clock, BogoMIPS and microcode lines vary and stay out
			string[] keys = { "vendor_id", "cpu family", "model", "model name", "stepping",
				"CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
			var id = new List<string>();
			foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
			{
				if (line.Trim().Length == 0 && id.Count > 0)
					break;
				string[] pair = line.Split(new[] { ':' }, 2);
				if (pair.Length == 2 && keys.Contains(pair[0].Trim()))
					id.Add(pair[0].Trim() + "=" + pair[1].Trim());
			}
			return String.Join(";", id);
		}

		public static string getMemory()
		{
			if (windows)
				return wmi("Win32_PhysicalMemory", null, "Capacity").Sum(c => long.Parse(c ?? "0")).ToString();

			// MemTotal lacks the kernel's own share, which moves a little between kernels: rounded up to 256 MiB
			string line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
			long kb = long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
			return ((kb + 262143) / 262144 * 256) + " MiB";
		}

		public static string[] getMacAddress()
		{
			if (windows)
				return wmi("Win32_NetworkAdapter", "PhysicalAdapter = TRUE", "MACAddress");

			// interfaces of real devices (sysfs links them to one); bridges, tunnels and virtual pairs come and go
			return NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => Directory.Exists("/sys/class/net/" + n.Name + "/device"))
				.Select(n => n.GetPhysicalAddress().ToString())
				.ToArray();
		}

		public static string getSystemDrive()
		{
			if (windows)
				return wmi("Win32_LogicalDisk", "DeviceID = '" + Environment.GetEnvironmentVariable("SystemDrive") + "'", "VolumeSerialNumber").FirstOrDefault();

			// the file system mounted at "/": its UUID where udev recorded it, else its device and type
			string[] root = null;
			foreach (string line in File.ReadAllLines("/proc/self/mountinfo"))
			{
				string[] fields = line.Split(' ');
				if (fields[4] == "/")
					root = fields;
			}
			string udev = "/run/udev/data/b" + root[2];
			if (File.Exists(udev))
				foreach (string line in File.ReadAllLines(udev))
					if (line.StartsWith("E:ID_FS_UUID="))
						return line.Substring("E:ID_FS_UUID=".Length);
			int dash = Array.IndexOf(root, "-", 6);
			return root[dash + 2] + " " + root[dash + 1];
		}

		/// <summary>
		/// Ids of the devices of one Windows device setup class.
		/// </summary>
		/// <param name="deviceClassGuid">the device setup class (display, cd-rom, SCSI adapter, IDE controller)</param>
		/// <param name="pciClass">PCI base class of the same devices (03 display, 01 mass storage); null for devices off the PCI bus (cd-rom)</param>
		/// <param name="pciSubClasses">PCI sub classes taken (00 SCSI, 01 IDE, 04 RAID); empty takes them all</param>
		public static string[] getHardwareId(string deviceClassGuid, string pciClass, string[] pciSubClasses)
		{
			if (windows)
				return wmi("Win32_PnPEntity", "ClassGuid = '" + deviceClassGuid + "'", "PNPDeviceID");

			if (pciClass == null)
				return directories("/sys/class/block", "sr*").Select(d => read(d + "/device/vendor") + " " + read(d + "/device/model")).ToArray();
			var ids = new List<string>();
			foreach (string d in directories("/sys/bus/pci/devices", "*"))
			{
				string cls = hex(d, "class"); // BBSSPP: base class, sub class, programming interface
				if (String.Compare(cls.Substring(0, 2), pciClass, true) == 0
				&& (pciSubClasses.Length == 0 || pciSubClasses.Contains(cls.Substring(2, 2))))
				{
					// written as Windows writes the hardware ids of PCI devices
					ids.Add(String.Format("PCI\\VEN_{0}&DEV_{1}&SUBSYS_{2}{3}&REV_{4}",
						hex(d, "vendor"), hex(d, "device"), hex(d, "subsystem_device"), hex(d, "subsystem_vendor"), hex(d, "revision")));
				}
			}
			return ids.ToArray();
		}

		public static string[] getMotherboardIds()
		{
			if (windows)
				return wmi("Win32_BaseBoard", null, "Manufacturer", "Product", "SerialNumber");

			// DMI names the board of a PC (its serial is for root only); a device-tree board names itself
			return new string[] { read("/sys/class/dmi/id/board_vendor"), read("/sys/class/dmi/id/board_name"),
				read("/sys/class/dmi/id/board_version"), read("/proc/device-tree/model"), read("/proc/device-tree/compatible") };
		}

		public static string getUuid()
		{
			if (windows)
				return wmi("Win32_ComputerSystemProduct", null, "UUID").FirstOrDefault();

			// the SMBIOS UUID is for root only; the machine id names this installation to every user
			return read("/etc/machine-id") ?? read("/var/lib/dbus/machine-id");
		}

		static string[] wmi(string wmiClass, string condition, params string[] properties)
		{
			var values = new List<string>();
			string query = "SELECT " + String.Join(", ", properties) + " FROM " + wmiClass + (condition == null ? "" : " WHERE " + condition);
			using (var searcher = new ManagementObjectSearcher(query))
				foreach (ManagementObject o in searcher.Get())
					foreach (string property in properties)
						values.Add(o[property] == null ? null : o[property].ToString().Trim());
			return values.ToArray();
		}

		static string[] directories(string path, string pattern)
		{
			return Directory.Exists(path) ? Directory.GetDirectories(path, pattern) : new string[0];
		}

		/// <returns>the text of a sysfs/procfs file, or null when there is none</returns>
		static string read(string path)
		{
			return File.Exists(path) ? File.ReadAllText(path).Replace('\0', ' ').Trim() : null;
		}

		static string hex(string device, string attribute)
		{
			return read(device + "/" + attribute).Substring(2).ToUpperInvariant(); // sysfs writes 0x...
		}
	}
}
