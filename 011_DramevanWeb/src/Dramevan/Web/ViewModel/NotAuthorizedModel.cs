/*
 * Supplies the title and message for a not-authorized page; both are read from shared application
 * resources on each get and cannot be set.
 */
namespace Dramevan.Web.ViewModel
{
    public class NotAuthorizedModel
    {
        public string Message
        {
            get { return Dramevan.Shared.AppResources.NotAuthorizedMessage; }
        }

        public string Title
        {
            get { return Dramevan.Shared.AppResources.NotAuthorizedHeaderTitle; }
        }
    }
}
