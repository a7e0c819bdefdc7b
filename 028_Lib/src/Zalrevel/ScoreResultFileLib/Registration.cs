/*
 * Runs once, on first touch of iRegistrationIndicator, which each element class's Init assigns. It
 * registers with the runtime, makes XSD the default schema type, and adds the "xs" namespace alias
 * only if absent, avoiding a duplicate key.
 */
using LiquidTechnologies.Runtime.Net40;



namespace Zalrevel.ScoreResultFileLib
{
    internal class Registration
    {
        public static int iRegistrationIndicator = RegisterLicense();

        private static int RegisterLicense()
        {
            XmlObjectBase.Register("Example Licensee (3 * Developer Edition Concurrent)", "ScoreResultFile.xsd", "LICENSE_KEY_PLACEHOLDER");
            XmlSerializationContext.Default.SchemaType = SchemaType.XSD;
            if (!XmlSerializationContext.Default.NamespaceAliases.ContainsKey("xs"))
            {
                XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
            }
            return 1;
        }
    }
}
