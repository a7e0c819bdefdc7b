/*
 * Copies .dialg log files into the default ELMAH error log and then sends the browser to the ELMAH
 * page. A static helper also logs plain messages there.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dramevan.Web.Helpers;
using Elmah;

namespace Dramevan.Web.Controllers
{
	public class ElmahController : Controller
	{
		public ActionResult Index()
		{
			var log = ErrorLog.GetDefault(System.Web.HttpContext.Current);
			var errorLogEnties = new List<ErrorLogEntry>();
			// Reads every existing entry so that AddElmahLog can skip files imported on an earlier
			// visit.
			log.GetErrors(0, int.MaxValue, errorLogEnties);

			Directory.GetFiles(SiteConfiguration.LogFilePath, "*.dialg").ToList().ForEach(file =>
				{
					// Falls back to the current UTC time when the creation time cannot be read.
					// Any failure while adding a file is swallowed, so the remaining files are
					// still imported.
					var timestamp = System.DateTime.UtcNow;
					try
					{
						var fi = new FileInfo(file);
						timestamp = fi.CreationTimeUtc;
					}
					catch (System.Exception)
					{
					}

					try
					{
						AddElmahLog(file, errorLogEnties, timestamp);
					}
					catch (System.Exception)
					{
					}
				});

			return Redirect("~/elmah.axd");
		}

		private void AddElmahLog(string file, List<ErrorLogEntry> errorLogEnties, System.DateTime timestamp)
		{
			var log = ErrorLog.GetDefault(System.Web.HttpContext.Current);
			// The 36 characters just before the last dot become the file's id and are stored as
			// HostName, which is the field the duplicate check compares. A shorter name makes
			// Substring throw, and Index swallows that exception.
			var id = file.Substring(file.LastIndexOf('.') - 36, 36);
			if (!errorLogEnties.Any(x => x.Error.HostName == id))
			{
				log.Log(new Error
				{
					Message = Path.GetFileName(file),
					Time = timestamp,
					Type = "Dialg file",
					HostName = id,
					WebHostHtmlMessage = string.Format("<div>Download log</div><a href=\"{1}\">{0}</a></br><div>Show log</div><a href=\"{2}\">{0}</a>",
						Path.GetFileName(file),
						Url.Action("Download", "Log", new { file = Path.GetFileName(file) }),
						Url.Action("Show", "Log", new { file = Path.GetFileName(file) })),
				}
				);
			}
		}

		public static void Log(string errorString)
		{
			var log = ErrorLog.GetDefault(System.Web.HttpContext.Current);
			log.Log(new Error(new System.Exception(errorString)));

		}

	}
}
