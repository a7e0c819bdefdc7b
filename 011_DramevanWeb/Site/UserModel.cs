using System;

namespace Dramevan.Web.ViewModel
{
    /// <summary>A membership user as the user lists show it (AccountController, LicenseLogInController).</summary>
    public class User
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Role { get; set; }
        public bool IsDeletable { get; set; }
    }
}
