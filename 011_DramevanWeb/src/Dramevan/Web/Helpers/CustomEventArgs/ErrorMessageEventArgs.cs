/*
 * Event arguments that carry one ErrorMessage to event handlers.
 */
using Dramevan.Web.Service.Messages;
using System;

namespace Dramevan.Web.Helpers.CustomEventArgs
{
    public class ErrorMessageEventArgs : EventArgs
    {
        public ErrorMessage ErrorMessage { get; set; }
    }
}
