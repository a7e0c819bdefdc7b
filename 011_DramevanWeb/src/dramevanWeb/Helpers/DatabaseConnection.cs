/*
 * Opens a database connection for the "dramevan" connection string, getting the provider factory
 * by its configured provider name; the connection is returned already open, and closing it is left
 * to the caller.
 */
using System.Configuration;
using System.Data.Common;

namespace dramevan.Helpers
{
    public class Database
    {
        private Database() {}

        public static DbConnection MakeConnection() {
            ConnectionStringSettings cnnStringSettings = ConfigurationManager.ConnectionStrings["dramevan"];
            DbConnection connection = DbProviderFactories.GetFactory(cnnStringSettings.ProviderName).CreateConnection();
            connection.ConnectionString = cnnStringSettings.ConnectionString;
            connection.Open();
            return connection;
        }
    }
}
