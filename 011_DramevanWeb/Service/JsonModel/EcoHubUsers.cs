// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (EcoHubUsers.cs).
using System.Collections.Generic;

namespace Dramevan.Web.JsonModel
{
    public class EcoHubUsers
    {
        public List<EcoHubUser> CourseUsers { get; set; }

        public EcoHubUsers()
        {
            CourseUsers = new List<EcoHubUser>();
        }
    }

    public class EcoHubUser
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
