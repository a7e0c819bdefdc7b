using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using Dramevan.Shared;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Unity;
using System.Web;
using System.Runtime.ExceptionServices;
using Lannoro.Client;
using Dramevan.Web.Model;
using CSharp.Library.Enums;
using CSharp.Library.Log;

namespace Dramevan.Web.Helpers
{

    /// <summary>
    /// Provides static helpful methods to manage licensing.
    /// </summary>
    public static class LicenseHelper
    {
        
        /// <summary>
        /// MacroNumber is a license property of the program installed.
        /// When SiteConfiguration.IsSimViewer, it is a license for a SimViewer.
        /// When not SiteConfiguration.IsSimViewer, it is a license for a SimView Server.
        /// </summary>
        public const int MACRO_NUMBER_SIMVIEWER_VIDEO = 85;

        /// <summary>
        /// MacroNumber is a license property of the program installed.
        /// When SiteConfiguration.IsSimViewer, it is a license for a SimViewer.
        /// When not SiteConfiguration.IsSimViewer, it is a license for a SimView Server.
        /// </summary>
        public const int MACRO_NUMBER_SIMVIEW_SERVER = 86;

        /// <summary>
        /// MacroNumber is a license property of the program installed.
        /// When SiteConfiguration.IsSimViewer, it is a license for a SimViewer.
        /// </summary>
        public const int MACRO_NUMBER_SIMVIEWER_MOBILE = 87;

        private static Licensing licensing = new Licensing("simview");
        
        /// <summary>
        /// Determines if the computer is able to create a license depending on which OS it is running.
        /// </summary>
        public static bool CanLicense
        {
            get
            {
                return (!SiteConfiguration.IsSimViewer ||  
                    Environment.OSVersion.Version.Major > 5); //Win7 = 6.1
            }
        }

        /// <summary>
        /// Gets the activation server.
        /// </summary>
        public static string ActivationServer
        {
            get
            {                
                return SiteConfiguration.ActivationServer;
            }
        }

        /// <summary>
        /// Gets the activation site URL.
        /// </summary>
        public static string ActivationSiteUrl
        {
            get
            {
                return "http://" + ActivationServer + "/activate.aspx";
            }
        }

        /// <summary>
        /// Obtains the hardware id for the local computer.
        /// Returns the Hardware Id for the local computer as a System.Guid, or null if it can't be retrieved. 
        /// </summary>
        /// <returns></returns>
        public static Guid? GetHardwareId()
        {
            // one Licensing serves every request: its error fields are shared, so one request at a time
            lock (licensing)
            try
            {
                Guid? ret = licensing.getHardwareId();
                if (ret == null)
                {
                    Logger.Instance.LogTrace(LogFilter.Log_Licensing, String.Format("LicenseHelper::GetHardwareId guid == null: {0}", licensing.getLastError()));
                }
                return ret;
                
            }
            catch (Exception ex)
            {
                Logger.Instance.LogTrace(LogFilter.Log_Licensing, String.Format("LicenseHelper::GetHardwareId exception: {0}", ex.ToString()));
            }
            return null;
        }

        private class EnigmaNet
        {
            // The EnigmaNet license generation and validation methods

            [DllImport("enigma_20121019.dll")]
            private static extern void fgac(int serialNumber, int hardwareId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder s, int nMaxCount);

            [DllImport("enigma_20121019.dll")]
            private static extern void fgao(int serialNumber, int hardwareId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder s, int nMaxCount);

            [DllImport("enigma_20121019.dll")]
            private static extern void fdk([MarshalAs(UnmanagedType.LPStr)]String key, [MarshalAs(UnmanagedType.LPStr)] String programCode,
                                           ref int serialNumber, ref int macroNumber, ref int machineId, ref int days, ref int year, ref int month);

            public static String GenerateActivationCode(int serialNumber, int hardwareId)
            {


                StringBuilder sbActivationCode = new StringBuilder(1024);
                fgac(serialNumber, hardwareId, sbActivationCode, sbActivationCode.Capacity);
                return sbActivationCode.ToString();

            }

