using System.ComponentModel.DataAnnotations;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The log-on form (AccountController.LogOn).</summary>
    public class LogOnModel
    {
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [Display(Name = "Remember me?")]
        public bool RememberMe { get; set; }
    }

    /// <summary>A new user (AccountController.CreateUser).</summary>
    public class CreateUserModel
    {
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        [Required]
        public string Role { get; set; }

        public bool LoginAfterCreation { get; set; }
    }

    /// <summary>A user's e-mail, role and password (AccountController.Edit).</summary>
    public class EditUserModel
    {
        [Required]
        public string UserName { get; set; }

        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        [Required]
        public string Role { get; set; }

        [DataType(DataType.Password)]
        public string OldPassword { get; set; }

        [DataType(DataType.Password)]
        public string NewPassword { get; set; }
    }

    /// <summary>The user whose new password is mailed (AccountController.ForgotPassword).</summary>
    public class ForgotPasswordModel
    {
        [Required]
        public string Username { get; set; }
    }

    /// <summary>Where the new password was mailed to, or why it was not (PasswordEmailSend).</summary>
    public class SendMailModel
    {
        public string SendTo { get; set; }
        public string ErrorMessage { get; set; }
    }
}
