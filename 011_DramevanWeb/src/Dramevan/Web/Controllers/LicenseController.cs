/*
 * Handles license acceptance, manual activation and adding a license key, keeping one License
 * record per running application in the unit of work. A license key is turned into a LicenseInfo
 * by LicenseHelper and validated before anything is stored. AddLicense tries automatic activation
 * first and falls back to ManualActivation, passing the key on. Both activation paths accept the
 * license only when the activation result matches LicenseInfo.ActivationOk, then insert or update
 * the record and redirect to the SimViewer or Simulation start page depending on
 * SiteConfiguration.IsSimViewer.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Dramevan.Poco;
using Dramevan.Repositories;
using Dramevan.Repositories.Interfaces;
using Dramevan.Shared;
using Dramevan.Web.Helpers;
using Dramevan.Web.Realtime;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Controllers
{
  public class LicenseController : Controller
  {
    /// <summary>
    /// Used only to read, insert, delete and save License records.
    /// </summary>
    private IUnitOfWork _unitOfWork;

    public LicenseController(IUnitOfWork unitOfWork)
    {
      _unitOfWork = unitOfWork;
    }

    public ActionResult LicenseAgreement()
    {
      return View();
    }

    [HttpPost]
    public ActionResult LicenseAgreement(string yesNoBtn)
    {
      // The posted button value picks the branch; any value other than "Yes" or "No", including
      // null, falls through and shows the agreement again.
      switch (yesNoBtn)
      {
        case "Yes":
            // The accepted flag is set before redirecting, so the target page can see that the
            // agreement was accepted.
            LicenseHelper.AcceptedLicenseAgreement = true;
            if (SiteConfiguration.IsSimViewer)
            {
                 return RedirectToAction("Index", "SimViewer");
            }
            else
            {
                return RedirectToAction("Index", "Simulation");
            }
        case "No":
            if (SiteConfiguration.IsSimViewer)
            {
              // In SimViewer mode, declining removes the first License record whose MacroNumber is
              // 85 or 87 and returns to the viewer; in the other mode it shows the uninstall page.
              var licenseToDelete = _unitOfWork.License
                  .Get()
                  .Where(x => x.MacroNumber == 85 || x.MacroNumber == 87)
                  .FirstOrDefault();

              _unitOfWork.License.Delete(licenseToDelete);

              _unitOfWork.Save();

              return RedirectToAction("Index", "SimViewer");
            }
            else
            {
              return View("UnInstall");
            }
      }
      return View();
    }

    public ActionResult UnInstall()
    {
        return View();
    }

    public ActionResult ReInstall()
    {
        return View();
    }

    public ActionResult InvalidLicense()
    {
        return View();
    }

    public ActionResult ManualActivation(string licenseKey)
    {
        LicenseInfo licenseInfo = LicenseHelper.GetLicenseInfo(licenseKey);
        // ActivationCode stays null when no LicenseInfo could be built from the key, so the form
        // still renders with only the key filled in.
        ManualActivationModel model = new ManualActivationModel
        {
            LicenseKey = licenseKey,
            ActivationCode = licenseInfo == null ? null : licenseInfo.ActivationCode
        };

        // A validation failure does not stop the page: the error is added to ModelState and
        // logged, and the form is shown with the message.
        try
        {
            LicenseHelper.Validate(licenseInfo);
        }
        catch (Exception e)
        {
            ModelState.AddModelError(string.Empty, e);
            LoggerManager.LogException(e);
        }

        return View(model);
    }

    [HttpPost]
    public ActionResult ManualActivation(ManualActivationModel manualActivationModel)
    {
        // An invalid model skips all license work and returns the posted form as it is.
        if (ModelState.IsValid)
        {
            LicenseInfo licenseInfo = LicenseHelper.GetLicenseInfo(manualActivationModel.LicenseKey);

            try
            {
                LicenseHelper.Validate(licenseInfo);
            }
            catch (Exception exc)
            {
                ModelState.AddModelError(string.Empty, exc.Message);
                LoggerManager.LogException(exc);

                // Validation errors return early, so licenseInfo is only used below after Validate
                // has passed.
                return View(manualActivationModel);
            }

            // The user's activation result is accepted only if LicenseHelper finds it matches the
            // ActivationOk value derived from the key; otherwise the mismatch messages are shown.
            if (LicenseHelper.ValidateActivationOkString(manualActivationModel.ActivationResult, licenseInfo.ActivationOk))
            {
              short macroNumber = LicenseHelper.GetRunningApplicationMacroNumber();

              // The record is looked up by the running application's macro number, but it is
              // written with licenseInfo.MacroNumber, so the two must agree for the next lookup to
              // find the same row.
              var licenseToUpdate =
                _unitOfWork.License.Get().Where(x => x.MacroNumber == macroNumber).FirstOrDefault();
                if (licenseToUpdate == null)
                {
                  licenseToUpdate = new License();
                  // A new record is inserted before its fields are set and is then filled by the
                  // block below, so insert and update share one code path.
                  _unitOfWork.License.Insert(licenseToUpdate);
                }
              {
                licenseToUpdate.LicenseKey = manualActivationModel.LicenseKey;
                licenseToUpdate.MacroNumber = licenseInfo.MacroNumber;
                licenseToUpdate.ActivationOk = licenseInfo.ActivationOk;
              }
              _unitOfWork.Save();

              if (SiteConfiguration.IsSimViewer)
              {
                return RedirectToAction("Index", "SimViewer");
              }
              else
              {
                return RedirectToAction("Index", "Simulation");
              }
            }
            else
            {
                // Adds the three possible causes of a mismatch as model errors and falls through
                // to re-show the form.
                ActivationCodeMismatch();
            }
        }

        return View(manualActivationModel);
    }

    /// <summary>
    /// Adds three model-wide errors, each a possible reason the activation result did not match.
    /// </summary>
    private void ActivationCodeMismatch()
    {
      ModelState.AddModelError("", AppResources.License_LicenseKeyActivatedOtherPCMessage);
      ModelState.AddModelError("", AppResources.License_PCChangedHardwareMessage);
      ModelState.AddModelError("", AppResources.License_PCChangedOSMessage);
    }

    public ActionResult AddLicense()
    {
      return View();
    }

    [HttpPost]
    public ActionResult AddLicense(AddLicenseModel addLicenseModel)
    {
      if (ModelState.IsValid)
      {
        LicenseInfo licenseInfo = LicenseHelper.GetLicenseInfo(addLicenseModel.LicenseKey);

        try
        {
          LicenseHelper.Validate(licenseInfo);
        }
        catch (Exception exc)
        {
          ModelState.AddModelError(string.Empty, exc.Message);
          LoggerManager.LogException(exc);

          return View(addLicenseModel);
        }

        string activationResult = null;
        try
        {
          // This will throw an exception in the event that activation fails.
          activationResult = LicenseHelper.Activate(licenseInfo);
        }
        catch (Exception exc)
        {
          LoggerManager.LogException(exc);
                      
          // Any failure of automatic activation sends the user to manual activation, with the key
          // as a route value so the GET action can prefill the form and the activation code.
          return RedirectToAction("ManualActivation", "License", new { licenseKey=addLicenseModel.LicenseKey});
        }

        // Same acceptance rule and upsert as the manual path, but using the result returned by
        // Activate instead of a value the user typed in.
        if (LicenseHelper.ValidateActivationOkString(activationResult, licenseInfo.ActivationOk))
        {
          short macroNumber = LicenseHelper.GetRunningApplicationMacroNumber();

          var licenseToUpdate =
            _unitOfWork.License.Get().Where(x => x.MacroNumber == macroNumber).FirstOrDefault();
            if (licenseToUpdate == null)
            {
              licenseToUpdate = new License();
              _unitOfWork.License.Insert(licenseToUpdate);
            }
          {
            licenseToUpdate.LicenseKey = addLicenseModel.LicenseKey;
            licenseToUpdate.MacroNumber = licenseInfo.MacroNumber;
            licenseToUpdate.ActivationOk = licenseInfo.ActivationOk;
          }
          _unitOfWork.Save();

          if (SiteConfiguration.IsSimViewer)
          {
            return RedirectToAction("Index", "SimViewer");
          }
          else
          {
            return RedirectToAction("Index", "Simulation");
          }
        }
        else
        {
            ActivationCodeMismatch();
        }
      }

      return View(addLicenseModel);
    }
  }
}
