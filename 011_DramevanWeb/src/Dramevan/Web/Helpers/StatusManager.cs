using System;
using Unity;
using dramevan;
using Dramevan.Web.JsonModel;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// A singleton that provides the status of the system
    /// </summary>
    public class StatusManager
    {
        private static readonly object _locker = new object();

        private StatusManager(ISimulationManager simulationManager)
        {
            _simulationManager = simulationManager;
        }

        private static StatusManager _instance;

        /// <summary>
        /// Provides the instance of the class.
        /// </summary>
        public static StatusManager Instance
        {
            get
            {
                lock(_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new StatusManager(Bootstrapper.Container.Resolve<ISimulationManager>());
                    }
                    return _instance;    
                }
            }
        }
        
        /// <summary>
        /// Sets a switch to notify the workerManager that database initialization is done
        /// </summary>
        public void DBInitDone()
        {
            IsInitializingDB = false;
        }

        /// <summary>
        /// A switch set while the database is initializing.
        /// </summary>
        private static bool IsInitializingDB = true;

        private static ISimulationManager _simulationManager;

        /// <summary>
        /// Tries to parse a string describing a filter.
        /// </summary>
        /// <param name="filterName">A string describing a wanted filter</param>
        /// <returns>A FilterType corresponding to the input parameter filterName. If it's not possible to parse the string FilterType.None is returned.</returns>
        private FilterType ParseFilterType(string filterName)
        {
            if (filterName == null)
            {
                return FilterType.None;
            }

            if (filterName.ToLowerInvariant() == "errorsonly")
            {
                return FilterType.ErrorsOnly;
            }

            return FilterType.None;
        }

        /// <summary>
        /// Provides a simple model of the current status of the application.
        /// The filter parameter can be used to decide if devices without any errors should be included in the model.
        /// </summary>
        /// <param name="filterName">Can be "ErrorsOnly" to exclude devices without errors.</param>
        /// <returns></returns>
        public SimViewStatus GetStatus(string filterName)
        {
            var filter = ParseFilterType(filterName);

            var status = new SimViewStatus();
            status.Created = DateTime.Now;
            status.IsRecording = _simulationManager.IsRecording;

            status.IsSessionSaved = _simulationManager.IsSaved;
            status.IsInitializing = IsInitializingDB;
            status.ElapsedRecordingTimeMilliseconds = _simulationManager.ElapsedRecordingTime.TotalMilliseconds;

            if (SystemHealthHelper.HasSystemNofications)
            {
                foreach (var notification in SystemHealthHelper.ActiveSystemNotifications)
                {
                    status.Warnings.Add(new Warning() { Id = notification.Id, Message = notification.Message });
                }
            }   

            if (_simulationManager.SessionInfo != null)
            {
                status.SimulationId = _simulationManager.SessionInfo.SimulationGuid;
                status.CallerId = _simulationManager.SessionInfo.CallerGuid;

                if (status.SimulationId != Guid.Empty)
                {   
                    status.IsSimulationRunning = true;
                }                
            }
            
            foreach (var device in _simulationManager.DevicesAndGraphs)
            {
                var graph = device.Value;

                //Below I get the device name set in Device Controller, the id that is displayed
                //to the user in the UI. This is only worth the hassle if there is an issue with
                //a device.
                if (graph.getError() || filter == FilterType.None)
                {
                    var cam = device.Key;
                    var message = string.Empty;
                    graph.getStatusMessage(out message);
                    
                    var deviceStatus = new DeviceStatus();
                    deviceStatus.Message = message;
                    var name = string.Empty;
                    if (cam.getCSharpProperty("display_name") != null)
                    {
                        name = cam.getCSharpProperty("display_name");
                    }
                    deviceStatus.Name = name;
                    status.Devices.Add(deviceStatus);
                }
            }
            return status;
        } 
    }
}
