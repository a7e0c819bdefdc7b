/*
 * Manages user accounts through ASP.NET Membership and Roles: listing users, logging on and off
 * with a forms cookie, creating, editing and deleting users, and resetting passwords by email.
 * Most actions reply with JSON for client script, and on validation failure they return the view
 * or partial view carrying model errors. Administrator checks are written inline in each action
 * and are skipped when SiteConfiguration.IsSimViewer is true. CanDeleteUser, DeleteUser and
 * UpdateUser each guard against losing the only user in the "Administrator" role. A user is
 * treated as having one role: reads take the first role, and UpdateUser clears all roles before
 * adding the posted one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Auth;
using Dramevan.Web.Filters;
using Dramevan.Web.ViewModel;
using Unity;

namespace Dramevan.Web.Controllers
{
    /// <summary>
    /// Controller to handle log on / log off / edit profile.
    /// </summary>
    public class AccountController : Controller
    {
        //
        // GET: /Account/

        [DramevanAuthorize]
        public ActionResult Index()
        {
            // When the site runs as a SimViewer, the administrator check is skipped, and any
            // caller that passes DramevanAuthorize sees the user list.
            if (!Dramevan.Web.Helpers.SiteConfiguration.IsSimViewer)
            { 
                if ( !User.Identity.IsAuthenticated || !Roles.IsUserInRole( "Administrator" ) )
                {
                    ElmahController.Log( "Redirecting to Home from Account" );
			        return Redirect( "~/" );
                }
            }
            List<User> users = new List<User>();
            foreach ( MembershipUser user in Membership.GetAllUsers() )
            {
                // ProviderUserKey goes through its string form into a Guid, so a key whose text is
                // not a Guid throws FormatException. Only the first role is shown, and a user
                // without a role gets null. IsDeletable is false only on the current user's own
                // row.
                users.Add( new User { Id = Guid.Parse( user.ProviderUserKey.ToString() ), Name = user.UserName,  Role = Roles.GetRolesForUser(user.UserName).FirstOrDefault(), IsDeletable = user.UserName != User.Identity.Name } );
            }
            return View( users );
        }

        //
        // GET: /Account/LogOn

        public ActionResult LogOn()
        {
            return View (new LogOnModel());
        }

        /// <summary>
        /// Every path answers IsValid true. LoggedOff is added only when a new cookie is issued,
        /// and an already authenticated user with at least one role is left unchanged.
        /// </summary>
        public ActionResult LogOnWithToken( string returnUrl )
        {
            if ( User.Identity.IsAuthenticated && Roles.GetRolesForUser().Length > 0 )
            {
                return Json( new { IsValid = true }, JsonRequestBehavior.AllowGet );

            }
            // Captures the text after "?token=" up to the next "&" as a user name, e.g.
            // "/sim?token=guest1&x=2" yields "guest1". A null returnUrl makes Regex.Match throw
            // ArgumentNullException.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match( returnUrl, @"\?token=([^\&]*).*$" );
            if ( match.Success )
            {
                string username = match.Groups[ 1 ].ToString();
                // A cookie is issued only for a name that differs from the current identity and
                // has no membership account, so the resulting identity has no roles.
                if ( username != HttpContext.User.Identity.Name && Membership.GetUser( username ) == null )

                {
                    // The second argument makes the cookie persistent across browser sessions.
                    FormsAuthentication.SetAuthCookie( username, true );
                    return Json( new { LoggedOff=true,IsValid = true }, JsonRequestBehavior.AllowGet );
                }
            }
            return Json( new { IsValid = true }, JsonRequestBehavior.AllowGet );
        }

        //
        // POST: /Account/LogOn

        [HttpPost]

        public ActionResult LogOn( LogOnModel model, string returnUrl )
        {
            if (ModelState.IsValid)
            {
                if (Membership.ValidateUser(model.UserName, model.Password))
                {
                    FormsAuthentication.SetAuthCookie(model.UserName, model.RememberMe);
                    // returnUrl is echoed only when it is a local rooted path longer than "/"
                    // itself. Paths starting with "//" or "/\" are rejected because browsers may
                    // read them as pointing at another host.
                    if (Url.IsLocalUrl(returnUrl) && returnUrl.Length > 1 && returnUrl.StartsWith("/")
                        && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                    {
                        return Json( new { IsValid = true, ReturnUrl = returnUrl } );
                    }

                    return Json( new { IsValid = true } );
                }
                ModelState.AddModelError("", Shared.AppResources.Account_UserNameOrPasswordIncorrect);
            }
            // Bad input or bad credentials produce a partial view instead of JSON, so the client
            // has to handle both response kinds.
            return PartialView(model);
        }

        //
        // GET: /Account/LogOff

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();

            return RedirectToAction("Index", "Simulation");
        }

        public ActionResult AccountCreated()
        {
            // Reports whether any membership user exists at all, which CreateUser also uses to
            // allow creating the first account without an administrator.
            return Json( new { IsAccountPresent = Membership.GetAllUsers().Count > 0 }, JsonRequestBehavior.AllowGet );
        }

        public ActionResult CreateUser(string loginAfterCreation)
        {
            // Convert.ToBoolean returns false for a null string, and any text other than "true" or
            // "false" (case-insensitive) throws FormatException.
            return View(new CreateUserModel { LoginAfterCreation = Convert.ToBoolean( loginAfterCreation ) });
        }

        //
        // POST: /Account/CreateUser

        [HttpPost]
        public ActionResult CreateUser( string loginAfterCreation, CreateUserModel createUserModel )
        {
            // Callers who are not administrators may create a user only while no users exist yet,
            // or when the site runs as a SimViewer.
            if ( !Dramevan.Web.Helpers.SiteConfiguration.IsSimViewer && Membership.GetAllUsers().Count > 0 && !( User.Identity.IsAuthenticated && Roles.IsUserInRole( "Administrator" ) ) )
            {
                return new HttpUnauthorizedResult();
            }
            if ( ModelState.IsValid )
            {
                // Attempt to register the user
                MembershipCreateStatus createStatus;
                // Passes no password question or answer and approves the account at once. Failure
                // is reported through createStatus, not by an exception.
                Membership.CreateUser( createUserModel.UserName, createUserModel.Password, createUserModel.Email, null, null, true, null, out createStatus );

                if ( createStatus == MembershipCreateStatus.Success )
                {
                    // The role name is taken from the posted model as is.
                    Roles.AddUserToRole( createUserModel.UserName, createUserModel.Role );

                    if (Convert.ToBoolean(loginAfterCreation))
                    {
                        // The cookie here is not persistent, unlike the one set in LogOnWithToken.
                        FormsAuthentication.SetAuthCookie(createUserModel.UserName, false );
                        return Json( new { UserCreated = true, IsLoggedIn = true }, JsonRequestBehavior.AllowGet );
                    }
                    else
                    {
                        return Json(new { UserCreated = true, IsLoggedIn = false }, JsonRequestBehavior.AllowGet);
                    }
                }
                
                ModelState.AddModelError("", ErrorCodeToString(createStatus));    
            }

            return View(createUserModel);
        }

        public ActionResult CreateTestUser( string username, string password, string email )
        {
            // A user is created only for a local request addressed by the host name "localhost"
            // and is then made an Administrator. Either way the response is an empty result.
            if ( HttpContext.Request.IsLocal && HttpContext.Request.Url.Host.ToLowerInvariant() == "localhost" )
            {
                MembershipCreateStatus createStatus;
                Membership.CreateUser( username, password, email, null, null, true, null, out createStatus );

                if ( createStatus == MembershipCreateStatus.Success )
                {
                    Roles.AddUserToRole( username, "Administrator" );
                }
            }
            return new Helpers.DelegatingResult( content => { } );
        }

        //
        // GET: /Account/Edit

        public ActionResult Edit(string username)
        {
            // An unknown user name gives null here, and reading its Email then throws.
            MembershipUser membershipUser = Membership.GetUser( username );
            EditUserModel editUserModel = new EditUserModel() { Email = membershipUser.Email, UserName = membershipUser.UserName, Role = Roles.GetRolesForUser( membershipUser.UserName ).FirstOrDefault() };

            return View( editUserModel );
        }

        //
        // POST: /Account/Edit

        [HttpPost]
        public ActionResult Edit(EditUserModel editUserModel)
        {
            bool isAdministrator = User.Identity.IsAuthenticated && Roles.IsUserInRole("Administrator");
            // Outside SimViewer mode, a non-administrator may post only for their own user name
            // and only with their current role. Any other edit gets 401.
            if (!Dramevan.Web.Helpers.SiteConfiguration.IsSimViewer && !isAdministrator && (!User.Identity.IsAuthenticated || editUserModel.UserName != User.Identity.Name || Roles.GetRolesForUser(editUserModel.UserName).FirstOrDefault() != editUserModel.Role))
            {
                return new HttpUnauthorizedResult();
            }
            if (ModelState.IsValid)
            {
                MembershipUser user = Membership.GetUser(editUserModel.UserName);
                // The password changes only when both the old and new passwords are given;
                // otherwise only the role and email are updated. When ChangePassword returns
                // false, the form is shown again with an error and the role and email stay as they
                // were.
                if (!string.IsNullOrEmpty(editUserModel.OldPassword) && !string.IsNullOrEmpty(editUserModel.NewPassword))
                {
                    bool isPasswordChanged = user.ChangePassword(editUserModel.OldPassword, editUserModel.NewPassword);
                    if (!isPasswordChanged)
                    {
                        ModelState.AddModelError("", Shared.AppResources.Account_PasswordNotChanged);
                    }
                    else
                    {
                        return UpdateUser(user, editUserModel);
                    }
                }
                else
                {
                    return UpdateUser(user, editUserModel);
                }
            }
            return View(editUserModel);
        }

        public ActionResult ForgotPassword()
        {
            return PartialView();
        }

        [HttpPost]
        public ActionResult ForgotPassword(ForgotPasswordModel forgotPassword)
        {
            if (ModelState.IsValid)
            {
                var membershipUser = Membership.GetUser(forgotPassword.Username);
                if (membershipUser == null)
                {
                    ModelState.AddModelError(string.Empty, Shared.AppResources.Account_PasswordResetMailErrorText + forgotPassword.Username);
                    return PartialView();
                }
                
                //create a random password
                string tempPass = Guid.NewGuid().ToString("n").Substring(0, 8);

                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                mail.To.Add(new System.Net.Mail.MailAddress(membershipUser.Email));
                mail.Subject = Shared.AppResources.Account_PasswordResetMailSubject;
                mail.IsBodyHtml = false;
                mail.Body = Shared.AppResources.Account_PasswordResetMailBodyText + tempPass;

                var sendMailModel = new SendMailModel();
                sendMailModel.SendTo = membershipUser.Email;

                try {
                    
                    // The SMTP host comes from the first ServerConfig record of the unit of work.
                    Poco.ServerConfig serverconfig = Bootstrapper.Container.Resolve<IUnitOfWork>().ServerConfig.Get().FirstOrDefault();
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient {Host = serverconfig.SmtpServer};
                    smtp.Send(mail);
                }
                catch (System.Net.Mail.SmtpException smtpExp)
                {
                    // The mail is sent before the password is reset, so after a send failure the
                    // old password still works and the error is shown in the same
                    // PasswordEmailSend view.
                    sendMailModel.ErrorMessage = smtpExp.Message;

                    //return the form with the email failed to send error message
                    Helpers.LoggerManager.LogException( smtpExp );
                    return PartialView("PasswordEmailSend", sendMailModel);
                }

                //reset the user password
                membershipUser.ChangePassword(membershipUser.ResetPassword(), tempPass);

                //return the form with the email sent message
                return PartialView("PasswordEmailSend",sendMailModel);
            }
            return PartialView();

        }

        public JsonResult CanDeleteUser(string username)
        {
            bool canDeleteUser = true;
            // The only administrator cannot be deleted. With one administrator "admin1",
            // CanDeleteUser("admin1") gives false, while any non-administrator gives true. The
            // warning message is always included, and the client decides when to show it.
            if (Roles.GetUsersInRole("Administrator").Length == 1 && Roles.GetRolesForUser(username).FirstOrDefault() == "Administrator")
            {
                canDeleteUser = false;
            }
            return Json( new { CanDeleteUser = canDeleteUser, Message = Shared.AppResources.Account_OneAdminUserDeleteWarningMessage, UserName = username }, JsonRequestBehavior.AllowGet );
        }

        [HttpPost]
        public JsonResult DeleteUser(string username)
        {
            // Because && binds tighter than ||, the only-administrator test is a separate branch.
            // It applies even in SimViewer mode, while the caller's role check does not. A refusal
            // returns status 403 with an empty JSON string.
            if (!Dramevan.Web.Helpers.SiteConfiguration.IsSimViewer && (!User.Identity.IsAuthenticated || !Roles.IsUserInRole("Administrator")) || (Roles.GetUsersInRole("Administrator").Length == 1 && Roles.GetRolesForUser(username).FirstOrDefault() == "Administrator"))
            {
                Response.StatusCode = 403;
                return Json(string.Empty);
            }
            Membership.DeleteUser(username);
            return Json(string.Empty);
        }

        public ActionResult LoggedIn()
        {
            // A referrer path containing "/licenselogin" reports logged in whatever the current
            // identity is.
            if ( Request.UrlReferrer != null && Request.UrlReferrer.LocalPath.ToLowerInvariant().Contains( "/licenselogin" ) )
            {
                return Json( new { IsLoggedIn = true }, JsonRequestBehavior.AllowGet );
            }
            return Json( new { IsLoggedIn = User.Identity.IsAuthenticated }, JsonRequestBehavior.AllowGet );
        }

        #region Helpers
        private ActionResult UpdateUser(MembershipUser user, EditUserModel editUserModel)
        {
            // Only demoting the single administrator to the literal role "User" is blocked. That
            // case returns the view with an error instead of JSON.
            int numberOfApplicationAdministrators = Roles.GetUsersInRole("Administrator").Length;
            if (numberOfApplicationAdministrators == 1)
            {
                var administrator = Roles.GetUsersInRole("Administrator").FirstOrDefault();
                if (administrator == editUserModel.UserName && editUserModel.Role == "User")
                {
                    ModelState.AddModelError("", Shared.AppResources.Account_OneAdminUserUpdateWarningMessage);
                    return View(editUserModel);
                }
            }
            if (Roles.GetRolesForUser(user.UserName).Length > 0)
            {
                // Removes every existing role before adding the posted one, so the user ends with
                // exactly that role.
                Roles.RemoveUserFromRoles(user.UserName, Roles.GetRolesForUser(user.UserName));
            }
            Roles.AddUserToRole(user.UserName, editUserModel.Role);
            user.Email = editUserModel.Email;
            // The email is stored here, after the role change has already been applied through
            // Roles.
            Membership.UpdateUser(user);
            return Json( new { Success = true } );
        }

        /// <summary>
        /// Maps each known creation status to a localized resource message. Any other status,
        /// including Success, falls back to the default message.
        /// </summary>
        private static string ErrorCodeToString(MembershipCreateStatus createStatus)
        {
            // See http://go.microsoft.com/fwlink/?LinkID=177550 for
            // a full list of status codes.
            switch (createStatus)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return Shared.AppResources.Account_DuplicateUserNameErrorMessage;

                case MembershipCreateStatus.DuplicateEmail:
                    return Shared.AppResources.Account_DuplicateEmailErrorMessage;

                case MembershipCreateStatus.InvalidPassword:
                    return Shared.AppResources.Account_InvalidPasswordErrorMessage;

                case MembershipCreateStatus.InvalidEmail:
                    return Shared.AppResources.Account_InvalidEmailErrorMessage;

                case MembershipCreateStatus.InvalidAnswer:
                    return Shared.AppResources.Account_InvalidAnswerErrorMessage;

                case MembershipCreateStatus.InvalidQuestion:
                    return Shared.AppResources.Account_InvalidQuestionErrorMessage;

                case MembershipCreateStatus.InvalidUserName:
                    return Shared.AppResources.Account_InvalidUserNameErrorMessage;

                case MembershipCreateStatus.ProviderError:
                    return Shared.AppResources.Account_ProviderErrorErrorMessage;

                case MembershipCreateStatus.UserRejected:
                    return Shared.AppResources.Account_UserRejectedErrorMessage;

                default:
                    return Shared.AppResources.Account_DefaultErrorMessage;
            }
        }
        #endregion
    }
}
