/*
 * Serves the equipment (device) screens of a simulation: it lists devices, creates them, marks
 * them deleted and saves edited lists of them, all through the injected unit of work. Index first
 * reconciles discovered patient monitors with stored ones and adds a default frame-rate setting,
 * saving when either changes something. Each write action checks the user and refuses to run while
 * the session manager is recording. After a write it tells the session manager either to rebuild
 * its graphs or just to refresh its HTML, depending on what changed.
 */
namespace Dramevan.Web.Controllers
{
	#region using

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Mvc;
	using System.Web.Security;
    using System.ComponentModel.DataAnnotations;
    using DirectoryLib;
    using Elmah;

	using Dramevan.Poco;
	using Dramevan.Repositories.Interfaces;
	using Dramevan.Shared;
	using Dramevan.Web.Helpers;
	using Dramevan.Web.Model;
	using Dramevan.Web.Utilities;
	using Dramevan.Web.ViewModel;
	using Microsoft.Practices.Unity;

	#endregion

	public class DeviceController : Controller
	{
		#region private fields

        private IUnitOfWork _unitOfWork;
		private ISimulationManager _sessionManager;
		private DirectoryLib.IDirectoryService _directoryService;
        /// <summary>
        /// Lock object for the save in CheckPatientMonitors; it belongs to this controller
        /// instance, so it only serialises saves made through this instance.
        /// </summary>
        private object thisLock = new object();
		#endregion

		#region constructors

		/// <summary>
		/// All three dependencies are supplied by the caller; the controller keeps them and never
		/// replaces them.
		/// </summary>
		public DeviceController(IUnitOfWork unitOfWork, ISimulationManager sessionManager, IDirectoryService directoryService)
		{
			_unitOfWork = unitOfWork;
			_sessionManager = sessionManager;
			_directoryService = directoryService;
		}

		#endregion
        
		# region public methods

		/// <summary>
		/// Outside SimViewer mode, only signed-in Administrators or Instructors get past here;
		/// anyone else is logged and sent to the site root.
		/// </summary>
		public ActionResult Index()
		{
            if (!SiteConfiguration.IsSimViewer)
            {
                if (!User.Identity.IsAuthenticated)
                {
                    ElmahController.Log("Redirecting to Home from Device");
                    return Redirect("~/");
                }
                else
                {
                    if (!(System.Web.Security.Roles.IsUserInRole("Administrator") || System.Web.Security.Roles.IsUserInRole("Instructor")))
                    {
                        ElmahController.Log("Redirecting to Home from Device");
                        return Redirect("~/");
                    }
                }
            }

			// Soft-deleted devices are left out, and properties are loaded with their option
			// values because the partial view and the two checks below read them.
			var dbDevices = _unitOfWork.Device.Get(x => x.Deleted == false, includeProperties: "DeviceProperties.DevicePropertyOptionValues").ToList();
            // Both helpers can add or change properties on these tracked entities and save them
            // before the view is rendered.
            this.CheckPatientMonitors(dbDevices);

            this.AddDefaultFpsSetting(dbDevices);

			return this.PartialView(dbDevices);
		}
        
		[HttpPost]
		public ActionResult Create(SelectedDeviceModel selectedDeviceModel)
		{
			if (!this.IsAuthorizedUser())
			{
				return this.Json("");
			}
			// Devices cannot be changed during a recording; the caller gets an empty JSON result
			// instead of an error.
			if (_sessionManager.IsRecording)
			{
				return this.Json("");
			}

			var deviceCreateHandler = new Helpers.DeviceCreator.DeviceCreationHandler(_unitOfWork, selectedDeviceModel, _directoryService);
			if (!deviceCreateHandler.CreateDevice())
			{
				return this.Json(new { success = false, message = AppResources.Device_CannotAddEquipmentErrorMeassage });
			}

			// A new device changes the set of sources, so the graphs are rebuilt before
			// redirecting to the configuration page.
			_sessionManager.LoadGraphs(true);

			return this.RedirectToAction("Index", "Configuration");
		}

