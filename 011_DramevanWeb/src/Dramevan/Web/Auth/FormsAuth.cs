/*
 * UserData holds one string payload, which a new instance starts as an empty string rather than
 * null.
 */
using System.Web;
using Dramevan.Repositories.Interfaces;
using Dramevan.Poco;
using System.Data.Entity;
using System.Web.Security;
using System.Web.Mvc;
using CSharp.Library.Log;
using System.Runtime.Serialization.Json;
using Dramevan.Shared;

namespace Dramevan.Web.Auth
{
    public class UserData
    {
        public string Data { get; set; }

        public UserData()
        {
            this.Data = string.Empty;
        }
    }
}
