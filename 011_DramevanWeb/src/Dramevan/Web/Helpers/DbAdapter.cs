/*
 * Reads and updates an installation's SQL Server Compact database to import simulations with their
 * devices, files and recordings. The constructor first copies the database file to a backup beside
 * it. AddSimulation and UpdateSimulationFilePaths each write inside one transaction and set the
 * modified flag only after a commit. RestoreBackup copies the backup over the database only when
 * that flag is set. SimStatus compares an incoming simulation with existing rows, and
 * AddSimulation calls HasDevice to decide, device by device, whether to reuse a row or insert one.
 * Each method opens its own connection from the stored connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace Dramevan.Web.Helpers
{
  internal class DbAdapter
  {
    #region Fields

    private string _connectionString;
    /// <summary>
    /// Set to true only after a successful commit. It gates RestoreBackup.
    /// </summary>
    private bool _dbModified;
    private string _dbPath = "";
    private string _backupFile = "";
    /// <summary>
    /// Static, so every instance of this class builds the same backup file name. A later instance
    /// overwrites the earlier backup.
    /// </summary>
    private static Guid _backupId = Guid.NewGuid();

    #endregion

    #region Ctor

    public DbAdapter( SimViewInstallation simView )
    {
      _connectionString = simView.DbConnectionString;
      _dbPath = simView.DbPath;

      // On a new instance _backupFile is still empty, so a backup is taken on every construction.
      if (string.IsNullOrEmpty(_backupFile) || !File.Exists(_backupFile))
      {
        // For "C:\inst\App_Data\db.sdf" this yields "C:\inst\App_Data\db_<guid>.sdf". The path
        // must contain a dot, or Substring throws before the try block.
        string tmpDbFile = simView.DbPath.Substring(0, simView.DbPath.LastIndexOf("."));
        tmpDbFile += "_" + _backupId.ToString() + ".sdf";
        try
        {
          File.Copy(simView.DbPath, tmpDbFile, true);
          if (File.Exists(tmpDbFile))
          {
            // If the copy fails, _backupFile stays empty and RestoreBackup then does nothing.
            _backupFile = tmpDbFile;
          }
        }
        catch (Exception e)
        {
          // A failed backup is only logged, and construction still succeeds.
          LoggerManager.LogException(e);
        }
      }

    }

    #endregion

    #region Properties

    public bool Modified
    {
      get
      {
        return _dbModified;
      }
    }

    #endregion

    #region Functions

    /// <summary>
    /// Returns false without touching the database when no backup exists or nothing was committed.
    /// Errors are logged and also give false.
    /// </summary>
    public bool RestoreBackup()
    {
      var result = false;
      try
      {
        if (File.Exists(_backupFile) && _dbModified)
        {
          File.Delete(_dbPath);
          File.Copy(_backupFile, _dbPath);
          result = true;
        }

      }
      catch (Exception e)
      {
        LoggerManager.LogException(e);
      }

      return result;
    }
    /// <summary>
    /// Exists and ExistsFilesMissing depend on whether the first Files row's ServerPath is on disk.
    /// NotExistsButHasDramevan means no simulation row, but a recording id from the import is
    /// already in Recordings.
    /// </summary>
    public enum SimulationStatus
    {
      Exists,
      ExistsFilesMissing,
      NotExists,
      NotExistsButHasDramevan
    }

    /// <summary>
    /// If the simulation row exists but has no Files rows, the status stays NotExists. Only the
    /// first Files row is checked.
    /// </summary>
    public SimulationStatus SimStatus( KeyValuePair<Guid, SimActivity> simAct )
    {
      var guid = simAct.Key;
      var importedRecordings = simAct.Value.Recordings;

      Guid recordingsimId;
      SimulationStatus status = SimulationStatus.NotExists;
      using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
      {
        conn.Open();

        SqlCeCommand command = conn.CreateCommand();
        command.CommandText = "select * from Simulations where Id=@Id";
        // This parameter is reused by the Files query below, which also refers to @Id.
        command.Parameters.AddWithValue("@Id", guid);
        command.Connection = conn;
        try
        {
          SqlCeDataReader reader = command.ExecuteReader();
          if (reader.Read())
          {
            command.CommandText = "select * from Files where SimulationId=@Id";
            reader = command.ExecuteReader();
            if (reader.Read())
            {
              if (!File.Exists((string)reader["ServerPath"]))
              {
                status = SimulationStatus.ExistsFilesMissing;

              }
              else
              {
                status = SimulationStatus.Exists;
              }
            }
          }
          else
          {
            Guid tmpSimId = Guid.Empty;
            // Added once; only its value changes for each file id.
            command.Parameters.Add("@RecordingId", SqlDbType.UniqueIdentifier);
            foreach (RecMeta r in importedRecordings)
            {
              foreach (FileMeta f in r.Files)
              {
                command.CommandText = "select * from Recordings where Id=@RecordingId";
                // Looks up the file id as a recording Id, which matches AddSimulation storing each
                // FileMeta.Id as a Recordings Id.
                command.Parameters["@RecordingId"].Value = f.Id;
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                  recordingsimId = (Guid)reader["SimulationId"];
                  // Only the first matching simulation id is kept, and it is used only as a found
                  // flag.
                  if (tmpSimId == Guid.Empty)
                  {
                    tmpSimId = recordingsimId;
                  }

                }
              }
            }

            if (tmpSimId != Guid.Empty)
            {
              status = SimulationStatus.NotExistsButHasDramevan;
            }

          }


        }

        catch (Exception e)
        {
          // On an error the status set so far is returned.
          LoggerManager.LogException(e);
        }

      }

      return status;
    }

    /// <summary>
    /// Check if there is already such a device
    /// </summary>
    public bool HasDevice( int deviceId, string name, string mediatype )
    {
      // True only when a Devices row with this id exists, its Name matches case-insensitively, and
      // its first mediatype property matches case-insensitively. Example: a stored row (5, "Cam
      // A", "Video") and a call (5, "cam a", "video") give true.
      var duplicate = false;
      using (var conn = new SqlCeConnection(_connectionString))
      {
        conn.Open();

        var command = conn.CreateCommand();
        command.CommandText = "select * from Devices where Id=@DeviceId";
        command.Parameters.AddWithValue("@DeviceId", deviceId);
        command.Connection = conn;
        var NamesMatch = false;
        try
        {
          SqlCeDataReader reader = command.ExecuteReader();
          if (reader.Read())
          {
            // A DBNull Name makes the cast throw. The error is logged and NamesMatch stays false.
            NamesMatch = ((string)reader["Name"]).ToLowerInvariant().CompareTo(name.ToLowerInvariant()) == 0;
          }
        }
        catch (Exception e) { LoggerManager.LogException(e); }

        if (NamesMatch)
        {
          // Reuses the @DeviceId parameter that is already on the command.
          command.CommandText = "select * from DeviceProperties where Tag='mediatype' and DeviceId=@DeviceId";
          command.Connection = conn;
          try
          {
            SqlCeDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
              duplicate = ((string)reader["Value"]).ToLowerInvariant().CompareTo(mediatype.ToLowerInvariant()) == 0;
            }
          }
          catch (Exception e) { LoggerManager.LogException(e); }


        }//else, duplicate=false.

      }
      return duplicate;
    }

    /// <summary>
    /// Rewrites stored paths for an existing simulation and returns true on commit, false after a
    /// rollback. Files rows are matched by simulation id and bare file name. Recordings rows are
    /// matched by file id.
    /// </summary>
    public bool UpdateSimulationFilePaths( Guid simId, SimActivity simActivity, SimulationFileStructure simFileStructure )
    {
      using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
      {
        conn.Open();
        var command = conn.CreateCommand();
        SqlCeTransaction transaction = conn.BeginTransaction();
        command.Connection = conn;
        command.Transaction = transaction;
        command.Parameters.AddWithValue("@SimulationId", simId);
        command.Parameters.Add("@ServerPath", SqlDbType.NVarChar);
        command.Parameters.Add("@OrgPath", SqlDbType.NVarChar);
        command.Parameters.Add("@PathAndFilename", SqlDbType.NVarChar);
        command.Parameters.Add("@RecordingId", SqlDbType.UniqueIdentifier);
        try
        {

          foreach (var f in simFileStructure.Files)
          {
            // OrgPath holds only the file name. For "D:\x\eventlog.xml.cy9" it is
            // "eventlog.xml.cy9".
            var orgPath = Path.GetFileName(f);
            command.CommandText = "Update Files Set ServerPath=@ServerPath Where SimulationId=@SimulationId And OrgPath=@OrgPath";
            command.Parameters["@ServerPath"].Value = f;
            command.Parameters["@OrgPath"].Value = orgPath;
            command.ExecuteNonQuery();
          }

          foreach (var r in simActivity.Recordings)
          {
            // A recording whose DeviceId is not a key in Devices throws KeyNotFoundException here,
            // and the whole update is rolled back.
            int deviceId = simActivity.Devices[r.DeviceId].ImportId;
            string deviceMedia = simActivity.Devices[r.DeviceId].MediaType;
            foreach (var f in r.Files)
            {
              var path = "";
              foreach (var rec in simFileStructure.Recordings)
              {
                // Takes the first candidate path that contains the file id, ignoring case. If none
                // matches, an empty path is stored.
                if (rec.ToLowerInvariant().Contains(f.Id.ToString().ToLowerInvariant()))
                {
                  path = rec;
                  break;
                }
              }

              command.CommandText = "Update Recordings Set PathAndFilename=@PathAndFilename Where Id=@RecordingId";
              command.Parameters["@PathAndFilename"].Value = path;
              command.Parameters["@RecordingId"].Value = f.Id;
              command.ExecuteNonQuery();
            }
          }

          transaction.Commit();
          _dbModified = true;
          return true;

        }
        catch (Exception e)
        {
          Console.WriteLine("Commit Exception Type: {0}", e.GetType());
          Console.WriteLine("  Message: {0}", e.Message);
          LoggerManager.LogException(e);
          // Attempt to roll back the transaction.
          try
          {
            // Undoes every Files and Recordings update made in this call.
            transaction.Rollback();
          }
          catch (Exception ex2)
          {
            // This catch block will handle any errors that may have occurred
            // on the server that would cause the rollback to fail, such as
            // a closed connection.
            Console.WriteLine("Rollback Exception Type: {0}", ex2.GetType());
            Console.WriteLine("  Message: {0}", ex2.Message);
            LoggerManager.LogException(ex2);
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Inserts a simulation with its files and recordings, adding device rows where needed, all in
    /// one transaction. The returned map holds only the newly inserted devices, mapping their
    /// import key to the new identity.
    /// </summary>
    public IDictionary<int, int> AddSimulation( Guid simId, SimActivity simActivity, SimulationFileStructure simFileStructure )
    {
      IDictionary<int, int> deviceIdMap = new Dictionary<int, int>();
      //Check if device exists already
      foreach (var d in simActivity.Devices)
      {
        // HasDevice runs on its own connections before the transaction. A device that is found
        // keeps its own key as ImportId, and -1 marks it for insertion.
        bool device = HasDevice(d.Key, d.Value.Name, d.Value.MediaType);
        if (device)
          d.Value.ImportId = d.Key;
        else d.Value.ImportId = -1;
      }

      using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
      {
        conn.Open();
        var command = conn.CreateCommand();
        SqlCeTransaction transaction = conn.BeginTransaction();
        command.Connection = conn;
        command.Transaction = transaction;
        try
        {
          foreach (var d in simActivity.Devices)
          {
            if (d.Value.ImportId == -1)
            {
              // New devices are stored as inactive and deleted.
              bool deleted = true, active = false;
              // Clears the previous device's parameters; adding @Active again would otherwise
              // create a duplicate name.
              command.Parameters.Clear();
              command.Parameters.AddWithValue("@Active", active);
              command.Parameters.AddWithValue("@Name", d.Value.Name ?? string.Empty);
              command.Parameters.AddWithValue("@Deleted", deleted);
              command.CommandText = "Insert into Devices (Active, Name, Deleted) VALUES (@Active, @Name, @Deleted)";
              command.ExecuteNonQuery();

              // Run on the same connection and transaction, so it returns the identity just
              // generated by the Devices insert. If the last id was 41, ImportId becomes 42 and
              // the map gets key→42.
              command.CommandText = "SELECT @@IDENTITY";
              d.Value.ImportId = Convert.ToInt32(command.ExecuteScalar());

              deviceIdMap.Add( d.Key, d.Value.ImportId );
              var camtype = "WebCam";
              // "audio" in any case gives "mic". Every other media type gives "WebCam". A null
              // MediaType throws, which rolls back everything.
              if (d.Value.MediaType.ToLowerInvariant().CompareTo("audio") == 0)
              {
                camtype = "mic";
              }

              command.Parameters.AddWithValue("@DeviceId", d.Value.ImportId);
              command.Parameters.AddWithValue("@CamType", camtype);
              command.Parameters.AddWithValue("@MediaType", d.Value.MediaType);

              command.CommandText = "Insert into DeviceProperties (DeviceTemplateId, DeviceId, ReadOnly, Tag, Value, Visible) VALUES (NULL, @DeviceId, 'True', 'type', @CamType, 'False' )";
              command.ExecuteNonQuery();

              command.CommandText = "Insert into DeviceProperties (DeviceTemplateId, DeviceId, ReadOnly, Tag, Value, Visible) VALUES (NULL, @DeviceId, 'True', 'mediatype', @MediaType, 'False' )";
              command.ExecuteNonQuery();
            }
          }

          // Drops the device parameters before the simulation insert. @Updated, @Start and @End
          // are declared now and filled in the loops below.
          command.Parameters.Clear();
          command.Parameters.Add("@Created", System.Data.SqlDbType.DateTime).Value = simActivity.Created;
          command.Parameters.Add("@Updated", System.Data.SqlDbType.DateTime);
          command.Parameters.Add("@Start", System.Data.SqlDbType.DateTime);
          command.Parameters.Add("@End", System.Data.SqlDbType.DateTime);

          command.Parameters.AddWithValue("@SimulationId", simId);
          command.Parameters.AddWithValue("@Name", simActivity.SimulationName ?? string.Empty);
          command.Parameters.AddWithValue("@Description", simActivity.Description ?? string.Empty);
          command.Parameters.AddWithValue("@Active", simActivity.Active);
          command.Parameters.AddWithValue("@CourseName", simActivity.CourseName ?? string.Empty);
          command.Parameters.AddWithValue("@ClassName", simActivity.ClassName ?? string.Empty);

          command.CommandText = "Insert into Simulations (Id, Name, Description, Active, Created, SimTypeName, Favorite, CourseName, ClassName, ScenarioName) VALUES (" +
            "@SimulationId, @Name, @Description, @Active, @Created, NULL, 'false', @CourseName, @ClassName, NULL )";

          command.ExecuteNonQuery();

          command.Parameters.Add("@OrgPath", SqlDbType.NVarChar);
          command.Parameters.Add("@ServerPath", SqlDbType.NVarChar);
          foreach (var f in simFileStructure.Files)
          {
            var orgPath = Path.GetFileName(f);
            command.CommandText = "Insert into Files (SimulationId, OrgPath, ServerPath, Updated, Created) VALUES (" +
              "@SimulationId, @OrgPath, @ServerPath, @Updated, @Created )";

            command.Parameters["@OrgPath"].Value = orgPath;
            command.Parameters["@ServerPath"].Value = f;
            // Both timestamps are set to UTC now for each file.
            command.Parameters["@Updated"].Value = DateTime.UtcNow;
            command.Parameters["@Created"].Value = DateTime.UtcNow;
            command.ExecuteNonQuery();

          }

          command.Parameters.Add("@RecordingId", SqlDbType.UniqueIdentifier);
          command.Parameters.Add("@Type", SqlDbType.NVarChar);
          command.Parameters.Add("@PathAndFilename", SqlDbType.NVarChar);
          command.Parameters.Add("@DeviceId", SqlDbType.Int);
          foreach (var r in simActivity.Recordings)
          {
            // ImportId is either the existing key or the new identity. For example, device key 3
            // inserted as 42 makes its recordings store DeviceId 42.
            int deviceId = simActivity.Devices[r.DeviceId].ImportId;
            string deviceMedia = simActivity.Devices[r.DeviceId].MediaType;
            foreach (var f in r.Files)
            {
              // Same path matching as in UpdateSimulationFilePaths: the first path containing the
              // file id, or an empty path.
              var path = "";
              foreach (var rec in simFileStructure.Recordings)
              {
                if (rec.ToLowerInvariant().Contains(f.Id.ToString().ToLowerInvariant()))
                {
                  path = rec;
                  break;
                }
              }

              command.CommandText = "Insert into Recordings (Id, SimulationId, StartTime, Type, EndTime, PathAndFilename, DeviceId) VALUES (" +
              "@RecordingId, @SimulationId, @Start, @Type, @End, @PathAndFilename, @DeviceId)";
              command.Parameters["@RecordingId"].Value = f.Id;
              command.Parameters["@Type"].Value = deviceMedia ?? string.Empty;
              command.Parameters["@PathAndFilename"].Value = path;
              command.Parameters["@DeviceId"].Value = deviceId;
              command.Parameters["@Start"].Value = f.Start;
              command.Parameters["@End"].Value = f.End;
              command.ExecuteNonQuery();
            }
          }
          transaction.Commit();
          _dbModified = true;
          return deviceIdMap;
        }

        catch (Exception ex)
        {
          Console.WriteLine("Commit Exception Type: {0}", ex.GetType());
          Console.WriteLine("  Message: {0}", ex.Message);
          LoggerManager.LogException(ex);
          // Attempt to roll back the transaction.
          try
          {
            transaction.Rollback();
          }
          catch (Exception ex2)
          {
            // This catch block will handle any errors that may have occurred
            // on the server that would cause the rollback to fail, such as
            // a closed connection.
            Console.WriteLine("Rollback Exception Type: {0}", ex2.GetType());
            Console.WriteLine("  Message: {0}", ex2.Message);
            LoggerManager.LogException(ex2);

          }

        }

      }
      // Reached only after a rollback. The map and the DeviceMeta.ImportId values still hold the
      // identities assigned before the failure, although those rows were rolled back.
      return deviceIdMap;
    }

    #endregion

  }

}
