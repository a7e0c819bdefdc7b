/*
 * Copies the dramevan.sdf database file into a "DB Backups" folder on a repeating timer and keeps
 * only the ten newest files there. The constructor starts a thread that creates the timer, whose
 * callback BackupDatabase runs at once and then every frequency seconds. Stop and Dispose halt and
 * release the timer. Failures inside a backup are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dramevan.Repositories.Interfaces;
using System.Threading;
using Dramevan.Shared;
using System.IO;

namespace Dramevan.Web.Helpers
{
	public class DatabaseHelper : IDisposable
	{
		private volatile bool _shouldStop;
		private IUnitOfWork _unitOfWork;
		private Timer _databaseBackupTimer;
		private Object thisLock = new Object();
		private int _frequency;
		private Thread _activeThread;

		public bool IsStarted
		{
			get;
			set;
		}

		private AutoResetEvent WaitHandle = new AutoResetEvent(false);

		public DatabaseHelper(int frequency)
		{
			this.IsStarted = false;
			this._frequency = frequency;
			Start();
		}

		#region Helper methods

		public void Start()
		{
			this._activeThread = new Thread(new ThreadStart(StartTimer));
			this._activeThread.Start();
			this.IsStarted = true;
		}

		public void Stop()
		{
			this._databaseBackupTimer.Change(Timeout.Infinite, Timeout.Infinite);
			WaitHandle.Set();
			_databaseBackupTimer.Dispose();
		}

		//We need to start the timer running within a thread
		//otherwise the resource could not be disposed/free
		private void StartTimer()
		{
			// A due time of 0 runs the first backup immediately; the period is in milliseconds, so
			// a frequency of 3600 repeats hourly.
			this._databaseBackupTimer = new Timer(BackupDatabase, null, 0, _frequency*1000);
		}

		#endregion

		#region Timer methods

		public void BackupDatabase(Object o)
		{
			// Timer callbacks can overlap on pool threads; the lock keeps backups and cleanup from
			// running concurrently.
			lock (thisLock)
			{	
				string watcherFolder  = System.Configuration.ConfigurationManager.AppSettings["pathToSaveFiles"];
				string dbBackupFolder = System.IO.Path.Combine(watcherFolder, "DB Backups");

				// The name is the local time to the second, so two backups in the same second
				// collide; File.Copy, which does not overwrite, then throws and the error is
				// logged.
				string dbBackupFilePath = String.Format("{0}_dramevan.sdf", DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
				dbBackupFilePath = System.IO.Path.Combine(dbBackupFolder, dbBackupFilePath);

				try
				{
					if (!System.IO.Directory.Exists(dbBackupFolder))
						System.IO.Directory.CreateDirectory(dbBackupFolder);
				}
				catch (Exception exc)
				{
					CSharp.Library.Log.Logger.Instance.LogException(exc, "Backup database - CreateDirectory failed.");
				}

				var dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory").ToString();
				var dbFilePath = System.IO.Path.Combine(dataDirectory, "dramevan.sdf");

				try
				{
					if (System.IO.File.Exists(dbFilePath))
						System.IO.File.Copy(dbFilePath, dbBackupFilePath);
				}
				catch (Exception exc)
				{
					CSharp.Library.Log.Logger.Instance.LogException(exc, "Error backing up database.");
				}

				CleanupDbBackups(dbBackupFolder);
			}
		}

		#endregion

		#region Cleanup methods

		private void CleanupDbBackups(string directoryPath)
		{
			try
			{
				DirectoryInfo dir = new DirectoryInfo(directoryPath);
				// Every file in the folder counts, newest first by creation time; with 12 files
				// the two oldest are deleted and ten remain.
				var orderedFiles = dir.GetFiles().OrderByDescending(p => p.CreationTime).ToArray();
				var listFiles = new List<FileInfo>(orderedFiles);

				while (listFiles.Count > 10)
				{
					var lastFile = listFiles[listFiles.Count - 1];
					lastFile.Delete();
					listFiles.RemoveAt(listFiles.Count - 1);
				}
			}
			catch (Exception exc)
			{
				CSharp.Library.Log.Logger.Instance.LogException(exc, "Error cleaning up database backups.");
			}
		}

		#endregion

		public void Dispose()
		{
			this._shouldStop = true;
			this.Stop();
		}
	}
}
