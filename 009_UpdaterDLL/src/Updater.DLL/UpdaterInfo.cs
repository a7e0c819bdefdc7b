/*
 * Holds the update-check results that Updater inherits, serializes to its XML cache file and
 * reloads later.
 */
using System;

namespace UpdaterHelper
{
  [Serializable]
  public class UpdaterInfo
  {
    public long AvailableVersionSize = 0;
    public long AvailableFullVersionSize = 0;
    public DateTime CheckedTimestamp = DateTime.MinValue;
    public string AvailableVersionString = "";
    public string AvailableFullVersionString = "";
    public string Info="";
  }
}
