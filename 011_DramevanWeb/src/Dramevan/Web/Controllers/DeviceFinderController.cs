/*
 * Finds devices the user can add and returns each result list as a partial view. The UPnP and
 * Bonjour searches use the asynchronous controller pattern: an Async action raises the
 * outstanding-operation count, a discovery callback later stores the list under the "devices"
 * parameter and lowers the count, and the framework then calls the matching Completed action with
 * that list. Custom devices come from XML files in the data directory, leaving out those already
 * active in the database. Analog cameras are offered for each free channel out of four.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Xml.Linq;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.Discovery;
using Dramevan.Web.JsonModel;
using Dramevan.Web.ViewModel;
using ManagedUPnP;
using System;

namespace Dramevan.Web.Controllers
{
	public class DeviceFinderController : AsyncController
	{
		IUnitOfWork _unitOfWork;

		object thisLock = new object(); // not static !

		public DeviceFinderController(IUnitOfWork unitOfWork)
		{
			_unitOfWork = unitOfWork;
		}


		public void FindUpnpDevicesAsync()
		{
			// Raising the count before the search starts keeps the request open until
			// SearchComplete lowers it, and only then does FindUpnpDevicesCompleted receive the
			// list.
			AsyncManager.OutstandingOperations.Increment();

			var devices = new List<UpnpDeviceModel>();

			// Search both IPv4 and IPv6 networks.
			var networkTypes = (AddressFamilyFlags.IPv4 | AddressFamilyFlags.IPv6);
			var discovery = new Discovery(null, networkTypes, false);

			// Add completed eventhandler
			discovery.SearchComplete += (s, e) =>
			{
				// The key must match the Completed action's parameter name so that the framework
				// binds the list to it.
				AsyncManager.Parameters["devices"] = devices;
				AsyncManager.OutstandingOperations.Decrement();

				discovery.Stop();
				discovery.Dispose();
			};

			// Add discovered devices to list
			discovery.DeviceAdded += (s, e) =>
			{
				// Only devices whose model name contains "axis", in any letter case, are kept. The
				// stored address is the host part of the device description URL.
				if (e.Device.ModelName.ToLowerInvariant().Contains("axis"))
				{
					devices.Add(new UpnpDeviceModel
					{
						ModelName = e.Device.ModelName,
						IpAddress = new Uri(e.Device.DocumentURL).Host

					});
				}
			};

			discovery.Start();
		}

		public void FindBonjourDevicesAsync(string deviceType)
		{
			AsyncManager.OutstandingOperations.Increment();

			var devices = new List<BonjourDeviceModel>();

			// Discovery runs on its own background thread, and its completion callback fills the
			// list and lowers the count.
			var thread = new Thread(() =>
			{
				Thread.CurrentThread.IsBackground = true;

				var discoveryService = new BonjourDiscovery();
				discoveryService.Start();

				discoveryService.SearchCompleted += () =>
				{
					foreach (var device in discoveryService.PatientMonitors)
					{
						// Devices with no known address are skipped, only the first address of
						// each device is used, and the port is kept as text.
						if (device.Addresses != null && device.Addresses.Count > 0)
						{
							var ip = device.Addresses[0].IPAddress.ToString();
							devices.Add(new BonjourDeviceModel
							{
								ModelName = device.HostNameWithoutDomain,
								IpAddress = ip,
								Port = device.Port.ToString()
							});
						}
					}

					AsyncManager.Parameters["devices"] = devices;
					AsyncManager.OutstandingOperations.Decrement();

					discoveryService.Stop();
				};
			});

			thread.Start();
		}

		public ActionResult FindUpnpDevicesCompleted(List<UpnpDeviceModel> devices)
		{
			return PartialView("UpnpDevices", devices);
		}

		public ActionResult FindUpnpDevicesSearching()
		{
			return PartialView("UpnpDevicesSearching");
		}

		public ActionResult FindBonjourDevicesSearching()
		{
			return PartialView("BonjourDevicesSearching");
		}

		public ActionResult FindBonjourDevicesCompleted(List<BonjourDeviceModel> devices)
		{
			return PartialView("BonjourDevices", devices);
		}

		/// <summary>
		/// Returns true when the CustomDevices folder under the data directory holds at least one
		/// .xml file other than testdevice.xml, compared without case. For example, a folder
		/// holding only TestDevice.xml gives false.
		/// </summary>
		internal static bool HasCustomDevices()
		{
			var numCustomDevices = 0;
			var di = new DirectoryInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "CustomDevices"));
			foreach (FileInfo fi in di.GetFiles("*.xml"))
			{
				if (fi.Name.ToLowerInvariant() != "testdevice.xml")
				{
					numCustomDevices++;
				}
			}
			return numCustomDevices > 0;
		}

		/// <summary>
		/// With getCustomDevices true, returns the names of devices that are active and not
		/// deleted. Otherwise it returns those devices' usb_device_id property values, matching the
		/// tag without case and skipping devices that lack the property.
		/// </summary>
		private List<string> getActiveDevices(bool getCustomDevices = false)
		{
			List<string> activeDevices = new List<string>();

			var results = _unitOfWork.Device.Find( device => !device.Deleted && device.Active,
				new[] { "DeviceProperties" });

			foreach (var device in results)
			{
				if (getCustomDevices)
				{
					activeDevices.Add(device.Name);
				}
				else
				{
					var deviceProperty = device.DeviceProperties.FirstOrDefault(dp => dp.Tag.ToLower() == "usb_device_id");
					if (deviceProperty != null)
					{
						activeDevices.Add(deviceProperty.Value);
					}
				}
			}

			return activeDevices;
		}


		/// <summary>
		/// Lists custom device XML files whose root name attribute is not already the name of an
		/// active device, so a device that is already in the database is not offered again.
		/// </summary>
		public ActionResult FindCustomDevices()
		{
			var devices = new List<CustomDeviceModel>();
			var di = new DirectoryInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "CustomDevices"));

			var activeDevices = getActiveDevices(true);


			foreach (FileInfo fi in di.GetFiles("*.xml"))
			{
				var add = false;
				var filename = Path.GetFileName(fi.FullName);
				var deviceName = string.Empty;
				if (filename.ToLowerInvariant() != "testdevice.xml")
				{
					try
					{
						using (var fs = fi.OpenRead())
						{
							// A file that fails to parse, or whose root has no name attribute, is
							// logged and left out because add stays false. The outer catch does
							// the same for a file that cannot be opened.
							try
							{
								var xml = XDocument.Load(fs);
								deviceName = xml.Root.Attribute("name").Value;
								add = true;
							}
							catch (Exception exc)
							{
								LoggerManager.LogException(exc);
							}

						}
					}
					catch (Exception exc)
					{
						LoggerManager.LogException(exc);
					}

					// Only add if device not in database
					if (add && !activeDevices.Contains(deviceName))
					{
						devices.Add(new CustomDeviceModel
						{
							DeviceName = deviceName,
							Filename = filename
						});
					}
				}
			}

			return PartialView("CustomDevices", devices);
		}


		public ActionResult FindUsbDevices()
		{
			// Dummy method

			var devices = new List<UsbDeviceModel>();

			return PartialView("UsbDevices", devices);
		}

		public ActionResult FindAudioCaptureDevices()
		{
			// Dummy method!
			var devices = new List<UsbDeviceModel>();

			return PartialView("UsbDevices", devices);
		}

		/// <summary>
		/// A channel counts as taken when a non-deleted device with a type property of hikvision
		/// (any case) has a channel_plus_one value naming it.
		/// </summary>
		public ActionResult FindAnalogCameras()
		{
			var model = new List<AnalogCameraModel>();

			// By default all channels are available
			var availableChannels = new bool[] { true, true, true, true };

			// First get the hikvision analog video devices
			var result = _unitOfWork.Device.Find(dev =>
				{
					if (dev.DeviceProperties == null)
					{
						return false;
					}
					else
					{
						return dev.DeviceProperties.FirstOrDefault(dp => ((dp.Tag.ToLower() == "type") && (dp.Value.ToLower() == "hikvision"))) != null;
					}
				}
				, new[] { "DeviceProperties" }).ToList();

			// Find all used channels
			result.ForEach(d =>
			{
				// Ignore deleted device values
				if (d.Deleted == true)
				{
					return;
				}

				var deviceProperty = d.DeviceProperties.FirstOrDefault(dp => dp.Tag.ToLower() == "channel_plus_one");
				if (deviceProperty == null)
				{
					return;
				}

				// A value that fails to parse or falls outside 1 to 4 is ignored. For example, "3"
				// marks index 2 as taken, while "0", "5" or "x" change nothing.
				var channelPlusOne = -1;
				var error = int.TryParse(deviceProperty.Value, out channelPlusOne) == false;
				var index = channelPlusOne - 1;
				if ((!error) && (0 <= index && 4 > index))
				{
					availableChannels[index] = false;
				}
			});

			// Taken channels drop out: with channels 1 and 3 taken, the model holds ChannelPlusOne
			// 2 and 4.
			for (var i = 0; i < 4; ++i)
			{
				if (availableChannels[i])
				{
					model.Add(new AnalogCameraModel { ChannelPlusOne = i + 1 });

				}
			}

			return PartialView("AnalogCameraDevices", model);
		}
	}
}
