/*
 * Shared abstract base for the generated element classes in this library.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreResultFileLib {
	public abstract class XmlCommonBase : XmlGeneratedClass {
		protected XmlCommonBase() {
		}
	}
}
