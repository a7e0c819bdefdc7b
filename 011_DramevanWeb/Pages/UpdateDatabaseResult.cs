// The database update result of the JSON contract shared with the clients (copied from 003 BelreNix.JsonModel, as Service/JsonModel)
namespace Dramevan.Web.JsonModel
{
    public class UpdateDatabaseResult
    {
        public string MigrationName { get; set; }
        public bool Updated { get; set; }
        public string Message { get; set; }
        public string NextMigration { get; set; }
        public int PercentCompleted { get; set; }
    }
}
