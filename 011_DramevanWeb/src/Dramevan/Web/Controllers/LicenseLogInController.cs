using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Security;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using System.Web.Hosting;

namespace Dramevan.Web.Controllers
{
	public class LicenseLogInController : Controller
	{
		/// <summary>
		/// Every account reset through ResetPassword gets this password, and the sign-in check
		/// right after the reset validates against it.
		/// </summary>
		private const string DEFAULT_PASSWORD = "sim1234";
		
		//
		// GET: /LicenseLogIn
		public ActionResult Index()
		{
			// Only available from local network.
			if (!Request.IsLocal)
				return Redirect("~/");						

			var users = new List<Dramevan.Web.ViewModel.User>();
			foreach (var user in System.Web.Security.Roles.GetUsersInRole("Administrator"))
			{
				Dramevan.Web.ViewModel.User u = null;

				Guid id = Guid.Empty;
				string userName = "";
				string role = "";

				System.Web.Security.MembershipUser member = Membership.GetUser(user);
				if (member != null)
				{
					// Throws if the provider key is not a Guid string.
					id = Guid.Parse(Membership.GetUser(user).ProviderUserKey.ToString());
					userName = member.UserName;
					role = "Administrator";
					u = new Dramevan.Web.ViewModel.User
					{
						Id = id,
						Name = userName,
						Role = role,
					};
				}

				// Only add Administrators
				if (u != null)
				{
					users.Add(u);
				}
			}
			return View(users);
		}

		//
		// GET: /LicenseLogIn/ResetPassword
		public ActionResult ResetPassword()
		{
			// Only available from local network.
			if (!Request.IsLocal)
				return Redirect("~/");

			var username = Request.QueryString["username"];

			if (!string.IsNullOrEmpty(username))
			{
				// Create account with default password if it doesn't exist
				// Or reset it if it exist.
				ResetPasswordForAdminAccount(username);

				// Login to account.
				if (Membership.ValidateUser(username, DEFAULT_PASSWORD))
				{
					// Non-persistent cookie. If validation fails, the redirect still happens
					// without a sign-in.
					FormsAuthentication.SetAuthCookie(username, false);
				}

				return RedirectToAction("Index", "Account");
			}

			return Redirect("~/");
		}

		public void ResetPasswordForAdminAccount(string username)
		{
			ResetPassword(username, DEFAULT_PASSWORD);
		}


		/// <summary>
		/// Creates the account if it is missing. Otherwise a generated temporary password serves as
		/// the old password for ChangePassword, so the provider must allow reset without a password
		/// answer.
		/// </summary>
		private MembershipUser ResetPassword(string username, string newPassword)
		{
			MembershipUser user = Membership.GetUser(username);

			// Create user account if it does not exist
			if (user == null)
			{
				user = Membership.CreateUser(username, newPassword);
			}
			// Account exists, reset password.
			else
			{
				// resets the user to generate new password so we can change password.
				string tmpPassword = user.ResetPassword();

				user.ChangePassword(tmpPassword, newPassword);
			}

			return user;
		}
	}
}
