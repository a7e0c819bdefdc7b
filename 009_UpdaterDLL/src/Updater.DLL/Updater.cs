using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

namespace UpdaterHelper
{
  /// <summary>
  /// Manages the update process by checking for availability of updates, downloading the updates and starting the update process
  /// </summary>
  public class Updater : UpdaterInfo
  {
    /// <summary>
    /// Web URL of the new setup package containing the updates
    /// </summary>
    public string updateURL = "";
    /// <summary>
    /// Web URL of the XML file containing a string representation of the version of the setup package containing the updates
    /// </summary>
    public string updateVersionURL = "";
    /// <summary>
    /// Web URL of the full setup package containing the complete new setup
    /// </summary>
    public string fullUpdaterURL = "";
    /// <summary>
    /// Web URL of the XML file containing a string representation of the version of the setup package containing the complete new setup
    /// </summary>
    public string fullUpdaterVersionURL = "";
    /// <summary>
    /// Web URL of the plain text file containing a description of the updates
    /// </summary>
    public string infoURL = "";
    /// <summary>
    /// The current version number of the software
    /// </summary>
    public Version CurrentVersion = new Version();
    /// <summary>
    /// The latest version number of the software released as updates
    /// </summary>
    public Version AvailableVersion = new Version();
    /// <summary>
    /// The latest version number of the software released as a complete new setup
    /// </summary>
    public Version AvailableFullVersion = new Version();
    /// <summary>
    /// User defined name to appear in the update popup
    /// </summary>
    public string customName = "";

    /// <summary>
    /// Recreated before each HTTP download in CheckForUpdate and set by
    /// client_DownloadStringCompleted, so it must be assigned before DownloadString is called.
    /// </summary>
    private AutoResetEvent stringDownloadedEvent;
    /// <summary>
    /// Holds the last downloaded text. It stays "" when a download fails or the wait times out, and
    /// CheckForUpdate then treats the version as 0.0.0.0.
    /// </summary>
    private string downloadedString = "";

    /// <summary>
    /// WebClient that advertises gzip and deflate and applies the configured RequestTimeout to
    /// every request it makes.
    /// </summary>
    class MyWebClient : WebClient
    {
      public MyWebClient()
      {
        this.Headers.Add("Accept-Encoding", "gzip, deflate");
      }
      protected override WebRequest GetWebRequest(Uri uri)
      {
        WebRequest w = base.GetWebRequest(uri);
        // The same RequestTimeout setting is also the limit CheckForUpdate waits on
        // stringDownloadedEvent, so both bounds move together.
        w.Timeout = UpdaterHelper.Properties.Settings.Default.RequestTimeout;
        return w;
      }
    }

    /// <summary>
    /// Default constructor
    /// </summary>
    public Updater()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="aCustomName">User defined name to appear in the update popup</param>
    /// <param name="aVersion">Current version number of the software</param>
    /// <param name="aURL">Web URL of the new setup package containing the updates</param>
    /// <param name="aVersionURL">Web URL of the XML file containing a string representation of the version of the setup package containing the updates</param>
    /// <param name="aBigURL">Web URL of the full setup package containing the complete new setup</param>
    /// <param name="aBigVersionURL">Web URL of the XML file containing a string representation of the version of the setup package containing the complete new setup</param>
    /// <param name="aInfoURL">Web URL of the plain text file containing a description of the updates</param>
    public Updater(string aCustomName, Version aVersion, string aURL, string aVersionURL, string aBigURL, string aBigVersionURL, string aInfoURL)
    {
      infoURL = aInfoURL;
      this.customName = aCustomName;
      CurrentVersion = aVersion;
      updateURL = aURL;
      updateVersionURL = aVersionURL;
      fullUpdaterURL = aBigURL;
      fullUpdaterVersionURL = aBigVersionURL;

      // Each of the five URLs that contains the first host name has it replaced by the second.
      // Null URLs are left as they are.
      if ((updateURL != null) && (updateURL.Contains("cdn.vendor.example")))
      {
        updateURL = updateURL.Replace("cdn.vendor.example", "vendorcdn.storage.example");
      }

      if ((updateVersionURL != null) && (updateVersionURL.Contains("cdn.vendor.example")))
      {
        updateVersionURL = updateVersionURL.Replace("cdn.vendor.example", "vendorcdn.storage.example");
      }

      if ((fullUpdaterURL != null) && (fullUpdaterURL.Contains("cdn.vendor.example")))
      {
        fullUpdaterURL = fullUpdaterURL.Replace("cdn.vendor.example", "vendorcdn.storage.example");
      }

      if ((fullUpdaterVersionURL != null) && (fullUpdaterVersionURL.Contains("cdn.vendor.example")))
      {
        fullUpdaterVersionURL = fullUpdaterVersionURL.Replace("cdn.vendor.example", "vendorcdn.storage.example");
      }

      if ((infoURL != null) && (infoURL.Contains("cdn.vendor.example")))
      {
        infoURL = infoURL.Replace("cdn.vendor.example", "vendorcdn.storage.example");
      }
    }

