/*
 * Before each action, redirects to UpdateDatabase/Index while Entity Framework migrations are
 * pending, or when no membership users exist and the site is not a SimViewer; otherwise the action
 * runs unchanged.
 */
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Data.Entity.Migrations;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Filters
{
    public class UpdateDatabaseFilter : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var migrator = new DbMigrator(new global::Dramevan.Repositories.Migrations.Configuration());
            // Both the migration check and the user lookup run on every request the filter covers.
            if (migrator.GetPendingMigrations().Count() > 0 || ((Membership.GetAllUsers().Count == 0 && !SiteConfiguration.IsSimViewer)))
            {
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "controller", "UpdateDatabase" }, { "action", "Index" } });
            }
        }
    }
}
