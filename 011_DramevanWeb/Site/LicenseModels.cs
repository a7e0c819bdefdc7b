using System.ComponentModel.DataAnnotations;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The licence key that LicenseController.AddLicense decodes and activates online.</summary>
    public class AddLicenseModel
    {
        [Required]
        [Display(Name = "License key")]
        public string LicenseKey { get; set; }
    }

    /// <summary>
    /// LicenseController.ManualActivation: the activation code shown for the key, to be activated elsewhere, and the
    /// activation result typed back in.
    /// </summary>
    public class ManualActivationModel
    {
        [Required]
        [Display(Name = "License key")]
        public string LicenseKey { get; set; }

        [Display(Name = "Activation code")]
        public string ActivationCode { get; set; }

        [Required]
        [Display(Name = "Activation result")]
        public string ActivationResult { get; set; }
    }
}
