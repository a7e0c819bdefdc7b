using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Web.Profile;
using Mono.Data.Sqlite;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// The users' profile properties (the chosen layouts) in the Profiles/ProfileData tables of the site's database.
    /// Mono's own SqliteProfileProvider cannot save them: it updates the profile's dates on a second connection while its
    /// transaction holds SQLite's write lock, and gives up after the busy timeout. Here one connection does both.
    /// </summary>
    public class SqliteProfileProvider : ProfileProvider
    {
        private string _connectionString;

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, null);
            ApplicationName = config["applicationName"] ?? "/";
            _connectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < parameters.Length; i++)
                command.Parameters.AddWithValue("@p" + i, parameters[i]);
            return command;
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var stored = new Dictionary<string, string>();
            using (var connection = Open())
            using (var command = Command(connection, "SELECT d.Name, d.ValueString FROM ProfileData d JOIN Profiles p ON d.Profile = p.pId WHERE p.Username = @p0 AND p.ApplicationName = @p1",
                (string)context["UserName"], ApplicationName))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                    stored[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetString(1);
            }

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                string text;
                if (stored.TryGetValue(property.Name, out text))
                    value.PropertyValue = text; // the properties are strings (Web.config)
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var username = (string)context["UserName"];
            var isAuthenticated = (bool)context["IsAuthenticated"];
            var now = DateTime.UtcNow;
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                object id;
                using (var command = Command(connection, "SELECT pId FROM Profiles WHERE Username = @p0 AND ApplicationName = @p1", username, ApplicationName))
                    id = command.ExecuteScalar();
                if (id == null)
                {
                    id = Guid.NewGuid().ToString();
                    using (var command = Command(connection, "INSERT INTO Profiles (pId, Username, ApplicationName, IsAnonymous, LastActivityDate, LastUpdatedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
                        id, username, ApplicationName, !isAuthenticated, now))
                        command.ExecuteNonQuery();
                }
                foreach (SettingsPropertyValue value in collection)
                {
                    if (!value.IsDirty)
                        continue;
                    using (var command = Command(connection, "DELETE FROM ProfileData WHERE Profile = @p0 AND Name = @p1", id, value.Name))
                        command.ExecuteNonQuery();
                    using (var command = Command(connection, "INSERT INTO ProfileData (pId, Profile, Name, ValueString) VALUES (@p0, @p1, @p2, @p3)",
                        Guid.NewGuid().ToString(), id, value.Name, (object)(string)value.PropertyValue ?? DBNull.Value))
                        command.ExecuteNonQuery();
                }
                using (var command = Command(connection, "UPDATE Profiles SET LastActivityDate = @p0, LastUpdatedDate = @p0 WHERE pId = @p1", now, id))
                    command.ExecuteNonQuery();
                transaction.Commit();
            }
        }

        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
