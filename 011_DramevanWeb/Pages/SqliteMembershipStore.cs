using System;
using System.Collections.Specialized;
using System.Web.Security;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Mono's SQLite membership provider (System.Web.Security.SqliteMembershipProvider, internal) with three differences:
    /// users are stored with an empty password answer instead of NULL, because Mono's ResetPassword reads the answer with
    /// GetString, which fails on NULL (AccountController.ForgotPassword resets the password of users created without one);
    /// a new user's password has at least the settings' length; a deleted user also leaves its roles, as with ASP.NET's SQL providers (AccountController counts the administrators).
    /// </summary>
    public class SqliteMembershipStore : MembershipProvider
    {
        private MembershipProvider _store;

        public override void Initialize(string name, NameValueCollection config)
        {
            _store = (MembershipProvider)Activator.CreateInstance(typeof(Membership).Assembly.GetType("System.Web.Security.SqliteMembershipProvider"), true);
            _store.Initialize(name, config);
            base.Initialize(name, new NameValueCollection());
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer,
            bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // Mono's provider does not check the length that the settings ask (minRequiredPasswordLength), as ASP.NET's providers do
            if (password == null || password.Length < MinRequiredPasswordLength) { status = MembershipCreateStatus.InvalidPassword; return null; }
            return _store.CreateUser(username, password, email, passwordQuestion, passwordAnswer ?? string.Empty, isApproved, providerUserKey, out status);
        }

        /// <summary>With its related data, as ASP.NET's SQL provider: the user leaves its roles (kept by Mono's role provider apart).</summary>
        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            if (deleteAllRelatedData && Roles.Enabled && Roles.GetRolesForUser(username).Length > 0)
                Roles.RemoveUserFromRoles(username, Roles.GetRolesForUser(username));
            return _store.DeleteUser(username, deleteAllRelatedData);
        }

        public override string ApplicationName { get { return _store.ApplicationName; } set { _store.ApplicationName = value; } }
        public override bool EnablePasswordReset { get { return _store.EnablePasswordReset; } }
        public override bool EnablePasswordRetrieval { get { return _store.EnablePasswordRetrieval; } }
        public override int MaxInvalidPasswordAttempts { get { return _store.MaxInvalidPasswordAttempts; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return _store.MinRequiredNonAlphanumericCharacters; } }
        public override int MinRequiredPasswordLength { get { return _store.MinRequiredPasswordLength; } }
        public override int PasswordAttemptWindow { get { return _store.PasswordAttemptWindow; } }
        public override MembershipPasswordFormat PasswordFormat { get { return _store.PasswordFormat; } }
        public override string PasswordStrengthRegularExpression { get { return _store.PasswordStrengthRegularExpression; } }
        public override bool RequiresQuestionAndAnswer { get { return _store.RequiresQuestionAndAnswer; } }
        public override bool RequiresUniqueEmail { get { return _store.RequiresUniqueEmail; } }

        public override bool ChangePassword(string username, string oldPassword, string newPassword) { return _store.ChangePassword(username, oldPassword, newPassword); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { return _store.ChangePasswordQuestionAndAnswer(username, password, newPasswordQuestion, newPasswordAnswer); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { return _store.FindUsersByEmail(emailToMatch, pageIndex, pageSize, out totalRecords); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { return _store.FindUsersByName(usernameToMatch, pageIndex, pageSize, out totalRecords); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { return _store.GetAllUsers(pageIndex, pageSize, out totalRecords); }
        public override int GetNumberOfUsersOnline() { return _store.GetNumberOfUsersOnline(); }
        public override string GetPassword(string username, string answer) { return _store.GetPassword(username, answer); }
        public override MembershipUser GetUser(string username, bool userIsOnline) { return _store.GetUser(username, userIsOnline); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { return _store.GetUser(providerUserKey, userIsOnline); }
        public override string GetUserNameByEmail(string email) { return _store.GetUserNameByEmail(email); }
        public override string ResetPassword(string username, string answer) { return _store.ResetPassword(username, answer); }
        public override bool UnlockUser(string userName) { return _store.UnlockUser(userName); }
        public override void UpdateUser(MembershipUser user) { _store.UpdateUser(user); }
        public override bool ValidateUser(string username, string password) { return _store.ValidateUser(username, password); }
    }
}