    /// <summary>
    /// Defaults to the update package and switches to the full setup only when AvailableFullVersion
    /// is greater than curVersion. For example, with full 3.0 and curVersion 2.4, url becomes
    /// fullUpdaterURL. Everything up to and including the first '-' is then removed, so
    /// "setup-2.4.1" yields "2.4.1".
    /// </summary>
    public void GetVersionToDownload(Version curVersion, ref string version, ref long size, ref string url)
    {
      version=AvailableVersionString;
      size=AvailableVersionSize;
      url=updateURL;

      // AvailableFullVersion starts as new Version(), which is 0.0, so without full-setup data
      // this branch is normally skipped.
      if (this.AvailableFullVersion > curVersion)
      {
        url=this.fullUpdaterURL;
        version=this.AvailableFullVersionString;
        size=this.AvailableFullVersionSize;
      }

      if (version.Contains("-"))
      {
        version=version.Substring(version.IndexOf('-')+1);
      }
    }

    /// <summary>
    /// Returns at once; the caller has to wait on stringDownloadedEvent to get the result in
    /// downloadedString.
    /// </summary>
    protected void DownloadString(string url)
    {
      ThreadPool.QueueUserWorkItem(new WaitCallback(DoDownloadString), url);
    }

    /// <summary>
    /// Runs on a pool thread and only starts the asynchronous download; the completion handler
    /// fires later. If starting fails, for example on an invalid URI, the handler is called with
    /// nulls so the waiting thread is released early instead of waiting out the timeout.
    /// </summary>
    protected void DoDownloadString(object ourl)
    {
      try
      {
        string purl = (string)ourl;
        WebClient client = new MyWebClient();
        client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
        client.DownloadStringAsync(new Uri(purl));
      }
      catch (Exception ex)
      {
        Log.Error(ex.ToString());
        client_DownloadStringCompleted(null, null);
      }
    }

    /// <summary>
    /// Stores the result only on success; on error or null arguments downloadedString keeps the ""
    /// set by the caller. The event is signalled in every case.
    /// </summary>
    void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
    {
      if ((e != null) && (e.Error == null))
      {
        downloadedString = e.Result;
      }
      stringDownloadedEvent.Set();
    }

