/*
 * Starts an SSX export for a given id and reports its progress as JSON. Export creates a fresh
 * upload id, passes it to the view and to SimManagerHelper.ExportSsx, and GetExportStatus reads
 * the status stored under that id.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Dramevan.Repositories.Interfaces;
using Dramevan.Poco;
using System.IO.Compression;
using Dramevan.Shared;
using Dramevan.Web.JsonModel;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Controllers
{
	public class SimManagerController : Controller
	{
		private	  IUnitOfWork _unitOfWork;
		private   ISimulationManager _simulationManager;

		#region Constructor

		public SimManagerController(ISimulationManager simulationManager, IUnitOfWork unitOfWork)
		{
			_unitOfWork = unitOfWork;
            _simulationManager = simulationManager;
		}

		#endregion

		# region Export SSX

		public ActionResult Export(Guid id)
		{
			SimManagerHelper.AdvertizeToBeacon();

			Guid uploadId = Guid.NewGuid();

			ViewBag.uploadId = uploadId;

            SimManagerHelper.ExportSsx(id, uploadId, _unitOfWork, _simulationManager);

            return View();
		}

		[HttpGet]
		public ActionResult GetExportStatus(Guid id)
		{
			bool done = false;
			bool failed = false;

			int percentage = 0;
			string redirectUrl = "";
			string message = "";

			UploadInfo info;
			// An unknown id yields done = false with zero percentage and empty text. A finished
			// export reports only failed and redirectUrl, leaving percentage and message at their
			// defaults.
			if (SimManagerHelper.TryGetUploadStatus(id, out info))
			{
				if (info.done)
				{
					done = true;
					failed = info.failed;
					redirectUrl = info.redirectUrl;
				}
				else
				{
					percentage = info.percentage;
					message = info.progressText;
				}
			}

			// AllowGet is required for MVC to return JSON to a GET request.
			return Json(new { done = done, failed = failed, percentage = percentage, redirectUrl = redirectUrl, message = message }, JsonRequestBehavior.AllowGet);
		}

		#endregion
	}
}