		[HttpPost]
		public JsonResult Delete(int? id)
		{
			if (!this.IsAuthorizedUser())
			{
				return this.Json(AppResources.Device_DeviceCannotBeRemovedMessage);
			}
			if (!id.HasValue)
			{
				return this.Json(AppResources.Device_DeviceCannotBeRemovedMessage);
			}

			if (_sessionManager.IsRecording)
			{
				return this.Json(AppResources.Device_CannotDeleteWhileRecordingMessage);
			}

			var dbDevice =
				_unitOfWork.Device.Get(x => x.Id == id, includeProperties: "DeviceProperties.DevicePropertyOptionValues").SingleOrDefault();
			// Deletion is soft: the row stays and only the Deleted flag is set, which is why Index
			// filters on it.
			dbDevice.Deleted = true;

			_unitOfWork.Save();
			_sessionManager.LoadGraphs(true);

			return this.Json("");
		}

		[HttpPost]
		public JsonResult Update([Bind(Prefix = "Device")] List<Device> devices)
		{
			if (!this.IsAuthorizedUser())
			{
				return this.Json(new { success = false, message = "" });
			}
			if (_sessionManager.IsRecording)
			{
				return this.Json("");
			}

			// Only devices that are active and not deleted are checked for duplicates, so an
			// inactive copy of a device can still be saved.
			if (this.ContainsDuplicates(devices.Where(d => !d.Deleted && d.Active).ToList()))
			{
				return this.Json(new { success = false, message = AppResources.DeviceController_DevicesIdenticalMessage });
			}

			// Camera limit: 1 in SimViewer mode, 3 for the Mobile SimViewer. Any device whose type
			// is not mic, pm, unifiedpm or audiocapture counts as a camera. With a limit of 3 and
			// four active rtsp devices, the count is 4 > 3 and the request is rejected.
			var allowedNumberOfCameras = 1;
			if (SiteConfiguration.IsSimViewer)
			{
				if (SiteConfiguration.SimViewerType == SimViewerType.Mobile)
				{
					allowedNumberOfCameras = 3;
				}

				if (devices.Where(device => device.Active && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value != "mic" && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value != "pm" && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value != "unifiedpm" && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value != "audiocapture").Count() > allowedNumberOfCameras)
				{
					devices = _unitOfWork.Device.GetAllNoTracking(includeProperties: "DeviceProperties.DevicePropertyOptionValues");
					_sessionManager.UpdateHtml();
					var message = string.Format(AppResources.Device_CannotActivateMoreThanANumberOfCameras, allowedNumberOfCameras);

					// The resource text is built for one camera, so a plural "s" is appended when
					// the limit is above one.
					if (allowedNumberOfCameras > 1)
					{
						message += "s";
					}

					return this.Json(new { success = false, message = message });
				}
			}
			else if (devices.Where(device => device.Active && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value != "mic").Count() > 4)
			{
				return this.Json(new { success = false, message = "Cannot activate more than 4 cameras" });
			}

			if (devices.Where(device => device.Active && device.DeviceProperties.FirstOrDefault(x => x.Tag == "type").Value == "mic").Count() > 1)
			{
				return this.Json(new { success = false, message = "Cannot activate more than 1 sound source" });
			}

			// The stored state is read without tracking so it can be compared with the posted
			// devices before they are written.
			var oldDevices = this._unitOfWork.Device.GetAllNoTracking(includeProperties: "DeviceProperties.DevicePropertyOptionValues");
			var removedOrChangedActiveDevices = this.CheckIfAnActiveDevicePropertyHaveChanged(devices, oldDevices);
			var changedActiveProperty = this.CheckIfDevicesChancedActiveProperty(devices, oldDevices);

			devices.ForEach(input =>
			{
				this._unitOfWork.Device.Update(input);
				input.DeviceProperties.ToList().ForEach(field =>
				{
                    // A missing IP is stored as the loopback address rather than null.
                    if (field.Tag == "ip" && field.Value == null)
                    {
                        field.Value = "127.0.0.1";
                    }

					_unitOfWork.DeviceProperty.Update(field);
				});
			});

			_unitOfWork.Save();

			// A change in which devices are active, or in any property of an active device, needs
			// a full graph rebuild; anything else only needs the HTML refreshed.
			if (removedOrChangedActiveDevices || changedActiveProperty)
			{
				_sessionManager.LoadGraphs(true);
			}
			else
			{
				_sessionManager.UpdateHtml();
			}

			return this.Json(new { success = true, message = "" });
		}

