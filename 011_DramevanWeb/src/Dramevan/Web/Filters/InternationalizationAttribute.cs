/*
 * Before each action, sets the thread's UI and formatting culture from a non-empty "lang" cookie,
 * clearing AppResources.Culture first; without the cookie the thread culture stays as it was.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Dramevan.Shared;

namespace Dramevan.Web.Filters
{
    public class InternationalizationAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies["lang"];
            
            if (cookie != null)
            {
                if (!String.IsNullOrEmpty(cookie.Value))
                {
                    // A value that is not a known culture name makes this constructor throw, and
                    // nothing here catches it.
                    System.Globalization.CultureInfo c = new System.Globalization.CultureInfo(cookie.Value);
                    AppResources.Culture = null;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = c;
                    System.Threading.Thread.CurrentThread.CurrentCulture = c;
                    // Compares the raw cookie with the culture's canonical name, so "EN-US"
                    // differs from "en-US"; on a mismatch the same raw value is sent back as an
                    // HttpOnly cookie.
                    if (cookie.Value != System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                    {
                        var fileCookie = new HttpCookie("lang", cookie.Value);
                        fileCookie.HttpOnly = true;
                        HttpContext.Current.Response.AppendCookie(fileCookie);
                    }
                }
            }

            base.OnActionExecuting(filterContext);
        }
    }
}
