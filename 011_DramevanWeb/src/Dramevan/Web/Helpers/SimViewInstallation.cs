/*
 * Reads an installation's Web.config to find the folder for saved files, the database connection
 * string and the database file path. The constructor leaves all three empty when the path is
 * empty, the file is missing, or parsing fails early. IsValid then reports false. DbAdapter takes
 * its connection string and file path from here.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dramevan.Web.Helpers
{
  internal class SimViewInstallation
  {
    public SimViewInstallation( string simViewInstallPath )
    {
      SaveFilesPath = "";
      DbConnectionString = "";
      DbPath = "";
      if (string.IsNullOrEmpty(simViewInstallPath))
        return;
      var tmpInst = simViewInstallPath;
      string webconfig = Path.Combine(tmpInst, "Web.config");

      if (File.Exists(webconfig))
      {
        try
        {
          // With DtdProcessing.Prohibit, a config file that contains a DTD throws XmlException,
          // which is logged below.
          var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
          XElement root;
          using (var xmlReader = XmlReader.Create(webconfig, settings))
          {
            root = XDocument.Load(xmlReader).Elements("configuration").First();
          }
          // First throws when appSettings is missing. The catch then skips the connection string
          // search, so DbPath stays empty.
          foreach (var element in root.Descendants("appSettings").First().Descendants("add"))
          {
            var key = element.Attributes("key").First().Value.ToString();
            if (key.CompareTo("pathToSaveFiles") == 0)
            {
              SaveFilesPath = element.Attributes("value").First().Value.ToString();
              // "D:\Saves\\" or "D:/Saves/" becomes "D:\Saves\" on Windows: exactly one trailing
              // separator.
              SaveFilesPath = SaveFilesPath.TrimEnd(new char[] { '\\', '/' }) + Path.DirectorySeparatorChar;
              break;
            }
          }

          foreach (var element in root.Descendants("connectionStrings").First().Descendants("add"))
          {
            var name = element.Attributes("name").First().Value.ToString();
            if (name.CompareTo("DramevanContext") == 0)
            {
              DbConnectionString = element.Attributes("connectionString").First().Value.ToString();
              var dataDirectoryValue = Path.Combine(tmpInst, "App_Data") + Path.DirectorySeparatorChar;
              // The "|DataDirectory|" token is replaced with the installation's App_Data folder,
              // including its trailing separator.
              DbConnectionString = DbConnectionString.Replace("|DataDirectory|", dataDirectoryValue);
              // Takes the text after the last '='. "Data Source=C:\inst\App_Data\db.sdf" gives
              // "C:\inst\App_Data\db.sdf". This assumes the file path is the last value in the
              // string.
              DbPath = DbConnectionString.Substring(DbConnectionString.LastIndexOf("=") + 1);
              break;
            }
          }

        }
        catch (Exception e)
        {
          LoggerManager.LogException(e);
        }
      }
    }

    /// <summary>
    /// Only checks that the save path is set and that the database file exists. The save folder
    /// itself is not checked.
    /// </summary>
    public bool IsValid()
    {
      if (string.IsNullOrEmpty(this.SaveFilesPath))
        return false;
      if (string.IsNullOrEmpty(this.DbPath) || File.Exists(this.DbPath) == false)
        return false;

      return true;
    }

    public string SaveFilesPath { get; private set; }
    public string DbConnectionString { get; private set; }
    public string DbPath { get; private set; }

  }
}