    private string GetLastCheckStorageFile()
    {
      string basepath = Path.Combine(new string[] 
      {
		    Path.Combine(Path.GetTempPath(),"Zalrevel Medical")
        ,"Updater"
      }
      );
      Directory.CreateDirectory(basepath);

      // updateURL must not be null here, because ToLower is called on it.
      string filename = updateURL;
      if (filename.ToLower().StartsWith("cmd://"))
      {
        filename = filename.Substring("cmd://".Length);
        if (filename.Contains("/"))
        {
          filename = filename.Substring(filename.LastIndexOf('/') + 1);
        }
        if (filename.Contains(@"\"))
        {
          filename = filename.Substring(filename.LastIndexOf(@"\") + 1);
        }
        filename = filename.Replace("\"", "");
      }
      filename = filename.Replace("vendorcdn.storage.example", "").Replace("/", "_").Replace("https:", "").Replace("http:", "").Replace("Updates/", "");
      if (filename.Contains("?"))
      {
        filename = filename.Substring(0, filename.IndexOf("?"));
      }
      return Path.Combine(basepath, filename + ".xml");
    }

    /// <summary>
    /// Copies the cached fields into this instance and reparses both version strings. It returns
    /// true only when the file loads and is not older than maxAge. A stale file still leaves its
    /// values loaded.
    /// </summary>
    private bool LoadLocalInfo(TimeSpan maxAge)
    {
      string filename = GetLastCheckStorageFile();
      if (!File.Exists(filename))
      {
        return false;
      }
      try
      {
        string xdoc = File.ReadAllText(filename);
        XmlSerializer deserializer = new XmlSerializer(typeof(UpdaterInfo));
        UpdaterInfo info = deserializer.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(xdoc))) as UpdaterInfo;

        this.Info = info.Info;
        this.AvailableFullVersionSize = info.AvailableFullVersionSize;
        this.AvailableVersionSize = info.AvailableVersionSize;
        this.AvailableVersionString = info.AvailableVersionString;
        this.AvailableFullVersionString = info.AvailableFullVersionString;

        string versionWithStuff = this.AvailableVersionString;
        // Skips any leading non-digit prefix, so "v2.4.1" is parsed as "2.4.1".
        int i = versionWithStuff.IndexOfAny(new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
        if (i >= 0)
        {
          versionWithStuff = versionWithStuff.Substring(i);
        }
        Version.TryParse(versionWithStuff, out this.AvailableVersion);

        versionWithStuff = this.AvailableFullVersionString;
        i = versionWithStuff.IndexOfAny(new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
        if (i >= 0)
        {
          versionWithStuff = versionWithStuff.Substring(i);
        }
        Version.TryParse(versionWithStuff, out this.AvailableFullVersion);

        // TryParse sets its output to null when parsing fails, for example on an empty string, so
        // both versions are reset to 0.0 to keep later comparisons working.
        if (this.AvailableFullVersion == null)
        {
          this.AvailableFullVersion = new Version();
        }
        if (this.AvailableVersion == null)
        {
          this.AvailableVersion = new Version();
        }
        CheckedTimestamp = info.CheckedTimestamp;
      }
      catch
      {
        return false;
      }

      // For example, a check 2 hours ago with a maxAge of one day counts as fresh and returns
      // true.
      if (DateTime.Now - CheckedTimestamp > maxAge)
      {
        return false;
      }

      Log.Info("Local updater info is too new ("+(DateTime.Now - CheckedTimestamp).ToString()+" <= "+maxAge.ToString()+")");
      return true;
    }

    /// <summary>
    /// Writes the current fields with a new timestamp to the cache file and also updates this
    /// instance's CheckedTimestamp. Exceptions are printed and swallowed, so a failed save does not
    /// abort the check.
    /// </summary>
    private void SaveLocalInfo()
    {
      try
      {
        UpdaterInfo info = new UpdaterInfo();
        info.CheckedTimestamp=DateTime.Now;
        info.AvailableFullVersionSize=this.AvailableFullVersionSize;
        info.AvailableFullVersionString=this.AvailableFullVersionString;
        info.AvailableVersionSize=this.AvailableVersionSize;
        info.AvailableVersionString=this.AvailableVersionString;
        info.Info=this.Info;
        CheckedTimestamp = DateTime.Now;
        XmlSerializer serializer = new XmlSerializer(typeof(UpdaterInfo));
        StreamWriter writer = File.CreateText(GetLastCheckStorageFile());
        serializer.Serialize(writer, info);
        writer.Close();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex);
      }
    }

    /// <summary>
    /// Checks if updates are available
    /// </summary>
    /// <param name="maxAge">Max age to check for updates against. If the time since the last check is younger a new check is not performed</param>
    /// <param name="forceCheck">When set the maxAge is ignored and a forced check is performed</param>
    /// <returns>true if updates are available</returns>
    public bool CheckForUpdate(TimeSpan maxAge, bool forceCheck)
    {
      Log.Info("Checking for updates: "+GetLastCheckStorageFile());
      // A fresh cache makes this return false without comparing versions, so a newer cached
      // version is not reported again until maxAge passes or forceCheck is set.
      if ((!forceCheck)&&(LoadLocalInfo(maxAge)))
      {
        return false;
      }
      // With an empty updateVersionURL nothing is fetched, and the code falls through to save the
      // cache and return false.
      if (updateVersionURL != "")
      {
        try
        {
          stringDownloadedEvent = new AutoResetEvent(false);
          downloadedString = "";
          string purl = updateVersionURL;
          if (purl.ToLower().StartsWith("http"))
          {
            DownloadString(purl);
            // Waits at most RequestTimeout milliseconds, then uses whatever downloadedString
            // holds.
            stringDownloadedEvent.WaitOne(UpdaterHelper.Properties.Settings.Default.RequestTimeout);
          }
          else if (purl.ToLower().StartsWith("cmd://"))
          {
            downloadedString = ExecuteCommand(purl.Substring("cmd://".Length));
          }
          string sVersion = downloadedString;
          if ((sVersion == null) || (sVersion == "")) sVersion = "0.0.0.0";
          try
          {
            AvailableFullVersionString = "";
            AvailableFullVersion = new Version();
            // The expected text is a version, optionally followed by '_' and a suffix, with
            // ';'-separated key=value pairs of which only "size" is read. For example,
            // "v2.4.1_b;size=123" sets AvailableVersionSize to 123, is cut to "v2.4.1", and parses
            // as 2.4.1.
            if (sVersion.Contains(";"))
            {
              string[] sVersionParts=sVersion.Split(new char[] { ';' });
              foreach (string sVersionPart in sVersionParts)
              {
                if (sVersionPart.Contains("="))
                {
                  string[] sKeyVal=sVersionPart.Split(new char[]{'='});
                  if (sKeyVal[0] == "size")
                  {
                    this.AvailableVersionSize = long.Parse(sKeyVal[1]);
                  }
                }
              }
            }
            // A trailing dot gets "0" appended, so "2.4." becomes "2.4.0" after the trim below.
            if (sVersion.Trim().EndsWith("."))
            {
              sVersion = sVersion.Trim() + "0\r\n";
            }
            if (sVersion.Contains("_"))
            {
              sVersion=sVersion.Substring(0,sVersion.IndexOf("_"));
            }
            sVersion=sVersion.Trim();
            // When there is no digit at all, i is -1 and Substring throws; the inner catch then
            // logs the error and no update is reported.
            int i=sVersion.IndexOfAny(new char[]{'0','1','2','3','4','5','6','7','8','9'});
            AvailableVersion = new Version(sVersion.Substring(i));
            // Keeps any prefix such as "v", which is cached and later handled by
            // GetVersionToDownload.
            AvailableVersionString = sVersion;
            // A value starting with '?' turns off the full-setup lookup. Errors in it are only
            // logged, so the update-package result parsed above still counts.
            if (!string.IsNullOrEmpty(fullUpdaterVersionURL) && !fullUpdaterVersionURL.StartsWith("?"))
            {
              try
              {
                WebClient client = new MyWebClient();
                string sAndroVersion = "";
                if (fullUpdaterVersionURL.ToLower().StartsWith("http"))
                {
                  sAndroVersion = client.DownloadString(new Uri(fullUpdaterVersionURL));
                }
                else if (fullUpdaterVersionURL.ToLower().StartsWith("cmd://"))
                {
                  sAndroVersion = ExecuteCommand(fullUpdaterVersionURL.Substring("cmd://".Length));
                }
                if ((sAndroVersion != null) && (sAndroVersion != ""))
                {
                  AvailableFullVersionString = sAndroVersion;
                  if (AvailableFullVersionString.Trim().EndsWith("."))
                  {
                    AvailableFullVersionString = AvailableFullVersionString.Trim() + "0\r\n";
                  }
                  if (AvailableFullVersionString.Contains("_"))
                  {
                    AvailableFullVersionString = AvailableFullVersionString.Substring(0, AvailableFullVersionString.IndexOf("_"));
                  }
                  AvailableFullVersion = new Version(AvailableFullVersionString.Substring(AvailableFullVersionString.IndexOfAny(new char[]{'0','1','2','3','4','5','6','7','8','9'})));
                  // The size is read from the raw text using the same key=value format as the
                  // update version.
                  if (sAndroVersion.Contains(";"))
                  {
                    string[] sAndroVersionParts=sAndroVersion.Split(new char[] { ';' });
                    foreach (string sAndroVersionPart in sAndroVersionParts)
                    {
                      if (sAndroVersionPart.Contains("="))
                      {
                        string[] sKeyVal=sAndroVersionPart.Split(new char[]{'='});
                        if (sKeyVal[0] == "size")
                        {
                          this.AvailableFullVersionSize = long.Parse(sKeyVal[1]);
                        }
                      }
                    }
                  }
                }
              }
              catch (Exception ex)
              {
                Log.Error(ex, "Error in CheckForUpdate #3");
              }
            }
            // Either a newer update package or a newer full setup is enough. For example, with
            // CurrentVersion 2.4.0 and AvailableVersion 2.4.1, the description is fetched, the
            // cache is saved and the method returns true.
            if (((AvailableVersion != null) && (AvailableVersion > this.CurrentVersion))
              || ((AvailableFullVersion != null) && (AvailableFullVersion > this.CurrentVersion)))
            {
              stringDownloadedEvent = new AutoResetEvent(false);
              downloadedString = "";
              if (this.infoURL.StartsWith("file://",StringComparison.InvariantCultureIgnoreCase))
              {
                Info=File.ReadAllText(this.infoURL.Substring("file://".Length));
              }
              else if (this.infoURL.StartsWith("http://",StringComparison.InvariantCultureIgnoreCase) 
                || this.infoURL.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase)
                )
              {
                DownloadString(this.infoURL);
                stringDownloadedEvent.WaitOne(UpdaterHelper.Properties.Settings.Default.RequestTimeout);
                // After a timeout or a failed download this is usually "".
                Info=downloadedString;
              }
              else if (this.infoURL.ToLower().StartsWith("cmd://"))
              {
                Info = ExecuteCommand(this.infoURL.Substring("cmd://".Length));
              }
              // Saving here means a later call within maxAge returns false through LoadLocalInfo.
              SaveLocalInfo();
              return true;
            }
          }
          catch (Exception ex)
          {
            Console.WriteLine(ex);
            Log.Error(ex, "Error in CheckForUpdate #2");
          }
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.ToString());
          Log.Error(ex, "Error in CheckForUpdate #1");
        }
      }
      
      // Reached when nothing newer was found or an error occurred. The cache is still written, so
      // rechecks are suppressed until maxAge passes.
      SaveLocalInfo();
      return false;
    }

    /// <summary>
    /// Runs the text through cmd.exe /C, using the sysnative folder, with no window. Standard
    /// output lines are joined without separators, and null is returned when the exit code is
    /// nonzero; CheckForUpdate then treats null as an empty version.
    /// </summary>
    protected string ExecuteCommand(string command)
    {
      ProcessStartInfo startInfo = new ProcessStartInfo(Environment.ExpandEnvironmentVariables("%windir%") + "\\sysnative\\cmd.exe", "/C "+command);
      startInfo.WindowStyle = ProcessWindowStyle.Hidden;
      startInfo.UseShellExecute = false;
      startInfo.CreateNoWindow = true;
      startInfo.RedirectStandardOutput = true;
      string output = "";
      Process p;
      p = Process.Start(startInfo);
      // Standard output is read to the end before WaitForExit so the child cannot block on a full
      // output pipe.
      while (!p.StandardOutput.EndOfStream)
      {
        output += p.StandardOutput.ReadLine();
      }
      p.WaitForExit();
      if (p.ExitCode != 0)
      {
        Log.Error("ExecuteCommand (" + command + ") returned error code: " + p.ExitCode.ToString());
        return null;
      }
      Log.Info("ExecuteCommand (" + command + ") returned value " + output);
      return output;
    }
  }
}
