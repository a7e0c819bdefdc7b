/*
 * Registers the XML runtime library once, through a static field initializer. It also sets the
 * default serialization context to XSD schemas and adds an "xs" alias if one is missing.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	class Registration
	{
		private static int RegisterLicense()
		{
			XmlObjectBase.Register("Example Licensee Ltd (3 * Developer Edition Concurrent)", "DummyGenerateRoot.xsd", "YOUR-LICENSE-KEY");
			XmlSerializationContext.Default.SchemaType = SchemaType.XSD;

			if (!XmlSerializationContext.Default.NamespaceAliases.ContainsKey("xs")) 
			{
				XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");	
			}
			
			return 1;
		}
		/// <summary>
		/// RegisterLicense runs when Registration's static fields are first initialized. The
		/// generated types force this by writing to this field in Init, and then store 0 in it.
		/// </summary>
		public static int iRegistrationIndicator = RegisterLicense();

		public Registration()
		{
		}
	}

}
