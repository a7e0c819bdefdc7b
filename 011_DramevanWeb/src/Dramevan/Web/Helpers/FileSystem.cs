/*
 * Scans a folder for simulation folders named by a GUID and sorts the files found under each one.
 * Known data files go into Files, and .dramevan or .mp3 files go into Recordings. ExaminePath
 * returns one SimulationFileStructure per GUID folder, keyed by that GUID. DbAdapter later stores
 * these lists in its Files and Recordings tables, matching files by name and recordings by file
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dramevan.Web.Helpers
{
  public class SimulationFileStructure
  {
    /// <summary>
    /// Full path of simulationactivity.xml.cy9, which is also added to Files. It stays null if the
    /// folder has no such file.
    /// </summary>
    public string SimFile;
    public List<string> Files = new List<string>();
    public List<string> Recordings = new List<string>();
  }

  internal class FileSystem
  {
    #region Functions

    /// <summary>
    /// A path whose last segment is a GUID is scanned itself; any other path has its direct
    /// subfolders scanned. Example: ".../Import/&lt;guid&gt;" scans only that folder, while
    /// ".../Import" scans each child named by a GUID. Files are searched in all subfolders. A null
    /// path gives null.
    /// </summary>
    public static IDictionary<Guid, SimulationFileStructure> ExaminePath( string path )
    {
      if (path == null)
        return null;

      Guid guid = Guid.Empty;
      IEnumerable<string> directories = null;
      if (Guid.TryParse(Path.GetFileName(path), out guid))
      {
        directories = new List<string>() { path };
      }
      else
      {
        directories = Directory.EnumerateDirectories(path);
      }

      IDictionary<Guid, SimulationFileStructure> retVal = new Dictionary<Guid, SimulationFileStructure>();

      foreach (var d in directories)
      {
        guid = Guid.Empty;
        // Parsed again for both cases. Subfolders that are not GUIDs are skipped, and the parsed
        // value becomes the dictionary key.
        if (Guid.TryParse(Path.GetFileName(d), out guid))
        {
          SimulationFileStructure structure = new SimulationFileStructure();
          foreach (var f in Directory.EnumerateFiles(d, "*", SearchOption.AllDirectories))
          {
            var file = Path.GetFileName(f);
            // All name tests compare lowercased names, so matching ignores case.
            if (file.ToLowerInvariant().CompareTo("simulationactivity.xml.cy9") == 0)
            {
              structure.SimFile = f;
              structure.Files.Add(f);
            }
            else if (file.ToLowerInvariant().CompareTo("eventlog.xml.cy9") == 0 ||
              file.ToLowerInvariant().CompareTo("originaleventlog.xml.cy9") == 0 ||

              file.ToLowerInvariant().CompareTo("simtest.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("cprcarddata.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("legacyeventlog.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("cprevents.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("cprguidelines.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("cprwaves.xml") == 0 ||
              file.ToLowerInvariant().CompareTo("snapshot.jpeg") == 0 ||
              file.ToLowerInvariant().CompareTo("vitalsignslog.xml") == 0 ||
              Path.GetExtension(file).ToLowerInvariant().CompareTo(".scx") == 0 ||
              (Path.GetExtension(file).ToLowerInvariant().CompareTo(".thx") == 0 &&
              f.ToLowerInvariant().Contains(Path.Combine("themes", file.ToLowerInvariant())))
              )
            {
              structure.Files.Add(f);
            }
            else if (Path.GetExtension(file).ToLowerInvariant().CompareTo(".dramevan") == 0 || Path.GetExtension(file).ToLowerInvariant().CompareTo(".mp3") == 0)
            {
              structure.Recordings.Add(f);
            }

          }
          retVal.Add(new KeyValuePair<Guid, SimulationFileStructure>(guid, structure));
        }
      }


      return retVal;
    }

    #endregion
  }
}
