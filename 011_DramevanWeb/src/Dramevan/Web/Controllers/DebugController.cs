/*
 * Serves two diagnostic pages behind the same check. Unless the site is configured as SimViewer, a
 * visitor who is not an authenticated Administrator is logged and sent to the site root.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Controllers
{
	public class DebugController : Controller
	{
		public ActionResult Index()
		{
			// Only show debug error log if authenticated (if not SimViewer)
			if (!SiteConfiguration.IsSimViewer)
			{
				if (!User.Identity.IsAuthenticated || !System.Web.Security.Roles.IsUserInRole("Administrator"))
				{
					// Writes an entry to the default error log through ElmahController.Log before
					// the redirect.
					ElmahController.Log("Redirecting to Home from Debug");

					return Redirect("~/");
				}
			}

			return View();
		}

		public ActionResult ServerConfig()
		{
			if (!SiteConfiguration.IsSimViewer)
			{
				if (!User.Identity.IsAuthenticated || !System.Web.Security.Roles.IsUserInRole("Administrator"))
				{
					ElmahController.Log("Redirecting to Home from Debug");

					return Redirect("~/");
				}
			}

			return View("ServerConfig");
		}
	}
}
