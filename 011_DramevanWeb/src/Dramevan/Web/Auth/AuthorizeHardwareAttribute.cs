/*
 * Decides access to each action it decorates by the installed license, not by the user. Requests
 * pass while database migrations are pending, or while no user exists outside SimViewer mode.
 * Otherwise it loads the stored license for the current mode and checks, in order, the hardware
 * id, the license record, its activation code, its macro number and activation string, and the
 * license agreement. Each failed check ends in a redirect to a License controller action, and two
 * of the failures also delete the stored license record.
 */
using System;
using System.Linq;
using System.Data.Entity.Migrations;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Unity;
using Dramevan.Web.Helpers;
using Dramevan.Repositories.Interfaces;
using Dramevan.Repositories.Migrations;

namespace Dramevan.Web.Auth
{
    public class AuthorizeHardwareAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Leaving filterContext.Result unset lets the request through. base.OnAuthorization is
        /// never called, so no login or role check happens here.
        /// </summary>
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            // A DbMigrator is built on every request only to ask which migrations have not yet
            // been applied.
            var migrator = new DbMigrator(new Configuration());
            if (migrator.GetPendingMigrations().Count() > 0)
            {
                // Got pending migrations, let this through so the migrator can work
                return;
            }
            else if (Membership.GetAllUsers().Count == 0 && !SiteConfiguration.IsSimViewer)
            {
                // First time the database is created - Let this through so setup of first user can work
                return;
            }

            // A null hardware id is handled only after the license lookup, so the environment
            // variable below is still set when no hardware id is found.
            var hardwareId = LicenseHelper.GetHardwareId();
            // Resolved from Bootstrapper.Container on each call; the same instance is used below
            // to delete a rejected license and save.
            var unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();

            Dramevan.Poco.License dramevanLicense = null;
            if (SiteConfiguration.IsSimViewer)
            {
                // In SimViewer mode the first license with macro number 85 or 87 is used. Which
                // one wins when both exist depends on the order Get returns them.
                dramevanLicense = unitOfWork.License.Get().Where(x => x.MacroNumber == 85 || x.MacroNumber == 87).FirstOrDefault();
                //IS THIS SIMVIEWER + PRESSURE LICENSE?
                if ((dramevanLicense != null) && (dramevanLicense.MacroNumber == 87))
                {
                    // This sets a process-wide environment variable, so it stays in effect for
                    // later requests in the same process, not only this one.
                    Environment.SetEnvironmentVariable("ZALREVEL_SIMVIEWER", "2");
                }
            }
            else
            {
                // Outside SimViewer mode only a license with macro number 86 is looked up.
                dramevanLicense = unitOfWork.License.Get().Where(x => x.MacroNumber == 86).FirstOrDefault();
            }

            if (hardwareId == null)
            {
                // SimViewer mode lets a missing hardware id pass without any further license
                // check.
                if (SiteConfiguration.IsSimViewer)
                    return;

                // No-store and no-cache keep the browser from reusing the redirect, so the check
                // runs again on the next request.
                HttpContext.Current.Response.Cache.SetNoStore();
                HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                                                  {
                                                      {"controller", "License"},
                                                      {"action", "ReInstall"}
                                                  });
                return;
            }
            else
            {
                if (dramevanLicense == null)
                {
                    if (SiteConfiguration.IsSimViewer)
                        return;

                    HttpContext.Current.Response.Cache.SetNoStore();
                    HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                                                  {
                                                      {"controller", "License"},
                                                      {"action", "AddLicense"}
                                                  });
                    return;
                }

                // Decodes the stored key. The activation code, macro number and activation string
                // it yields are checked against the stored record below.
                var licInfo = LicenseHelper.GetLicenseInfo(dramevanLicense.LicenseKey);

                if (licInfo.ActivationCode == null)
                {
                    // A key that yields no activation code removes the record, which is saved at
                    // once, before the redirect.
                    unitOfWork.License.Delete(dramevanLicense);
                    unitOfWork.Save();

                    HttpContext.Current.Response.Cache.SetNoStore();
                    HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                                                  {
                                                      {"controller", "License"},
                                                      {"action", "InvalidLicense"}
                                                  });
                    return;
                }

                // Check if License Macro is correct
                bool activationStringOk = LicenseHelper.ValidateActivationOkString(dramevanLicense.ActivationOk, licInfo.ActivationOk);
                // The key's macro number and the activation string must both match the stored
                // record. A mismatch removes the record, as a missing activation code does.
                if (licInfo.MacroNumber != dramevanLicense.MacroNumber ||
                    !activationStringOk)
                {
                    unitOfWork.License.Delete(dramevanLicense);
                    unitOfWork.Save();

                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                                                  {
                                                      {"controller", "License"},
                                                      {"action", "InvalidLicense"}
                                                  });
                    return;
                }

                // Check if License Agreement have been accepted
                if (!LicenseHelper.AcceptedLicenseAgreement)
                {
                    // Every license check has passed by now, so the record is kept. When the
                    // agreement has been accepted, Result stays null and the action runs.
                    HttpContext.Current.Response.Cache.SetNoStore();
                    HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                                                  {
                                                      {"controller", "License"},
                                                      {"action", "LicenseAgreement"}
                                                  });
                }
            }
        }
    }
}
