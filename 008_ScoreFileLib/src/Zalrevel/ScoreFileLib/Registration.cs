using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib
{
  class Registration
  {
    private static int RegisterLicense()
    {
      XmlObjectBase.Register("LICENSEE_NAME_PLACEHOLDER", "ScoreFile.xsd", "LICENSE_KEY_PLACEHOLDER");

      // Setup some defaults in the XmlSerializationContext. This context is used when you call Parse without specifying any context.
      XmlSerializationContext.Default.SchemaType = LiquidTechnologies.Runtime.Net40.SchemaType.XSD;

      // Add a namespace alias for the target namespace "http://www.w3.org/2001/XMLSchema-instance". 
      // When the document is next output, the aliases are used.
      if (!XmlSerializationContext.Default.NamespaceAliases.ContainsKey("xs"))
      {
        XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
      }

      return 1;
    }

    public static int iRegistrationIndicator = RegisterLicense();
  }
}
