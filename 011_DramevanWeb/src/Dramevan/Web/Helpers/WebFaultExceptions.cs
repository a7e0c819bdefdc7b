using System;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Each Guid identifies one kind of fault. Keep every value distinct and unchanged: two faults
    /// sharing a Guid cannot be told apart, and anything holding an old value stops matching.
    /// </summary>
    public class WebFaultExceptions
    {

        /// <summary>
        /// A simple message about the exception that occurred.
        /// </summary>
        public static Guid ExceptionMessage = new Guid("0dec05de-623f-11e3-bf13-d231feb1dc81");
       
        /// <summary>
        /// User tried to start a new simulation when there is already an active simulation.
        /// </summary>
        public static Guid SessionAlreadyStarted = new Guid("a107626c-61a6-11e3-bf13-d231feb1dc81");

        /// <summary>
        /// User tried to stop a simulation, but the caller Id is not the same as the caller Id that started the simulation.
        /// </summary>
        public static Guid SessionStartedFromAnotherCallerId = new Guid("a10765dc-61a6-11e3-bf13-d231feb1dc81");

        /// <summary>
        /// User tried to stop a simulation when there was no simulation running.
        /// </summary>
        public static Guid NoActiveSession = new Guid("a10767ee-61a6-11e3-bf13-d231feb1dc81"); 

        /// <summary>
        /// User tried to stop a simulation, but the id of the simulation is not the same as the Id of the current active simulation.
        /// </summary>
        public static Guid SessionIdNotMatchingCurrentSession = new Guid("a10769e2-61a6-11e3-bf13-d231feb1dc81"); 

        /// <summary>
        /// User tried to start a recording when it was already running.
        /// </summary>
        public static Guid RecordingAlreadyStarted = new Guid("a1076bd6-61a6-11e3-bf13-d231feb1dc81");

        /// <summary>
        /// User tried to start a recording, but there is to little disk space left to make a proper recording.
        /// </summary>
        public static Guid DiskSpaceToLowOnStart = new Guid("a1076dc0-61a6-11e3-bf13-d231feb1dc81"); 
        
        /// <summary>
        /// These Guids cover faults in locating a simulation, its catalog or an SSX, and multipart
        /// input, which is reported as not supported.
        /// </summary>
        public static Guid SimulationIdOrSSXPathNotDefined =  new Guid("0dec09da-623f-11e3-bf13-d231feb1dc81");
         public static Guid CouldNotFindSimulationCatalog =  new Guid("0debffbc-623f-11e3-bf13-d231feb1dc81");
         public static Guid CouldNotFindSimulation =  new Guid("0debfc42-623f-11e3-bf13-d231feb1dc81");
         public static Guid MultipartNotSupported =  new Guid("0debf8b4-623f-11e3-bf13-d231feb1dc81");
         public static Guid CouldNotFindSSX =  new Guid("0debf594-623f-11e3-bf13-d231feb1dc81");
    }
}
