/*
 * Builds an admin status page listing simulations, file records and the physical files under the
 * working directory. The model is kept in a static field shared by all requests, and a lock makes
 * each rebuild and its read happen as one step. Query parameters can run the cleanup handler first
 * or limit the list to inactive simulations.
 */
using System.Linq;
using System.Web.Mvc;
using Dramevan.Repositories;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;
using System.IO;
using Dramevan.Poco;
using Dramevan.Web.Helpers;
using System;
using System.Collections.Generic;
using File = Dramevan.Poco.File;
using System.Web.Security;

namespace Dramevan.Web.Controllers
{
  public class StatusController : Controller
  {
    private IUnitOfWork _unitOfWork;
    private const int PageStart = 0;
    private const int PageSize = 9;
    /// <summary>
    /// Shared by every request; only replaced or filled while Status_vm_lock is held.
    /// </summary>
    public static StatusViewModel Status_vm = new StatusViewModel();
    private static readonly object Status_vm_lock = new object();

    public StatusController(IUnitOfWork unitOfWork)
    {
      _unitOfWork = unitOfWork;
    }

    public ActionResult Index()
    {
      if (!SiteConfiguration.IsSimViewer)
      {
        if (!User.Identity.IsAuthenticated || !System.Web.Security.Roles.IsUserInRole("Administrator"))
        {
          ElmahController.Log("Redirecting to Home from Status");
          return Redirect("~/");
        }
      }

      // "testcleanup=1" runs the cleanup handler before the lists are gathered, so the page shows
      // the state after cleanup.
      if (Request.Params.GetValues("testcleanup") != null && Request.Params.GetValues("testcleanup").FirstOrDefault() == "1")
      {
        Dramevan.Web.Cleanup.CleanupHandler.Cleanup();
      }

      bool activeOnly = false;
      if (Request.Params.GetValues("inactiveonly") != null)
      {
        try
        {
          // Only the exact value "1" turns the filter on; this flag is passed to UpdateModel as
          // inactiveOnly.
          activeOnly = Request.Params.GetValues("inactiveonly").FirstOrDefault() == "1";
        }
        catch (Exception exc)
        {
          LoggerManager.LogException(exc);
          activeOnly = false;
        }
      }

      StatusViewModel vm;
      // Creating, filling and capturing the model under one lock keeps a concurrent request from
      // replacing it halfway; vm keeps this request's instance for the view.
      lock (Status_vm_lock)
      {
        Status_vm = new StatusViewModel();
        UpdateModel(activeOnly);
        vm = Status_vm;
      }

      return View(vm);
    }

    /// <summary>
    /// Clears any lists, then adds simulations with their recordings, files, participants and
    /// instructors, each database file record, and each file under the working directory, all
    /// unchecked.
    /// </summary>
    private void UpdateModel(bool inactiveOnly = false)
    {
      if (Status_vm.Simulations != null)
        Status_vm.Simulations.Clear();
      if (Status_vm.Files != null)
        Status_vm.Files.Clear();
      if (Status_vm.PhysicalFiles != null)
        Status_vm.PhysicalFiles.Clear();

      List<Simulation> simulations = new List<Simulation>();

      if (inactiveOnly)
      {
        simulations = _unitOfWork.Simulation.GetAll(new[] { "Recordings", "Files", "Participants", "Instructors" })
                            .Where(x => x.Active == false).ToList();
      }
      else
      {
        simulations = _unitOfWork.Simulation.GetAll(new[] { "Recordings", "Files", "Participants", "Instructors" })
                            .ToList();
      }

      foreach (var simulation in simulations)
      {
        Status_vm.Simulations.Add(new SimulationSelector() { IsChecked = false, Simulation = simulation });
      }

      foreach (var file in _unitOfWork.Files.GetAll())
      {
        Status_vm.Files.Add(new FileSelector() { IsChecked = false, File = file });
      }

      foreach (string file in Directory.EnumerateFiles(SiteConfiguration.WorkingDirectory(_unitOfWork), "*.*", SearchOption.AllDirectories))
      {
        // Ids are 1-based in enumeration order: three files get Ids 1, 2 and 3.
        Status_vm.PhysicalFiles.Add(new PhysicalFileSelector() { File = new FileInfo(file), Id = Status_vm.PhysicalFiles.Count() + 1, IsChecked = false });
      }

    }
  }
}
