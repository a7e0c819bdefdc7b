/*
 * Lists applied and pending Entity Framework migrations and applies them one at a time through
 * JSON posts, reporting progress. Index stores the pending count in a static field, and Update
 * uses it as the total to compute the percent complete. When the percentage reaches 100,
 * StatusManager is told that database initialisation is done.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data.Entity.Migrations;
using Dramevan.Repositories.Migrations;
using Dramevan.Web.ViewModel;
using Dramevan.Web.JsonModel;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Controllers
{
    public class UpdateDatabaseController : Controller
    {
        private DbMigrator _dbMigrator;
        private int percentCompleted;
        /// <summary>
        /// Static, so the total set by Index is shared by all later Update requests and is the base
        /// for every percentage.
        /// </summary>
        static int count;

        public UpdateDatabaseController()
        {
            _dbMigrator = new DbMigrator(new Configuration());
            // Defaults to 100, so an error before the calculation reports 100.
            percentCompleted = 100;
        }

        public ActionResult Index()
        {
            DatabaseMigrationModel databaseMigrationModel = new DatabaseMigrationModel();
            databaseMigrationModel.DatabaseMigrations = _dbMigrator.GetDatabaseMigrations().ToList();
            databaseMigrationModel.PendingMigrations = _dbMigrator.GetPendingMigrations().ToList();

            count = databaseMigrationModel.PendingMigrations.Count;

            return View(databaseMigrationModel);
        }

        [HttpPost]
        public ActionResult Update(string migration)
        {
            UpdateDatabaseResult updateResult;

            try
            {
                var pending = _dbMigrator.GetPendingMigrations();

                // An empty or not-pending name falls back to the first pending migration.
                if (String.IsNullOrEmpty(migration) || !pending.Contains(migration))
                    migration = pending.ToList().FirstOrDefault();

                int todo = pending.Count();

                // Counted before this update runs: with count 5 and 3 pending, (5 − 3) × 100 / 5 =
                // 40; with none pending the result is 100.
                percentCompleted = (todo == 0 ? 100 : (int)Math.Ceiling(((count * 1.0 - todo * 1.0) * 100.0 / count * 1.0)));

                _dbMigrator.Update(migration);
                // Read after Update from the same pending sequence and reported to the client as
                // the next step.
                var nextMigration = pending.ToList().FirstOrDefault();

                if (percentCompleted == 100)
                {
                    StatusManager.Instance.DBInitDone();
                }

                updateResult = new UpdateDatabaseResult
                {
                    MigrationName = migration,
                    Updated = true,
                    Message = string.Empty,
                    NextMigration = nextMigration,
                    PercentCompleted = percentCompleted
                };
            }
            catch (Exception exc)
            {
                LoggerManager.LogException(exc);
                updateResult = new UpdateDatabaseResult { MigrationName = migration, Updated = false, Message = exc.Message, PercentCompleted = percentCompleted };
            }

            return Json(updateResult);
        }

        public ActionResult HaveUpdates()
        {
            // Uses its own migrator here.
            DbMigrator _dbMigrator = new DbMigrator(new Configuration());

            return Json(new { HaveUpdates = _dbMigrator.GetPendingMigrations().Count() > 0 }, JsonRequestBehavior.AllowGet);
        }
    }
}
