/*
 * Accepts an uploaded SSX package, saves it under App_Data/uploads, extracts it into the working
 * directory and reconciles each simulation in it with the database. Index picks an upload view
 * based on the browser version. UploadFile reads the file through RetrieveFileFromRequest.
 * SimFilesToActivities turns the extracted file structures into activities keyed by the same
 * Guids, and the import loop then adds, updates, deletes or ignores each one according to its
 * database status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dramevan.Web.Helpers;
using Dramevan.Repositories.Interfaces;

namespace Dramevan.Web.Controllers
{
	public class SsxImportController : Controller
	{
		IUnitOfWork _unitOfWork;
		/// <summary>
		/// Holds the files accepted by this controller instance; UploadFile rejects a file whose
		/// name is already in this list.
		/// </summary>
		List<UploadedFile> Uploads = new List<UploadedFile>();
		
		public SsxImportController(IUnitOfWork unitOfWork)
		{
			_unitOfWork = unitOfWork;
		}
		
		public ActionResult Index()
		{
			if (BrowserSupportsFileApi())
				return View("SsxUpload");

			return View("SsxUploadNoFileApi");
		}
		
		/// <summary>
		/// Returns false only for a listed browser older than its threshold. For example, Firefox
		/// 3.5 fails the 3.6 check, while Firefox 3.6 or an unlisted browser passes.
		/// </summary>
		private bool BrowserSupportsFileApi()
		{
			var userAgent = Request.Browser.Type.ToLowerInvariant();
			var majorVersion = Request.Browser.MajorVersion;
			var minorVersion = Request.Browser.MinorVersion;

			// Microsoft Internet Explorer 10 and later http://msdn.microsoft.com/en-us/library/hh673569(v=vs.85).aspx
			// http://en.wikipedia.org/wiki/Firefox_version_history
			// http://en.wikipedia.org/wiki/Google_Chrome_version_history
			// http://en.wikipedia.org/wiki/Safari_version_history
			// http://en.wikipedia.org/wiki/Opera_version_history

			return
				!(userAgent.Contains("ie") && majorVersion < 10) &&
				!(userAgent.Contains("firefox") && (majorVersion < 3 || ((majorVersion == 3) && (minorVersion < 6)))) &&
				!(userAgent.Contains("chrome") && majorVersion < 13) &&
				!(userAgent.Contains("safari") && majorVersion < 6) &&
				!(userAgent.Contains("opera") && (majorVersion < 11 || ((majorVersion == 11) && (minorVersion < 1))));
		}

		[HttpPost]
		public ActionResult UploadFile()
		{
				var postedFile = RetrieveFileFromRequest();
				// RetrieveFileFromRequest leaves the name null when the request carries no file,
				// so empty requests stop here.
				if (postedFile.Filename == null || Uploads.Any(f => f.Filename.Equals(postedFile.Filename)))
					return RedirectToAction("Index");

				Uploads.Add(postedFile);
				
				var path = Server.MapPath("~/App_Data/uploads"); 
				Directory.CreateDirectory(path);
				// Path.GetFileName keeps only the last segment of the client-supplied name, and
				// FileMode.Create replaces an earlier upload with the same name.
				path = Path.Combine(path, Path.GetFileName(postedFile.Filename));


				using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
					fileStream.Write(postedFile.Contents, 0, postedFile.Contents.Length);


				// Extract and index saved file...
				var mainPath = SiteConfiguration.WorkingDirectory(_unitOfWork);
				var ssxPath = SsxHelper.Extract(path, "", mainPath);
				var simFileStructures = FileSystem.ExaminePath(ssxPath);
				// The keys of simActivities are a subset of the keys in simFileStructures, so the
				// indexer lookups below always find an entry.
				var simActivities = SimFilesToActivities(simFileStructures);


				var db = new DbAdapter(new SimViewInstallation(Server.MapPath("~/")));

				int simAdded = 0;
				int simUpdated = 0;
				int simIgnored = 0;
				int simDeleted = 0;

				
				// Step - Examine database
				foreach (var pair in simActivities)
				{
					var dbStatus = db.SimStatus(pair);

					// Add to database, place on server
					if (dbStatus == DbAdapter.SimulationStatus.NotExists)
					{
						var hardwareIdMap = db.AddSimulation(pair.Key, pair.Value, simFileStructures[pair.Key]);

						// The hardware id map returned by AddSimulation is written back into the
						// simulation file only after the database entry exists.
						var fileXml = new XmlSimulation(simFileStructures[pair.Key].SimFile);
						// Update hardware ids in the simulation file (after the simulation was added)
						fileXml.UpdateHardwareIds(hardwareIdMap);

						simAdded++;
					}
					// Update server paths (files may have been moved, or altered)
					else if (dbStatus == DbAdapter.SimulationStatus.ExistsFilesMissing)
					{
						db.UpdateSimulationFilePaths(pair.Key, pair.Value, simFileStructures[pair.Key]);
						simUpdated++;
					}
					// Simulation exist, but dramevan.ssx file does not!
					else if (dbStatus == DbAdapter.SimulationStatus.NotExistsButHasDramevan)
					{
						// We don't add files with weird or missing dramevan.ssx
						// Remove this file and its content
						var simDir = Path.GetDirectoryName(simFileStructures[pair.Key].SimFile);
						if(!string.IsNullOrEmpty(simDir) && Directory.Exists(simDir))
						{
							Directory.Delete(simDir, true);
							simDeleted++;
						}
					}
					// Skipped
					else
					{
						simIgnored++;
					}

				}

				return RedirectToAction("Index");
		}
		
		
		
		/// <summary>
		/// Takes the first multipart file if there is one; otherwise it reads the raw request body
		/// and takes the name and type from the X-File-Name and X-File-Type headers. With neither
		/// present, every value stays null and FileSize is 0.
		/// </summary>
		private UploadedFile RetrieveFileFromRequest()
		{
				string filename = null;
				string contentType = null;
				byte[] contents = null;

				// Plain old form post
				if (Request.Files.Count > 0)
				{
					var file = Request.Files[0];

					contents = new byte[file.ContentLength];
					file.InputStream.Read(contents, 0, file.ContentLength);
	        	
	        	    contentType = file.ContentType;
	        	    filename = file.FileName;
				}

				// Semi-legacy code: In this mode we expect the file contents to be
				// a raw content string.
				else if (Request.ContentLength > 0)
				{
					contents = new byte[Request.ContentLength];
					Request.InputStream.Read(contents, 0, Request.ContentLength);

					filename = Request.Headers["X-File-Name"];
					contentType = Request.Headers["X-File-Type"];
				}

				return new UploadedFile
				{
					Filename = filename,
					ContentType = contentType,
					FileSize = contents != null ? contents.Length : 0,
					Contents = contents,
				};
		}


		/// <summary>
		/// Skips structures with no simulation file, files that yield no activity, and activities
		/// that fail XmlSimulation.VerifyIntegrity. Each kept activity keeps its structure's Guid,
		/// and because those Guids come from a dictionary, Add never meets a duplicate key.
		/// </summary>
		private IDictionary<Guid, SimActivity> SimFilesToActivities(IDictionary<Guid, SimulationFileStructure> simFileStructures)
		{
			IDictionary<Guid, SimActivity> activities = new Dictionary<Guid, SimActivity>();

			// Go through the files that we've found, and create SImActivities
			foreach (var struc in simFileStructures)
			{
				if (struc.Value == null || string.IsNullOrEmpty(struc.Value.SimFile)) 
					continue;
				
				// Extract stuff from simulation XML.
				var actXml = new XmlSimulation(struc.Value.SimFile);
				var activity = actXml.SimActivity;

				if (activity == null)
					continue;


				if (!XmlSimulation.VerifyIntegrity(activity, struc.Value))
				{
					continue;
				}
						
				activities.Add(new KeyValuePair<Guid, SimActivity>(struc.Key, activity));
			}

			return activities;
		}
		
		
		
		public class UploadedFile
		{
			public int FileSize { get; set; }
			public string Filename { get; set; }
			public string ContentType { get; set; }
			public byte[] Contents { get; set; }
		}
	}
}
