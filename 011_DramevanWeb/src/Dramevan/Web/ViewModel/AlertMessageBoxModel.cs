/*
 * Holds the text for an alert box; Message wraps a plain backing field and is null until set.
 */
using System.Web;

namespace Dramevan.Web.ViewModel
{
    public class AlertMessageBoxModel
    {
        private string _message;
        public string Message 
        {
            get { return _message; }
            set { _message = value; }
        }

        public AlertMessageBoxModel()
        {}
    }
}
