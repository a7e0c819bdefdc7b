/*
 * Controller for SimViewer mode that opens or starts a viewer session, imports CPR card data into
 * a new session, and shuts down services. OpenCPRCardData reads the card through ICPRCardReader,
 * keeps only the episodes whose timestamps were posted, writes them as CPRCardData.xml into a
 * newly created session, and closes that session. Open and New set the SsxFile and IsSaved state
 * on the shared ISimulationManager before showing the "Open" view. StopVideo and Shutdown stop
 * recording, media, cleanup and directory services.
 */
using System.Web.Mvc;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Auth;
using Dramevan.Web.Filters;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using System.Windows;
using System.Collections.Generic;
using Dramevan.CPRCardData;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System;
using DirectoryLib;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ixroTor.Media;

namespace Dramevan.Web.Controllers
{
  /// <summary>
  /// Holds actions related to loading and saving session files
  /// Is only used in SimViewer mode
  /// 
  /// OpenCPRCardData is called in response to a user request to import a Card Data file. This will produce a CPR Card Data session
  /// </summary>
  [InternationalizationAttribute]
  public class SimViewerController : Controller
  {
    private IUnitOfWork _unitOfWork;
    private ISimulationManager _simulationManager;
    private ICPRCardReader _cprCardReader;
    private IDirectoryService _directoryService;
    
    public SimViewerController(IUnitOfWork unitOfWork, ICPRCardReader cprCardReader, ISimulationManager simulationManager, IDirectoryService directoryService)
    {
      _unitOfWork = unitOfWork;
      _simulationManager = simulationManager;
      _cprCardReader = cprCardReader;
      _directoryService = directoryService;
    }

    // Solution to process open EmptyWorkingSet(int hwproc)
    [System.Runtime.InteropServices.DllImport("psapi.dll")]
    static extern int EmptyWorkingSet(IntPtr hwProc);

    [UpdateDatabaseFilter]
    [AuthorizeHardware]
    public ActionResult Index()
    {
      return View();
    }

    [HttpPost]
    public ActionResult OpenCPRCardData(string[] cprCardDataEpisodeTimeStamps)
    {
      CardData cprCardData = _cprCardReader.Import();
      // A failed import stops before any session is created; the client gets the error code name
      // as JSON.
      if (cprCardData.ErrorCode != ErrorCode.OK)
        return Json(new {ErrorMessage = cprCardData.ErrorCode.ToString()});

      // The new session gets an empty id, a default date, no disk-space check and empty host and
      // user names.
      Guid newSessionId = _simulationManager.SessionCreate(Guid.Empty,
                                                            default(DateTime),
                                                            checkDiskSpace: false,
                                                            hostname: string.Empty,
                                                            username: string.Empty
                                                            );

      // Only episodes whose TimeStamp is among the posted values become Session elements; an empty
      // selection yields a CPRCardData root with no children.
      List<Episode> sessionEpisodes = cprCardData.Episodes.Where(x => cprCardDataEpisodeTimeStamps.Contains(x.TimeStamp)).ToList();

      // Each DepthBins, RateBins and PauseBins entry becomes its own repeated element, so a
      // Session with 3 depth bins has 3 Depth_mm children.
      XDocument doc = new XDocument(
        new XElement("CPRCardData",
          (from episode in sessionEpisodes
           select new XElement("Session",
                               new XElement("CardNo", cprCardData.CardNo1),
                               new XElement("TimeStamp", episode.TimeStamp),
                               new XElement("Cycles", episode.SeriesTot),
                               new XElement("Compressions", episode.Compressions),
                               new XElement("Duration_Seconds", episode.Duration),
                               new XElement("AverageDepth_mm", episode.AvgDepth),
                               new XElement("AverageRate_perMinute", episode.AvgRate),
                               new XElement("AdequateDepth_Percent", episode.AdqDepth),
                               new XElement("AdequateRate_Percent", episode.AdqRate),
                               new XElement("HandsOnTime_Seconds", episode.FlowTime),
                               (from depth in episode.DepthBins
                                select new XElement("Depth_mm", depth)),
                               (from rate in episode.RateBins
                                select new XElement("Rate_perMinute", rate)),
                               (from pause in episode.PauseBins
                                select new XElement("Pause", pause))))));

      MemoryStream stream = new MemoryStream();
      doc.Save(stream);
      // Rewinds the stream after saving so AddFile reads the XML from the start instead of from
      // the end.
      stream.Seek(0, SeekOrigin.Begin); 
      
      _simulationManager.AddFile(newSessionId, "CPRCardData.xml", stream, false);

      // The session is closed right after the file is added and is not made active.
      _simulationManager.SessionClose(newSessionId, forced: false, setActive: false,maxRecordingTime:false);

      return Json(new {SimulationID = newSessionId});
    }

    [UpdateDatabaseFilter]
    [DramevanAuthorize]
    [AuthorizeHardware]
    public ActionResult Open(string filename)
    {
      ViewData["ssxPath"] = filename;

      _simulationManager.SsxFile = filename;
      // IsSaved is set to true so the freshly opened file counts as unsaved-free.
      _simulationManager.IsSaved = true;

      // Solution to process open EmptyWorkingSet(int hwproc)
      EmptyWorkingSet(System.Diagnostics.Process.GetCurrentProcess().Handle);

      // Launches the external session viewer for the chosen file after the working set is trimmed.
      SilverlightExceptionHandler.LaunchSilverlightFreeSessionViewer(filename, isSession: true);

      return View("Open");
    }

    [UpdateDatabaseFilter]
    [DramevanAuthorize]
    [AuthorizeHardware]
    public ActionResult New()
    {
      // A new session starts with an empty path and no file on the manager.
      ViewData["ssxPath"] = string.Empty;
      _simulationManager.SsxFile = "";
      _simulationManager.IsSaved = true;

      return View("Open");
    }
    
    [HttpPost]
    public ActionResult StopVideo()
    {
      // Nothing is stopped while remote recording is active; otherwise an ongoing recording is
      // closed before the manager shuts down.
      if (!_simulationManager.IsRemoteRecording)
      {
        if (_simulationManager.IsRecording)
          _simulationManager.SessionClose(_simulationManager.GetSimulationId(), false, false,false);

        _simulationManager.Shutdown();
      }

      return Json(true);
    }

    [HttpPost]
    public ActionResult Shutdown()
    {
      // Stops the media module, the cleanup handler and the directory service in this order; no
      // session is closed here.
      MediaModule.Shutdown();
      Cleanup.CleanupHandler.Shutdown();
      _directoryService.Shutdown();

      return Json(true);
    }
  }

}
