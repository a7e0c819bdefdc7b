using System.Collections.Generic;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The database update page (UpdateDatabaseController): the applied and the pending migrations.</summary>
    public class DatabaseMigrationModel
    {
        public List<string> DatabaseMigrations { get; set; }
        public List<string> PendingMigrations { get; set; }
    }
}
