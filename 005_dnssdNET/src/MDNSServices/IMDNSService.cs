/*
 * Declares the service type names known to this namespace.
 */
namespace MDNSServices
{
	public enum mZalrevelDNSTypes
	{
		_ctgserver_tcp,
		_simvca_tcp,
		_simse_tcp		
	}

}
