/*
 * Reports progress of one migration step: its name, whether it was applied, a message, the next
 * migration's name and a whole-number percentage.
 */
namespace BelreNix.JsonModel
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