		/// <summary>
		/// In SimViewer mode every request is allowed; otherwise the same role rule as Index
		/// applies.
		/// </summary>
		private bool IsAuthorizedUser()
		{
			return SiteConfiguration.IsSimViewer || (User.Identity.IsAuthenticated && (System.Web.Security.Roles.IsUserInRole("Administrator") || System.Web.Security.Roles.IsUserInRole("Instructor")));
		}

		/// <summary>
		/// Builds an identity string for each device from its type-specific key and value, and
		/// reports true at the first repeat. Two webcams with the same usb_device_id give the same
		/// string and count as duplicates.
		/// </summary>
		private bool ContainsDuplicates(List<Device> devices)
		{
			var deviceList = new List<string>();

			foreach (var device in devices)
			{
				var value = device.DeviceProperties.FirstOrDefault(x => x.Tag == "type");
				string key, keyValue;
				this.GetKeyValueFromDeviceProperty(device, value, out key, out keyValue);

				string deviceType = string.Format("{0}[¤]{1}", key, keyValue);

				if (deviceList.Contains(deviceType))
				{
					return true;
				}

				deviceList.Add(deviceType);
			}

			return false;
		}

		/// <summary>
		/// Picks which property identifies a device of the given type: USB id for webcam and mic,
		/// IP for rtsp, pm and unifiedpm, capture device for audiocapture, channel for hikvision.
		/// For any other type the key stays empty and the value null, so two such devices produce
		/// the same identity. The return value is always true.
		/// </summary>
		private bool GetKeyValueFromDeviceProperty(Device device, DeviceProperty property, out string key, out string value)
		{
			string _key = "";
			object _value = null;

			switch (property.Value.ToLowerInvariant())
			{
				case "webcam":
				case "mic":
					_key = "usb_device_id";
					_value = device.DeviceProperties.FirstOrDefault(x => x.Tag == _key).Value;
					break;
				case "rtsp":
                case "pm":
                case "unifiedpm":
					_key = "ip";
					_value = device.DeviceProperties.FirstOrDefault(x => x.Tag == _key).Value;
					break;
				case "audiocapture":
					_key = "audio_capture_device";
					_value = device.DeviceProperties.FirstOrDefault(x => x.Tag == _key).Value;
					break;
				case "hikvision":
					_key = "channel_plus_one";
					_value = device.DeviceProperties.FirstOrDefault(x => x.Tag == _key).Value;
					break;
			}

			key = _key;
			value = (string)_value;
			return true;
		}

		/// <summary>
		/// Except on the two Id-to-Active maps counts pairs in the posted list that differ from
		/// storage. For example, posted {5: true} against stored {5: false} gives 1, so the result
		/// is true. An Id missing from storage also counts.
		/// </summary>
		private bool CheckIfDevicesChancedActiveProperty(List<Device> devices, List<Device> oldDevices)
		{
            Dictionary<int, bool> oldDevicesExpanded = oldDevices.ToDictionary(x => x.Id, y => y.Active);
            var difference = devices.ToDictionary(x => x.Id, y => y.Active).Except(oldDevicesExpanded).Count();
            return difference > 0;
		}

		/// <summary>
		/// Compares tag-to-value maps of devices that are active in both lists. A posted device
		/// that is active but has no active stored counterpart yields a default entry with a null
		/// value and is skipped here; CheckIfDevicesChancedActiveProperty covers that case. The
		/// loop stops at the first device with a new or changed tag value.
		/// </summary>
		private bool CheckIfAnActiveDevicePropertyHaveChanged(List<Device> devices, List<Device> oldDevices)
		{
			Dictionary<int, Dictionary<string, string>> oldDevicesExpanded = oldDevices.Where(x => x.Active).ToDictionary(x => x.Id, y => y.DeviceProperties.ToDictionary(a => a.Tag, b => b.Value));
			Dictionary<int, Dictionary<string, string>> newDevicesExpanded = devices.Where(x => x.Active).ToDictionary(x => x.Id, y => y.DeviceProperties.ToDictionary(a => a.Tag, b => b.Value));
			var haveChanged = false;

			foreach (var intDeviceProperty in newDevicesExpanded)
			{
				var value = oldDevicesExpanded.Where(x => x.Key == intDeviceProperty.Key).FirstOrDefault().Value;

				if (value != null)
				{
					haveChanged = intDeviceProperty.Value.Except(value).Count() > 0;
				}

				if (haveChanged)
				{
					break;
				}
			}

			return haveChanged;
		}

