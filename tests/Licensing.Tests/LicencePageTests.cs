using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Dramevan.Shared;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// The server's licence pages (the SimView server: IsSimViewer false), as its controllers answer them. No key passes:
    /// the licence-key library's stand-in decodes none.
    /// </summary>
    [Collection("licence files")]
    public class LicencePageTests : IDisposable
    {
        const string Key = "SC86-7KJD-M3PA-2QX4";

        readonly LicenceFiles files = new LicenceFiles();

        public void Dispose()
        {
            files.Dispose();
        }

        static string[] Errors(Controller controller)
        {
            return controller.ModelState[""].Errors.Select(e => e.ErrorMessage).ToArray();
        }

        [Fact]
        public void AddLicenseRefusesTheKey()
        {
            var model = new AddLicenseModel { LicenseKey = Key };
            var controller = new LicenseController(null);
            controller.AddLicense(model);
            Assert.Equal(new[] { AppResources.License_UnableToAddLicenseMessage }, Errors(controller)); // no hardware id yet

            Assert.True(new Lannoro.Client.Licensing("simview").repairHardwareId());
            controller = new LicenseController(null);
            var view = Assert.IsType<ViewResult>(controller.AddLicense(model));

            Assert.Same(model, view.Model);
            Assert.Equal(new[] { AppResources.License_LicenseKeyInvalidMessage }, Errors(controller));
        }

        [Fact]
        public void ManualActivationRefusesATypedActivationResult()
        {
            Assert.True(new Lannoro.Client.Licensing("simview").repairHardwareId());
            var model = new ManualActivationModel { LicenseKey = Key, ActivationResult = "ActivationOk:\"0815-4711\"" };
            var controller = new LicenseController(null);

            var view = Assert.IsType<ViewResult>(controller.ManualActivation(model));

            Assert.Same(model, view.Model);
            Assert.Equal(new[] { AppResources.License_LicenseKeyInvalidMessage }, Errors(controller));
        }

        [Fact]
        public void DecliningTheAgreementOnTheServerShowsUnInstall()
        {
            var view = Assert.IsType<ViewResult>(new LicenseController(null).LicenseAgreement("No"));

            Assert.Equal("UnInstall", view.ViewName);
        }

        [Fact]
        public void LicenseLogInIsForLocalRequestsOnly()
        {
            var controller = new LicenseLogInController();
            controller.ControllerContext = new ControllerContext(new ClientContext(false), new RouteData(), controller);

            Assert.Equal("~/", Assert.IsType<RedirectResult>(controller.Index()).Url);
            Assert.Equal("~/", Assert.IsType<RedirectResult>(controller.ResetPassword()).Url);
        }

        [Fact]
        public void EncryptedFileReadsBackTheCy9FileItWrote()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cy9");
            const string content = "<session id=\"7\">debrief notes</session>";
            try
            {
                Assert.True(EncryptedFile.Write(file, content));
                Assert.DoesNotContain("debrief", File.ReadAllText(file));
                Assert.Equal(content, EncryptedFile.Read(file));
                Assert.False(EncryptedFile.Write(file, "another session")); // never overwrites
                Assert.Equal(content, EncryptedFile.Read(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
