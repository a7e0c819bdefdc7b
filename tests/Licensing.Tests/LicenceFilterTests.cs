using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Dramevan.Repositories;
using Dramevan.Web;
using Dramevan.Web.Auth;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>The licence jobs that need the server's database and users, run in the server's application domain.</summary>
    [Collection("licence files")]
    public class LicenceFilterTests : IDisposable
    {
        readonly LicenceFiles files = new LicenceFiles();

        public void Dispose()
        {
            files.Dispose();
        }

        [Fact]
        public void HardwareFilterSendsPagesToReInstallOnAFreshMachineThenToAddLicense() { HostedSite.Run(nameof(LicenceJobs.HardwareFilter)); }

        [Fact]
        public void AcceptingTheAgreementStoresIt() { HostedSite.Run(nameof(LicenceJobs.AcceptAgreement)); }

        [Fact]
        public void LicenseLogInListsAdministratorsAndMakesAnAccountWithTheDefaultPassword() { HostedSite.Run(nameof(LicenceJobs.LicenseLogIn)); }
    }

    // The jobs, run in the server's application domain (see HostedSite).
    public static class LicenceJobs
    {
        // the server's first start: Application_Start's container, the database made and one administrator
        static void FirstStart()
        {
            Bootstrapper.Initialize();
            using (var unitOfWork = new UnitOfWork())
                unitOfWork.License.Get().ToList();
            Membership.CreateUser("admin", "secret1");
            Roles.AddUserToRole("admin", Dramevan.Poco.Roles.Admin);
        }

        static string Authorize()
        {
            var controller = new LicenseController(null);
            var controllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), controller);
            var action = new ReflectedControllerDescriptor(typeof(LicenseController)).FindAction(controllerContext, "AddLicense");
            var context = new AuthorizationContext(controllerContext, action);
            new AuthorizeHardwareAttribute().OnAuthorization(context);
            var redirect = context.Result as RedirectToRouteResult;
            return redirect == null ? null : redirect.RouteValues["controller"] + "/" + redirect.RouteValues["action"];
        }

        public static void HardwareFilter()
        {
            FirstStart();
            Assert.Equal("License/ReInstall", Authorize());

            Assert.True(new Lannoro.Client.Licensing("simview").repairHardwareId());
            Assert.Equal("License/AddLicense", Authorize());
        }

        public static void AcceptAgreement()
        {
            FirstStart();
            Assert.False(LicenseHelper.AcceptedLicenseAgreement);

            var result = Assert.IsType<RedirectToRouteResult>(new LicenseController(null).LicenseAgreement("Yes"));

            Assert.Equal("Simulation", result.RouteValues["controller"]);
            Assert.True(LicenseHelper.AcceptedLicenseAgreement);
        }

        public static void LicenseLogIn()
        {
            FirstStart();
            Membership.CreateUser("nurse", "secret2");
            Roles.AddUserToRole("nurse", Dramevan.Poco.Roles.Instructor);
            var controller = new LicenseLogInController();
            controller.ControllerContext = new ControllerContext(new ClientContext(true), new RouteData(), controller);

            var view = Assert.IsType<ViewResult>(controller.Index());
            Assert.Equal(new[] { "admin" }, ((List<Dramevan.Web.ViewModel.User>)view.Model).Select(u => u.Name));

            // an administrator account that is not there is made, with the default password
            controller.ControllerContext = new ControllerContext(new ClientContext(true, "username=service"), new RouteData(), controller);
            var redirect = Assert.IsType<RedirectToRouteResult>(controller.ResetPassword());
            Assert.Equal("Account", redirect.RouteValues["controller"]);
            Assert.True(Membership.ValidateUser("service", "sim1234"));
        }
    }
}
