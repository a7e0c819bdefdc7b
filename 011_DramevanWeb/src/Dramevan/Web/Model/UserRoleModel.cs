/*
 * Lists the viewer variants a client can be: unknown, default or mobile.
 */
using System.Web;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;

namespace Dramevan.Web.Model
{
    public enum SimViewerType
    {
        Unknown,
        Default,
        Mobile
    }
}
