/*
 * Registers the runtime licence and sets process-wide serialization defaults once: XSD schema type
 * and a namespace alias.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFile
{
    class Registration
    {
        private static int RegisterLicense()
        {
            XmlObjectBase.Register("Example Licensee (3 * Developer Edition Concurrent)", "DrugLib.xsd", "YOUR-LICENSE-KEY");

            XmlSerializationContext.Default.SchemaType = SchemaType._Xsd;

            // namespace aliases
            XmlSerializationContext.Default.NamespaceAliases.Add("DrugFileLib", "http://www.zalrevel.com/DrugFile");
            
            return( 1 );
        }
        
        /// <summary>
        /// The DrugFileLib Init methods assign this field, which forces this initializer to run
        /// first.
        /// </summary>
        public static int iRegistrationIndicator = RegisterLicense();
    }
}
