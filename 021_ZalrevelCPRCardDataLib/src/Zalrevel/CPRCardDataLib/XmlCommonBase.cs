using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib {
/// <summary>
/// XmlCommonBase.
/// </summary>
public abstract class XmlCommonBase : XmlGeneratedClass{

	/// <summary>
	/// Initializes a new instance of the <see cref="XmlCommonBase"/> class.
	/// </summary>
	protected XmlCommonBase()
	{
	}
}// class XmlCommonBase
}// namespace Zalrevel.CPRCardDataLib
