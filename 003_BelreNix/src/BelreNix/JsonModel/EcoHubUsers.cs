/*
 * Wraps a list of users, each with a string id and name. The constructor starts the list empty, so
 * callers can add to it without a null check.
 */
using System.Collections.Generic;

namespace BelreNix.JsonModel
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
