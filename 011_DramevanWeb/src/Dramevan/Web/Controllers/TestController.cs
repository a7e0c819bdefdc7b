/*
 * Shows the session test page with an empty SessionTestModel, allowed in SimViewer mode or
 * otherwise only to authenticated Administrators.
 */
using System.Web.Mvc;
using System.Web.Security;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Controllers
{
  public class TestController : Controller
  {
    public ActionResult Index()
    {
      if (!SiteConfiguration.IsSimViewer)
      {
        if (!User.Identity.IsAuthenticated || !Roles.IsUserInRole("Administrator"))
        {
          ElmahController.Log("Redirecting to Home from Test");
          return Redirect("~/");
        }
      }

      return View(new SessionTestModel());
    }
  }

}
