using System.Net.NetworkInformation;
using System.Collections.Generic;

namespace MDNSServices
{
    public static class MDNSServiceFactory
    {
        /// <summary>
        /// Creates a service instance of <see cref="IMDNSService"/>
        /// </summary>
        /// <param name="serviceTypeList">the service type list to be queried</param>
        /// <returns>A service instance of <see cref="IMDNSService"/></returns>
        public static IMDNSService CreateService(List<string> serviceTypeList)
        {
            // Each call returns a new MDNSServiceImpl built from the given list; no instance is
            // cached or shared.
            return new MDNSServiceImpl(serviceTypeList);
        }
    }
}
