namespace Dramevan.Web.Service.Messages
{
    /// <summary>A message the simulation manager raises for the pages (ISimulationManager.ErrorMessageEvent).</summary>
    public class ErrorMessage
    {
        public string Message { get; set; }
    }
}
