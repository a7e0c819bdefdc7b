/*
 * Extends standard MVC authorization. In SimViewer mode every request passes. Otherwise the usual
 * login check applies, and a signed-in user with no roles passes only when the route id maps
 * through SimulationManager to a token equal to that user's name. Denied responses are marked as
 * not cacheable.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;

using Dramevan.Web.Helpers;
using Dramevan.Repositories.Interfaces;
using Unity;

namespace Dramevan.Web.Auth
{
    public class DramevanAuthorizeAttribute: AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            if (SiteConfiguration.IsSimViewer)
                return true;

            // The base check covers authentication and any Users or Roles set on the attribute.
            bool authorized = base.AuthorizeCore(httpContext);
            // If we are authorized see if they might be a simviewer
            if (authorized == true)
            {
                //  Get the name of the owner of this session
                string userName = httpContext.ApplicationInstance.User.Identity.Name;
              
                // Made users account?
                string[] roles = System.Web.Security.Roles.GetRolesForUser(userName);
                // A user with no roles is denied when the route has no id or when the token for
                // that id differs from the user name. Such an account can therefore reach only the
                // simulation whose token matches its name.
                if (roles.Length < 1)
                {
                    // SIMVIEWER USER?
                    object id;
                    if (!(httpContext.CurrentHandler as MvcHandler).RequestContext.RouteData.Values.TryGetValue("id", out id))
                        authorized = false;
                    else
                    {
                        string simViewerHandle = SimulationManager.GetSimulationToken(id.ToString());
                        if (simViewerHandle != userName)
                            authorized = false;
                    }
                }
            }

            if (!authorized)
            {
                httpContext.Response.Cache.SetNoStore();
                httpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            }

            return authorized;
        }
    }
}
