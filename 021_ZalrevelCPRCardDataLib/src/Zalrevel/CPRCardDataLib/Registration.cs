/*
 * Registers the XML runtime once, when code first touches iRegistrationIndicator, and sets XSD
 * rules and an xs alias on the default serialization context.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib {
	class Registration {
		public static int iRegistrationIndicator = RegisterLicense();

		static int RegisterLicense()  { 
			XmlObjectBase.Register("Sample Licensee (3 * Developer Edition Concurrent)",@"CPRCardData.xsd","YOUR-LICENSE-KEY");
			XmlSerializationContext.Default.SchemaType = SchemaType.XSD;
			XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
			return 1;
		}
	}
}
