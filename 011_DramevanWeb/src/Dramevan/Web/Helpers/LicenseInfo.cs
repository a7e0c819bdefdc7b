/*
 * Holds what LicenseHelper.GetLicenseInfo derives from a key; a MacroNumber of -1 marks a key that
 * failed to decode.
 */
using System;

namespace Dramevan.Web.Helpers
{
    public class LicenseInfo
    {
        public Guid? HardwareId { get; set; }
        public Int16 MacroNumber { get; set; }       
        public String ActivationCode { get; set; }       
        public String ActivationOk { get; set; }     
        public String ProgramCode { get; set; }
    }
}
