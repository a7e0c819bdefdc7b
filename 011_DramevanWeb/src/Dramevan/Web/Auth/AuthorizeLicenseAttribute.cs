/*
 * Runs a licence check before each MVC action it decorates. Each request may be sent to a License
 * controller action. The check is skipped while database migrations are pending, and also when the
 * membership store has no users and the site is not a sim-viewer. After that it needs, in order, a
 * hardware id, a stored licence row whose macro number matches the running application, a decoded
 * licence with an activation code, and a matching macro number and activation string. A missing
 * hardware id or licence redirects to ReInstall or AddLicense, except in sim-viewer mode, where
 * the request goes on. A decoded licence that fails deletes the stored row and redirects to
 * InvalidLicense.
 */
using Dramevan.Repositories.Interfaces;
using System.Web.Mvc;

using Dramevan.Web.Helpers;
using System.Web.Security;
using System.Web.Routing;
using System;
using System.Linq;
using Unity;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using Dramevan.Repositories.Migrations;
using Dramevan.Poco;
using System.Web;



namespace Dramevan.Web.Auth
{
    public class AuthorizeLicenseAttribute : AuthorizeAttribute
    {
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            //Ignore migrations
            MigratorBase migrator = new DbMigrator(new Configuration());
            // A new DbMigrator queries pending migrations on every request. If any are pending,
            // the request passes unchecked.
            if (migrator.GetPendingMigrations().Count() > 0)
                return;

            //if we don't have any user and we are not a sim-viewer in the configuration ignore the authorize licence
            if(Membership.GetAllUsers().Count == 0 && !SiteConfiguration.IsSimViewer)
            {
                return;
            }

            Guid? hardwareId = LicenseHelper.GetHardwareId();
            IUnitOfWork unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();

            //Check for license for current form
            short macroNumber = LicenseHelper.GetRunningApplicationMacroNumber();
            // Only the first licence row with the running application's macro number is used. Rows
            // for other macro numbers are ignored.
            var license = unitOfWork.License.Get().Where(x => x.MacroNumber == macroNumber).FirstOrDefault();

            if (!hardwareId.HasValue)
            {
                // No-store and no-cache headers stop the redirect or page from being cached, so
                // the next request runs the check again.
                HttpContext.Current.Response.Cache.SetNoStore();
                HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);

                // In sim-viewer mode no Result is set, so the request reaches the action with no
                // hardware id.
                if (!SiteConfiguration.IsSimViewer)
                {
                    //User doesn't have a Hardware Id, send him to the main license module
                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary{
                        { "controller", "License" }, 
                        { "action", "ReInstall" }
                    });
                }

                return;
            }


            if (license == null)
            {
                HttpContext.Current.Response.Cache.SetNoStore();
                HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                
                if (!SiteConfiguration.IsSimViewer)
                {
                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary{
                        { "controller", "License" }, 
                        { "action", "AddLicense" }
                    });
                }
                return;
            }


            LicenseInfo licenseInfo = LicenseHelper.GetLicenseInfo(license.LicenseKey);

            // The row is deleted and saved before the redirect, so the next request finds no
            // licence and takes the AddLicense branch. This redirect is set in sim-viewer mode
            // too.
            if (licenseInfo.ActivationCode == null) //Hardware changes or license has expired.
            {
                unitOfWork.License.Delete(license);
                unitOfWork.Save();
                
                HttpContext.Current.Response.Cache.SetNoStore();
                HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);

                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary{
                    {"controller", "License" }, 
                    {"action", "InvalidLicense" }
                });
                return;
            }

            bool activationOkResult = LicenseHelper.ValidateActivationOkString(licenseInfo.ActivationOk, license.ActivationOk);
            // Either a macro number in the decoded key that differs from the stored row or an
            // activation string that fails validation deletes the row. Unlike the earlier
            // branches, no cache headers are set here.
            if (licenseInfo.MacroNumber != license.MacroNumber || !activationOkResult) //Indication of forged information
            {
                unitOfWork.License.Delete(license);
                unitOfWork.Save();

                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary{
                    {"controller", "License" }, 
                    {"action", "InvalidLicense" }
                });
            }
        }
    }
}