		private void CheckPatientMonitors(List<Device> dbDevices)
		{
			var patientMonitorsList = new List<Dramevan.Web.JsonModel.BonjourDeviceModel>();

			if (BackgroundServiceManager.DiscoveryService != null)
			{

				foreach (var bonjourDevice in BackgroundServiceManager.DiscoveryService.PatientMonitors)
				{
					// Only monitors with at least one address are used, and only their first
					// address.
					if (bonjourDevice.Addresses != null && bonjourDevice.Addresses.Count > 0)
					{
						var ipAddress = bonjourDevice.Addresses[0].IPAddress.ToString();;
						patientMonitorsList.Add(new JsonModel.BonjourDeviceModel { ModelName = bonjourDevice.HostNameWithoutDomain, IpAddress = ipAddress, Port = bonjourDevice.Port.ToString() });
					}
				}
			}

			var deviceProperties = new List<DeviceProperty>();
			var didUpdateDeviceProperties = false;

			foreach (var pm in patientMonitorsList)
			{
				foreach (var dbDevice in dbDevices)
				{
					var modelName = dbDevice.DeviceProperties.FirstOrDefault(x => x.Tag == "model_name");
					var ip = dbDevice.DeviceProperties.FirstOrDefault(x => x.Tag == "ip");
					var type = dbDevice.DeviceProperties.FirstOrDefault(x => x.Tag == "type");

					if (type != null && type.Value == "unifiedpm" && modelName != null && pm.ModelName == modelName.Value)
					{
						if (ip != null && pm.IpAddress != ip.Value)
						{
							ip.Value = pm.IpAddress;
							deviceProperties.Add(ip);
						}
					}
					else if (type != null && type.Value == "unifiedpm" && ip != null && pm.IpAddress == ip.Value && modelName == null)
					{
						dbDevice.DeviceProperties.Add(new DeviceProperty { Tag = "model_name", Value = pm.ModelName, Visible = false, ReadOnly = false });
						didUpdateDeviceProperties = true;
					}
				}
			}

			if (deviceProperties.Count > 0)
			{
				lock (thisLock)
				{
					foreach (var deviceProperty in deviceProperties)
					{
						_unitOfWork.DeviceProperty.Update(deviceProperty);
					}

					_unitOfWork.Save();
					// Cleared so that the second Save below is skipped once this Save has run.
					didUpdateDeviceProperties = false;
				}
			}

			if (didUpdateDeviceProperties)
			{
				_unitOfWork.Save();
			}
		}

		/// <summary>
		/// Each unifiedpm device without an fps property gets one set to 10, with choices of 1, 5,
		/// 10, 15 and 20 fps; the changes are saved once, and only if a device was changed.
		/// </summary>
		private void AddDefaultFpsSetting(List <Device> dbDevices)
		{
			bool didUpdate = false;

			foreach (var dbDevice in dbDevices)
			{
				var type = dbDevice.DeviceProperties.FirstOrDefault(x => x.Tag == "type");
				
				if (type != null && type.Value == "unifiedpm")
				{
					var fps = dbDevice.DeviceProperties.FirstOrDefault(x => x.Tag == "fps");

					if (fps == null)
					{
						dbDevice.DeviceProperties.Add(new DeviceProperty
														  {
															  Tag = "fps",
															  Value = "10",
															  Visible = true,
															  ReadOnly = false,
															  DevicePropertyOptionValues = new List<DevicePropertyOptionValue>()
																  {
																	  new DevicePropertyOptionValue()
																		  {
																			  Name = "1 fps",
																			  OptionValue = "1"
																		  },
																	  new DevicePropertyOptionValue()
																		  {
																			  Name = "5 fps",
																			  OptionValue = "5"
																		  },
																	  new DevicePropertyOptionValue()
																		  {
																			  Name = "10 fps",
																			  OptionValue = "10"
																		  },
																	  new DevicePropertyOptionValue()
																		  {
																			  Name = "15 fps",
																			  OptionValue = "15"
																		  },
																	  new DevicePropertyOptionValue()
																		  {
																			  Name = "20 fps",
																			  OptionValue = "20"
																		  }
																  }
														  });

						didUpdate = true;
					}
				}
			}

			if (didUpdate)
			{
				_unitOfWork.Save();
			}
		}

		#endregion
	}
}
