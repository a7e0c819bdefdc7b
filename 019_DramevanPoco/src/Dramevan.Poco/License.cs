/*
 * A license key with a short MacroNumber; ActivationOk is a string, not a bool, so no fixed set of
 * values is enforced.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class License : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }

        public string LicenseKey { get; set; }

        public short MacroNumber { get; set; }

        public string ActivationOk { get; set; }
    }
}
