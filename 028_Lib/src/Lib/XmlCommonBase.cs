using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.ScoreResultFileLib {
	public abstract class XmlCommonBase : XmlGeneratedClass {
		protected XmlCommonBase() {
		}
	}
}
