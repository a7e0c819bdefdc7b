using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Security;
using Smtp;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>Account pages (AccountController) through the site, with Mono's SQLite membership in the site's database.</summary>
    public class AccountTests
    {
        [Fact]
        public void FirstAdministrator_IsCreatedAndLoggedOn()
        {
            Assert.Equal("false", Json(AccountCreatedBefore, "IsAccountPresent"));
            Assert.Equal("true", Json(AdminCreated, "UserCreated"));
            Assert.Equal("true", Json(AdminCreated, "IsLoggedIn"));
            Assert.Equal("true", Json(Server.Get("Account/AccountCreated", null).Text, "IsAccountPresent"));
            Assert.Equal("true", Json(Server.Get("Account/LoggedIn", Admin).Text, "IsLoggedIn"));
        }

        [Fact]
        public void TestUser_IsMadeOnlyForLocalhost()
        {
            Server.Request("GET", "Account/CreateTestUser", null, "username=remote1&password=secret1&email=");
            Assert.Equal("false", Json(Server.Post("Account/LogOn", new Browser(), "UserName=remote1&Password=secret1").Text, "IsValid") ?? "false");
            Server.Request("GET", "Account/CreateTestUser", null, "username=tester&password=secret1&email=", host: "localhost");
            var list = Server.Get("Account", Admin).Text;
            Assert.Matches(new Regex(@"<td>tester</td>\s*<td>Administrator</td>"), list);
            // deleted again, admin is the one administrator left
            Server.Post("Account/DeleteUser", Admin, "username=tester");
            Assert.Equal("false", Json(Server.Get("Account/CanDeleteUser", Admin, "username=admin").Text, "CanDeleteUser"));
        }

        [Fact]
        public void LogOnAndOff()
        {
            var browser = new Browser();
            Assert.Contains("name=\"Password\" type=\"password\"", Server.Get("Account/LogOn", browser).Text);
            var refused = Server.Post("Account/LogOn", browser, "UserName=admin&Password=wrong");
            Assert.Contains("The user name or password provided is incorrect.", refused.Text);
            Assert.False(browser.Has(".ASPXAUTH"));

            Assert.Equal("true", Json(Server.Post("Account/LogOn", browser, "UserName=admin&Password=admin1").Text, "IsValid"));
            Assert.Equal("true", Json(Server.Get("Account/LoggedIn", browser).Text, "IsLoggedIn"));

            var logOff = Server.Get("Account/LogOff", browser);
            Assert.Equal(302, logOff.Status);
            Assert.Equal("false", Json(Server.Get("Account/LoggedIn", browser).Text, "IsLoggedIn"));
        }

        [Fact]
        public void ShareToken_LogsOnAsTheTokensUser()
        {
            var browser = new Browser();
            var answer = Server.Get("Account/LogOnWithToken", browser, "returnUrl=" + System.Uri.EscapeDataString("/Simulation/Details/5?token=sharedlink7"));
            Assert.Equal("true", Json(answer.Text, "LoggedOff"));
            Assert.Equal("true", Json(Server.Get("Account/LoggedIn", browser).Text, "IsLoggedIn"));

            // a token that names an account logs nobody on
            var other = new Browser();
            Server.Get("Account/LogOnWithToken", other, "returnUrl=" + System.Uri.EscapeDataString("/Simulation/Details/5?token=admin"));
            Assert.Equal("false", Json(Server.Get("Account/LoggedIn", other).Text, "IsLoggedIn"));
        }

        [Fact]
        public void UsersList_ForAdministratorsOnly()
        {
            User("olle", "User");
            var list = Server.Get("Account", Admin);
            Assert.Equal(200, list.Status);
            Assert.Matches(new Regex(@"<td>admin</td>\s*<td>Administrator</td>"), list.Text);
            Assert.Matches(new Regex(@"<td>olle</td>\s*<td>User</td>"), list.Text);

            Assert.StartsWith("/Account/LogOn", Server.Get("Account", null).Headers["Location"]);
            Assert.Equal("/", Server.Get("Account", User("ulla", "Instructor")).Headers["Location"]);
        }

        [Fact]
        public void CreateUser_RefusesATakenName()
        {
            var created = Server.Post("Account/CreateUser", Admin, "UserName=nurse&Password=secret1&Email=&Role=Instructor", "loginAfterCreation=false");
            Assert.Equal("false", Json(created.Text, "IsLoggedIn"));
            var again = Server.Post("Account/CreateUser", Admin, "UserName=nurse&Password=secret2&Email=&Role=User");
            Assert.Contains("User name already exists.", again.Text);
        }

        [Fact]
        public void CreateUser_RefusesAPasswordShorterThanTheSettingsAsk()
        {
            // Web.config: minRequiredPasswordLength="4"
            var refused = Server.Post("Account/CreateUser", Admin, "UserName=brief&Password=abc&Email=&Role=User");
            Assert.Contains("The password provided is invalid.", refused.Text);
            Assert.DoesNotContain("<td>brief</td>", Server.Get("Account", Admin).Text);
        }

        [Fact]
        public void CreateUser_InvalidEmailHasItsOwnMessage()
        {
            var message = typeof(Dramevan.Web.Controllers.AccountController)
                .GetMethod("ErrorCodeToString", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { MembershipCreateStatus.InvalidEmail });
            Assert.Equal("The e-mail address provided is invalid. Please check the value and try again.", message);
        }

        [Fact]
        public void EditUser_EmailRoleAndPassword_LastAdministratorKeepsTheRole()
        {
            var paula = User("paula", "User", "paula@localhost");
            var saved = Server.Post("Account/Edit", Admin, "UserName=paula&Email=paula%40ward1&Role=Instructor&OldPassword=&NewPassword=");
            Assert.Equal("true", Json(saved.Text, "Success"));
            var page = Server.Get("Account/Edit", Admin, "username=paula").Text;
            Assert.Contains("value=\"paula@ward1\"", page);
            Assert.Contains("<option selected=\"selected\">Instructor</option>", page);

            Assert.Contains("The password could not be changed.",
                Server.Post("Account/Edit", Admin, "UserName=paula&Email=paula%40ward1&Role=Instructor&OldPassword=wrong&NewPassword=new1").Text);
            Assert.Equal("true", Json(Server.Post("Account/Edit", Admin, "UserName=paula&Email=paula%40ward1&Role=Instructor&OldPassword=secret1&NewPassword=new123").Text, "Success"));
            Assert.Equal("true", Json(Server.Post("Account/LogOn", paula, "UserName=paula&Password=new123").Text, "IsValid"));

            var demoted = Server.Post("Account/Edit", Admin, "UserName=admin&Email=admin%40localhost&Role=User&OldPassword=&NewPassword=");
            Assert.Contains("There must be at least one administrator. The role cannot be changed.", demoted.Text);
        }

        [Fact]
        public void DeleteUser_NotTheLastAdministrator()
        {
            User("temp", "User");
            Assert.Equal("false", Json(Server.Get("Account/CanDeleteUser", Admin, "username=admin").Text, "CanDeleteUser"));
            Assert.Equal("true", Json(Server.Get("Account/CanDeleteUser", Admin, "username=temp").Text, "CanDeleteUser"));
            Server.Post("Account/DeleteUser", Admin, "username=temp");
            Assert.DoesNotContain("<td>temp</td>", Server.Get("Account", Admin).Text);
        }

        [Fact]
        public void EditAndDeleteUser_OfAnotherAccount_NeedAnAdministrator()
        {
            var ola = User("ola", "User");
            User("kari", "User");
            Server.Post("Account/Edit", ola, "UserName=kari&Email=&Role=Administrator&OldPassword=&NewPassword=");
            Server.Post("Account/DeleteUser", ola, "username=kari");
            Server.Post("Account/DeleteUser", new Browser(), "username=kari");
            Assert.Matches(new Regex(@"<td>kari</td>\s*<td>User</td>"), Server.Get("Account", Admin).Text);
        }

        [Fact]
        public void ForgotPassword_MailsANewOne()
        {
            SaveSettings(PagesServer.Simulations);
            User("mia", "User", "mia@ward1");
            using (var smtp = new SmtpServer(25))
            {
                Assert.Contains("id=\"forgotPasswordForm\"", Server.Get("Account/ForgotPassword", null).Text);
                var sent = Server.Post("Account/ForgotPassword", null, "Username=mia");
                Assert.Contains("A new password was sent to mia@ward1.", sent.Text);
                var mail = Assert.Single(smtp.Messages);
                Assert.Equal("mia@ward1", Assert.Single(mail.To));
                var password = Regex.Match(mail.Data, "Your new password is: ([0-9a-f]{8})").Groups[1].Value;
                Assert.Equal("true", Json(Server.Post("Account/LogOn", new Browser(), "UserName=mia&Password=" + password).Text, "IsValid"));
                Assert.Equal("false", Json(Server.Post("Account/LogOn", new Browser(), "UserName=mia&Password=secret1").Text, "IsValid") ?? "false");

                Assert.Contains("No user was found with the user name: nobody", Server.Post("Account/ForgotPassword", null, "Username=nobody").Text);
            }
        }
    }
}
