// Joined from 003_BelreNix (BelreNix/JsonModel/*.cs), the WPF port of this viewer, under the namespace this code names.
using System;
using System.Collections.Generic;
using Dramevan.CPRCardData;

namespace Dramevan.Web.JsonModel
{
    public class CardDataResult
    {
        public CardData cardData;
        public string errorMessage;
    }
    public class Catalog
    {
        public DateTime ChangeDate { get; set; }
        public List<String> PathAndFileNames { get; set; }

        public Catalog()
        {
            PathAndFileNames = new List<string>();
        }
    }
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
    public class EcohubCatalog
    {
        public string Tag { get; set; }

        public string Meta { get; set; }

        public string Group { get; set; }

        public string ReadUrl { get; set; }

        public string UpdateUrl { get; set; }

        public string DeleteUrl { get; set; }
    }
    public class UploadInfo
    {
        public string progressText = "";

        public int percentage;

        public bool done;

        public bool failed;

        public string redirectUrl = "";
    }
    [Serializable]
    public class WebFaultExceptionMessage
    {
        public Guid Id { set; get; }
        public string Message { set; get; }
        public string TextKey { get; set; }
    }
}
