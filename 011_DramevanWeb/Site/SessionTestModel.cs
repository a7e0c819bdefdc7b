namespace Dramevan.Web.ViewModel
{
    /// <summary>The session test page (TestController.Index): tries the session calls of the web service.</summary>
    public class SessionTestModel
    {
        /// <summary>The service's base address, relative to the site.</summary>
        public string ServiceUrl
        {
            get { return "~/DramevanWebService/"; }
        }
    }
}
