/*
 * Creates a device from an XML description file that the user picked from the CustomDevices folder
 * under the application's data directory. CreateDevice resolves the chosen file name against that
 * folder and skips any path that ends up outside it. It reads the file with DTD processing
 * prohibited and no resolver, and maps the root's name attribute and each property element onto a
 * Device and its DeviceProperty list. IsInsideDirectory performs the containment test, and
 * GetDevicePropertyOptionValues supplies each property's optional choices.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class CustomDeviceCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        public CustomDeviceCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        public bool CanCreate(ref string status)
        {
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "customdevice";
        }

        public void CreateDevice()
        {
            // A missing file name ends the call with no device stored.
            if (_selectedDeviceModel.Filename == null) return;
            var customDevicesDirectory = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "CustomDevices"));
            var filePath = Path.GetFullPath(Path.Combine(customDevicesDirectory, _selectedDeviceModel.Filename));
            // Path.Combine followed by GetFullPath collapses segments such as "..". For example,
            // "..\x.xml" resolves next to CustomDevices rather than inside it and is skipped here
            // before any file is opened. A rooted name replaces the folder in Combine and is
            // skipped the same way.
            if (!IsInsideDirectory(filePath, customDevicesDirectory)) return;
            var device = new Device();
            device.Active = true;
            using (FileStream stream = System.IO.File.OpenRead(filePath))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                // The root must carry a name attribute and a properties child. Without them, the
                // .Value or .Elements call on a null result throws a NullReferenceException and
                // nothing is inserted.
                XDocument deviceDescriptionXmlDocument = XDocument.Load(reader);
                device.Name = deviceDescriptionXmlDocument.Root.Attribute("name").Value;
                var devices = deviceDescriptionXmlDocument.Root.Element("properties").Elements("property").ToList();
                if (devices != null)
                {
                    // Each property element needs name, readonly, visible and value attributes.
                    // readonly and visible go through Convert.ToBoolean, which accepts true or
                    // false in any casing and throws FormatException for other text.
                    device.DeviceProperties = devices.Select(element => new DeviceProperty()
                    {
                        Tag = element.Attribute("name").Value,
                        ReadOnly = System.Convert.ToBoolean(element.Attribute("readonly").Value),
                        Visible = System.Convert.ToBoolean(element.Attribute("visible").Value),
                        Value = element.Attribute("value").Value,
                        DevicePropertyOptionValues = GetDevicePropertyOptionValues(element)
                    }).ToList();
                    // The hidden type marker customIPCamera is appended after the file's own
                    // properties, so every custom device carries it whatever the XML contains.
                    device.DeviceProperties.Add(new DeviceProperty() { Tag = "type", ReadOnly = true, Visible = false, Value = "customIPCamera" });
                }
            }
            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();
        }

        /// <summary>
        /// Adds a trailing separator before the prefix test so that a sibling folder such as
        /// CustomDevicesOld does not count as inside CustomDevices. The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string path, string directory)
        {
            var root = directory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? directory : directory + Path.DirectorySeparatorChar;
            return path.StartsWith(root, System.StringComparison.OrdinalIgnoreCase);
        }

        private List<DevicePropertyOptionValue> GetDevicePropertyOptionValues(XElement element)
        {
            
            var optionValuesElement = element.Element("optionValues");
            List<DevicePropertyOptionValue> returnValue = new List<DevicePropertyOptionValue>();
            // An absent or childless optionValues element yields an empty list rather than null.
            if (optionValuesElement == null || !optionValuesElement.HasElements) return returnValue;

            // Each value child supplies a name and a value attribute. For example, <value
            // name="High" value="2"/> becomes Name High and OptionValue 2.
            returnValue = element.Element("optionValues").Elements("value").Select(optionValue => new DevicePropertyOptionValue()
                                                                                                           {
                                                                                                               Name = optionValue.Attribute("name").Value,
                                                                                                               OptionValue = optionValue.Attribute("value").Value
                                                                                                           }).ToList();
            return returnValue;
        }
    }
}
