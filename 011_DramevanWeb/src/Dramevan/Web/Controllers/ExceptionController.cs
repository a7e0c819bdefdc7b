/*
 * Shows error pages for general exceptions, not-found and forbidden responses, and sends errors to
 * ELMAH. Silverlight client messages are HTML-decoded and wrapped before being raised, while
 * server exceptions are raised unchanged.
 */
namespace Dramevan.Web.Controllers
{
	#region using

	using System;
	using System.Web.Mvc;
	using Dramevan.Web.Utilities;
	using Elmah;

	#endregion

	public class ExceptionController : Controller
	{
		public ActionResult General(Exception exception)
		{
			return this.View(exception);
		}

		/// <summary>
		/// Input validation is turned off so that messages containing markup are accepted.
		/// </summary>
		[HttpPost]
		[ValidateInput(false)]
		public void LogSilverlightError(string message)
		{
			ErrorSignal.FromCurrentContext().Raise(new SilverlightException(System.Net.WebUtility.HtmlDecode(message)));
		}

		public void LogServerSideError(Exception ex)
		{
			ErrorSignal.FromCurrentContext().Raise(ex);
		}

        public ActionResult Http404()
        {
            return View("Notfound");
        }

        public ActionResult Http403()
        {
            return View("Forbidden");
        }
	}
}
