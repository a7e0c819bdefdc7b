using System;
using System.Web.Mvc;

namespace Dramevan.Web.Helpers
{
    /// <summary>A result that runs the given delegate on the request's context (AccountController.CreateTestUser).</summary>
    public class DelegatingResult : ActionResult
    {
        private readonly Action<ControllerContext> _command;

        public DelegatingResult(Action<ControllerContext> command)
        {
            _command = command;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            _command(context);
        }
    }
}
