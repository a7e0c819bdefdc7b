/*
 * Exposes one MVC action that calls CleanupHandler.Cleanup and then renders its default view.
 */
using System.Web.Mvc;
using Dramevan.Web.Cleanup;

namespace Dramevan.Web.Controllers
{    
    public class CleanupController : Controller
    {
		public ActionResult Cleanup()
        {
			CleanupHandler.Cleanup();
            return View();
        }
    }
}