            public static String GenerateActivationOk(int serialNumber, int hardwareId)
            {
                StringBuilder sbActivationOk = new StringBuilder(1024);
                fgao(serialNumber, hardwareId, sbActivationOk, sbActivationOk.Capacity);
                return sbActivationOk.ToString();
            }

            public static bool DecodeKey(String key, String programCode, ref int serialNumber, ref int macroNumber, ref int machineId, ref int days, ref int year, ref int month)
            {
                serialNumber = -1;
                fdk(key, programCode, ref serialNumber, ref macroNumber, ref machineId, ref days, ref year, ref month);
                return serialNumber != -1;
            }

        }

        /// <summary>
        /// Generates the license info based on the license key intered by the user.
        /// </summary>
        /// <param name="licenseKey">The license key submitted by the user</param>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        internal static LicenseInfo GetLicenseInfo(string licenseKey)
        {
            String sActivationCode = null;
            String sActivationOk = null;
            int macroNumber = -1;
            int serialNumber = -1;
            int machineId = -1;
            int days = -1;
            int year = -1;
            int month = -1;

            if (licenseKey == null)
            {
                return null;
            }


            try
            {
                Guid? hardwareId = GetHardwareId();

                StringBuilder programCode = new StringBuilder("sc");

                if (!EnigmaNet.DecodeKey(licenseKey, programCode.ToString(), ref serialNumber, ref macroNumber, ref machineId, ref days, ref year, ref month))
                    // if the decoding is unsuccessful, I set the macro number to -1 to mark it as invalid
                    macroNumber = -1;
                else
                    if (hardwareId != null)
                    {
                        short hwid = Lannoro.Client.Licensing.convertHardwareId2Short((Guid)hardwareId);
                        if (machineId == -1 || machineId == hwid)
                        {
                            sActivationCode = EnigmaNet.GenerateActivationCode(serialNumber, hwid);
                            sActivationOk = EnigmaNet.GenerateActivationOk(serialNumber, hwid);
                        }
                    }

                return new LicenseInfo()
                {
                    HardwareId = hardwareId,
                    MacroNumber = (short)macroNumber,
                    ActivationCode = sActivationCode,
                    ActivationOk = sActivationOk,
                    ProgramCode = programCode.ToString()
                };
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Activates the activation code via the activation server's HTTP API
        /// </summary>
        /// <param name="licenseInfo">The license</param>
        /// <returns></returns>
        internal static string Activate(LicenseInfo licenseInfo)
        {
            WebRequest c = WebRequest.Create(ActivationSiteUrl + "?activation_code=" + licenseInfo.ActivationCode);
            c.Method = "GET";
            c.ContentLength = 0;
            using (
                var response =
                    (HttpWebResponse)c.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                var result = reader.ReadToEnd();
                string[] pattern = { "ProgramCode:\"" };
                if (result.IndexOf(pattern[0]) != -1)
                {
                    string programCode = result.Split(pattern, StringSplitOptions.None)[1].Split('\"')[0];
                    if (licenseInfo.ProgramCode.Trim() != programCode.Trim())
                        return null;
                }

                pattern = new String[] { "ActivationOk:\"" };
                if (result.IndexOf(pattern[0]) == -1)
                    return null;
                else
                    return result.Split(pattern, StringSplitOptions.None)[1].Split('\"')[0].Trim();
            }
        }

        internal static void Validate(LicenseInfo licenseInfo)
        {
            if (licenseInfo == null)
                throw new Exception(AppResources.License_NoLicenseSpecifiedMessage);

            //perform simple validation
            if (licenseInfo.HardwareId == null)
                throw new Exception(AppResources.License_UnableToAddLicenseMessage);

            if (licenseInfo.MacroNumber == -1)
                throw new Exception(AppResources.License_LicenseKeyInvalidMessage);

            if (SiteConfiguration.IsSimViewer && licenseInfo.MacroNumber !=MACRO_NUMBER_SIMVIEWER_VIDEO && licenseInfo.MacroNumber != MACRO_NUMBER_SIMVIEWER_MOBILE)
            {
                throw new Exception(string.Format(AppResources.License_NotAVideoKeyMessage, SiteConfiguration.ProductName));
            }
            if (!SiteConfiguration.IsSimViewer && licenseInfo.MacroNumber != MACRO_NUMBER_SIMVIEW_SERVER)
            {
                throw new Exception(string.Format(AppResources.License_NotAKeyMessage, SiteConfiguration.ProductName));
            }
            if (licenseInfo.ActivationCode == null)
            {
                throw new Exception(AppResources.License_LicenseKeyInvalidMessage);
            }            
        }

        /// <summary>
        /// Gets the macro number of the application.
        /// </summary>
        /// <returns>A macro number associated with the license of this application</returns>
        internal static short GetRunningApplicationMacroNumber()
        {
            short macroNumber = 0;

            if (SiteConfiguration.IsSimViewer)
            {
                if (SiteConfiguration.SimViewerType == SimViewerType.Default)
                {
                    macroNumber = MACRO_NUMBER_SIMVIEWER_VIDEO;
                }
                else
                {
                    macroNumber = MACRO_NUMBER_SIMVIEWER_MOBILE;
                }
            }
            else
            {
                macroNumber = MACRO_NUMBER_SIMVIEW_SERVER;
            }
            return macroNumber;
        }

        /// <summary>
        /// Determines if the exe have an active license in database
        /// </summary>
        public static bool IsLicensed
        {
            get
            {
                try
                {
                    var hardwareId = GetHardwareId();
                    var uow = Bootstrapper.Container.Resolve<Dramevan.Repositories.Interfaces.IUnitOfWork>();

                    var macroNumber = GetRunningApplicationMacroNumber();
                    
                    var dbLicense = uow.License.Get().Where(x => x.MacroNumber == macroNumber).FirstOrDefault();

                    if (!hardwareId.HasValue || dbLicense == null)
                    {
                        return false;
                    }

                    var licenseInfo = GetLicenseInfo(dbLicense.LicenseKey);

                    if (licenseInfo.ActivationCode == null)
                    {
                        return false;
                    }

                    var validateActivationCodeOkString = ValidateActivationOkString(licenseInfo.ActivationOk, dbLicense.ActivationOk);

                    if (licenseInfo.MacroNumber == dbLicense.MacroNumber && validateActivationCodeOkString)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    LoggerManager.LogException(e);
                    return false;
                }
            }
        }

        public static int ExternalLicense
        {
            get { 
                if(HttpRuntime.Cache["ExternalLicense"] != null)
                {
                    return (int)HttpRuntime.Cache["ExternalLicense"];
                }
                return -1;
            }
            set
            {
                HttpRuntime.Cache["ExternalLicense"] = value; 
            }
        }

        public static void ClearExternalLicense()
        {
            HttpRuntime.Cache.Remove("ExternalLicense");
        }

        /// <summary>
        /// Gets or sets a value indicating whether [accepted license agreement].
        /// Is stored in the Dramevan.ServerConfig table in the database.
        /// Setting it always stores the agreement as accepted.
        /// </summary>
        public static bool AcceptedLicenseAgreement
        {
            get 
            {
                var uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
                var serverConfiguration = uow.ServerConfig.Get().FirstOrDefault();
                if (serverConfiguration == null) return false;
                return serverConfiguration.LicenseAgreement;
            }
            set
            {
                var uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
                var serverConfiguration = uow.ServerConfig.Get().FirstOrDefault();
                if (serverConfiguration == null)
                {
                    serverConfiguration = new ServerConfig { EnableCuda = true };
                    serverConfiguration.LicenseAgreement = true;
                    uow.ServerConfig.Insert(serverConfiguration);
                }
                else
                {
                    serverConfiguration.LicenseAgreement = true;
                    uow.ServerConfig.Update(serverConfiguration);
                }
                uow.Save();
            }
        }

        public static bool ValidateActivationOkString(string activationOk_1, string activationOk_2)
        {
            if (String.IsNullOrEmpty(activationOk_1))
            {
                return false;
            }
            if (String.IsNullOrEmpty(activationOk_2))
            {
                return false;
            }

            var cleanedActivationString1 = Regex.Replace(activationOk_1, "[^0-9]", "");
            var cleanedActivationString2 = Regex.Replace(activationOk_2, "[^0-9]", "");

            return cleanedActivationString1.CompareTo(cleanedActivationString2) == 0;

        }

    }
}
