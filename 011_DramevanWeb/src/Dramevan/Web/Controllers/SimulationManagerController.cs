/*
 * Admin page for inspecting and driving the shared ISimulationManager: recording state, current
 * session, SSX file and each camera's capture graph. Index builds a DeviceDebugModel by combining
 * each graph's status with the Device row and its DeviceProperties from the database. The actions
 * reload graphs, deactivate all devices, close the session, start or stop recording, or recycle
 * the IIS application pool, and all but IsRecording redirect back to Index. Access is allowed in
 * SimViewer mode, or otherwise only to authenticated Administrators.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Auth;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using dramevan;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Web.Security;

namespace Dramevan.Web.Controllers
{
  /// <summary>
  /// Usage: Index was previously under Admin in SimulationController. This controller hosts a page for the resurrected SimulationManager.
  ///        Created when investigating an issue of premature session close.
  /// </summary>
  public class SimulationManagerController : Controller
  {
    private ISimulationManager _simulationManager;
    private IUnitOfWork _unitOfWork;

    public SimulationManagerController(ISimulationManager simulationManager, IUnitOfWork unitOfWork)
    {
      _simulationManager = simulationManager;
      _unitOfWork = unitOfWork;
    }

    [AuthorizeHardware]
    public ActionResult Index()
    {
      // Same rule as IsManagerAllowed, but this check also logs the redirect through
      // ElmahController.
      if (!SiteConfiguration.IsSimViewer)
      {
        if (!User.Identity.IsAuthenticated || !Roles.IsUserInRole("Administrator"))
        {
          ElmahController.Log("Redirecting to Home from SimulationManager");
          return Redirect("~/");
        }
      }

      DeviceDebugModel simulationManagerViewModel = new DeviceDebugModel();

      simulationManagerViewModel.IsRecording = _simulationManager.IsRecording;
      simulationManagerViewModel.SimulationId = _simulationManager.GetSimulationId();
      simulationManagerViewModel.IsRemoteRecording = _simulationManager.IsRemoteRecording;
      simulationManagerViewModel.SsxFile = _simulationManager.SsxFile;

      foreach (KeyValuePair<Camera, IGraph> deviceAndGraph in _simulationManager.DevicesAndGraphs)
      {
        string statusMessage = string.Empty;
        IGraph graph = deviceAndGraph.Value;
        // The status message comes back through an out parameter and is shown together with
        // getError.
        graph.getStatusMessage(out statusMessage);

        DeviceDebugModel.Device debugDevice = new DeviceDebugModel.Device()
        {
          Error = graph.getError(),
          ErrorMessage = statusMessage,
          Frames = (graph != null ? graph.GetFrameCount() : -1),
          OnFrameSubscriberCount = (graph != null ? graph.GetOnFrameSubscriberCount() : -1)
        };

        // The camera's "id" property is matched to Device.Id, with DeviceProperties loaded eagerly
        // so each property can be copied as a tag/value pair.
        var device = _unitOfWork.Device.Find(x => x.Id == Convert.ToInt32(deviceAndGraph.Key.getCSharpProperty("id")), new[] { "DeviceProperties" })
            .SingleOrDefault();
        debugDevice.Properties.Add("id", deviceAndGraph.Key.getCSharpProperty("id"));
        device.DeviceProperties.ToList().ForEach(p => debugDevice.Properties.Add(p.Tag, p.Value));

        simulationManagerViewModel.Devices.Add(debugDevice);
      }

      return View(simulationManagerViewModel);
    }


    private bool IsManagerAllowed()
    {
      // True in SimViewer mode for any user, otherwise only for an authenticated user in the
      // Administrator role.
      return SiteConfiguration.IsSimViewer || (User.Identity.IsAuthenticated && Roles.IsUserInRole("Administrator"));
    }

    public ActionResult ReCreateFailedDevices()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      _simulationManager.LoadGraphs(true, false);
      return RedirectToAction("Index");
    }

    public ActionResult DeActivatedAllDevices()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      // Every device is marked inactive and saved before LoadGraphs runs, so the reload sees the
      // deactivated devices.
      _unitOfWork.Device.GetAll().ToList().ForEach(device => {device.Active = false; _unitOfWork.Device.Update(device);  });
      _unitOfWork.Save();
      _simulationManager.LoadGraphs(true, false);
      return RedirectToAction("Index");
    }

    public ActionResult StopSession()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      // Closes the current session by its id; the three false arguments are passed as given.
      _simulationManager.SessionClose(_simulationManager.GetSimulationId(), false,false, false);
      return RedirectToAction("Index");
    }

    public ActionResult StartRecording()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      _simulationManager.StartRecording(_simulationManager.GetSimulationId());
      return RedirectToAction("Index");
    }

    public ActionResult StopRecording()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      _simulationManager.StopRecording(_simulationManager.GetSimulationId(), false);
      return RedirectToAction("Index");
    }

    public ActionResult IsRecording()
    {
      // Has no access check and allows GET, so it can be polled.
      return Json(_simulationManager.IsRecording, JsonRequestBehavior.AllowGet);
    }

    public ActionResult StopAppPool()
    {
      if (!IsManagerAllowed()) return Redirect("~/");
      // The pool name comes from the APP_POOL_ID server variable and is used to build the IIS ADSI
      // path on this machine.
      string appPoolID = Request.ServerVariables["APP_POOL_ID"];
      string appPoolPath = "IIS://" + System.Environment.MachineName + "/W3SVC/AppPools/" + appPoolID;

      try
      {
        DirectoryEntry appPool = new System.DirectoryServices.DirectoryEntry(appPoolPath);

        // Recycles the pool through the directory entry's "Recycle" method.
        appPool.Invoke("Recycle", null);

      }
      catch (Exception e)
      {
        Helpers.LoggerManager.LogException(e);
        // Errors are logged and written into the response, but the redirect to Index still
        // follows.
        Response.Write(e.ToString());
      }

      return RedirectToAction("Index");
    }
  }
}
