using System.Collections.Generic;
using System.IO;
using System.Linq;
using ixroTor;
using System;
using System.Linq.Expressions;
using Dramevan.Shared;
using Unity;
using Dramevan.Repositories.Interfaces;
using System.Web;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Is a helper class for reporting possible problems about the servers system
    /// </summary>
    public class SystemHealthHelper
    {
        /// <summary>
        /// Represents one megabyte in bytes
        /// </summary>
        private const int MB = 1048576;

        /// <summary>
        /// Default 70%
        /// </summary>
        internal const int DEFAULT_PERCENTAGEFULL = 70;
        
        /// <summary>
        /// Free space required to start recording, default = 400 MB
        /// </summary>
        internal const long DEFAULT_FREESPACE_THRESHOLD_START = 400 * MB;

        /// <summary>
        /// Free space required to stop recording, default = 350 MB
        /// </summary>
        internal const long DEFAULT_FREESPACE_THRESHOLD_STOP = 350 * MB;
        
        private static List<Notification> GetNotifications()
        {
            bool isSimViewer = SiteConfiguration.IsSimViewer;

            bool isSpaceOk = IsSpaceOk;
            bool isCudaPresent = IsCudaPresent();
            bool isNvidiaDriverUpToDate = IsNVidiaDriverUptodate();
            bool isNvidiaGraphicsCardPresent = IsNvidiaGraphicsCardPresent();
                        
            return new List<Notification> {
                     new Notification {
                       Id = NotificationType.CudaMissingIncompatible,
                       IsShown = () => isNvidiaGraphicsCardPresent & isNvidiaDriverUpToDate & !isCudaPresent,
                       Message = AppResources.Notifications_CudaMissingNotificationMessage, 
                       ActionText = AppResources.Notifications_CudaMissingActionNotificationMessage, 
                       ActionUrl = "https://developer.nvidia.com/cuda-toolkit-42-archive"
                    },  
                     new Notification {
                       Id = NotificationType.CudaDriverTooOld,
                       IsShown = () => isNvidiaGraphicsCardPresent && !isNvidiaDriverUpToDate,
                       Message = AppResources.Notifications_NVidiaDriverTooOldNotificationMessage, 
                       ActionText = AppResources.Notifications_NVidiaDriverActionNotificationMessage,
                       ActionUrl ="http://www.nvidia.com/Drivers"
                    },
                    new Notification {
                      Id = NotificationType.RunningLowOnDiskSpace,
                      IsShown = () => isSimViewer && !isSpaceOk,
                      Message = AppResources.Notifications_RunningLowDiskSpaceNotificationMessage, 
                      ActionText = AppResources.Notifications_LowDiskActionNotificationMessage
                    },
                    new Notification {
                      Id = NotificationType.RunningLowOnDiskSpace,
                      IsShown = () => !isSimViewer && !isSpaceOk,
                      Message = AppResources.Notifications_RunningLowDiskSpaceNotificationMessage, 
                      ActionText = AppResources.Notifications_LowDiskActionNotificationMessage2,
                      Action = "CleanUpSimulation",
                      Controller = "Simulation"
                    } };
        }

        /// <summary>
        /// Gets disk information for the current working directory
        /// </summary>
        public static DriveInfo DriveInfo
        {
            get
            {
                var simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
                string di = string.Empty;

                if (simulationManager.SessionInfo != null && !string.IsNullOrEmpty(simulationManager.SessionInfo.RecordingPath))
                {
                    di = simulationManager.SessionInfo.RecordingPath;
                }
                else
                {
                    var dn = HttpRuntime.Cache.Get("workingDirectory");
                    if (dn == null)
                    {
                        var uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
                        di = SiteConfiguration.WorkingDirectory(uow);
                        HttpRuntime.Cache.Insert("workingDirectory", di, null, 
                            DateTime.Now.AddHours(1), TimeSpan.Zero);
                    }
                    else
                    {
                         di = dn.ToString();
                    }                    
                }

                return new DriveInfo(Path.GetPathRoot(di));
            }

        }

        /// <summary>
        /// Gets the precentage of space used on the current volume
        /// </summary>
        /// <returns>A percentage: example 25 </returns>
        public static double GetPercentageFreeDiscSpace()
        {
            return 100 * (DriveInfo.TotalSize - DriveInfo.AvailableFreeSpace) / DriveInfo.TotalSize;
        }

        /// <summary>
        /// Gets the amount of free space on the current volume
        /// </summary>
        /// <returns>The amount of free space in bytes, example: 45 000 000</returns>
        public static long GetAmountFreeDiscSpace()
        {
            return DriveInfo.AvailableFreeSpace;
        }

        /// <summary>
        /// Gets the state of the CUDA encoder on the server.
        /// </summary>
        /// <returns>-1 if CUDA is not available</returns>
        public static int CudaEncoderState()
        {
            return ixroTor.MediaConfiguration.DirectShowDeviceDatabase.GetCudaEncoderState();
        }

        /// <summary>
        /// Determines whether or not CUDA is available on the server.
        /// </summary>
        /// <returns>Bool</returns>
        public static bool IsCudaPresent()
        {
            return CudaEncoderState() != -1;
        }
        
        /// <summary>
        /// Determines if the system have an Nvidia graphics card
        /// </summary>
        /// <returns></returns>
        public static bool IsNvidiaGraphicsCardPresent()
        {
            return ixroTor.MediaConfiguration.DirectShowDeviceDatabase.CheckNVidiaGraphicsDriver() >= 0;
        }

        /// <summary>
        /// Determines if the nvidia driver should be updated
        /// </summary>
        /// <returns></returns>
        public static bool IsNVidiaDriverUptodate()
        {
            return ixroTor.MediaConfiguration.DirectShowDeviceDatabase.CheckNVidiaGraphicsDriver() == 0;
        }

        /// <summary>
        /// True if the recording storage free space is over the required threshold.    
        /// The result is cached for the duration of the current web request.
        /// </summary>
        public static bool IsSpaceOk
        {
            get
            {
                var isSpaceOk = (bool?)HttpContext.Current.Items["isSpaceOk"];

                if (!isSpaceOk.HasValue)
                {
                    isSpaceOk = GetAmountFreeDiscSpace() >= SiteConfiguration.FreeSpaceFullThreshold;
                    HttpContext.Current.Items["isSpaceOk"] = isSpaceOk;
                }
                return isSpaceOk.Value;
            }
        }

        /// <summary>
        /// Compares the free disk space with the required threshold for starting a recording.
        /// The result is cached for the duration of the current web request.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the free disk space is at or above the threshold; otherwise, <c>false</c>.
        /// </value>
        public static bool IsFreeSpaceBelowRecordingThreshold
        {
            get
            {
                var isBelowThreshold = (bool?)HttpContext.Current.Items["IsSpaceBelowThreshold"];

                if (!isBelowThreshold.HasValue)
                {
                    isBelowThreshold = GetAmountFreeDiscSpace() >= SiteConfiguration.FreeSpaceThresholdStartRecording;
                    HttpContext.Current.Items["IsSpaceBelowThreshold"] = isBelowThreshold;
                }
                return isBelowThreshold.Value;
            }
        }

        /// <summary>
        /// Gets all shown system notifications
        /// </summary>
        public static List<string> SystemNotifications
        {
            get { return GetNotifications().FindAll(x => x.IsShown()).ConvertAll(x => x.ToHtml()); }
        }

        /// <summary>
        /// Gets all active notifications
        /// </summary>
        public static List<Notification> ActiveSystemNotifications
        {
            get { return GetNotifications().Where(x => x.IsShown()).ToList(); }
        }

        /// <summary>
        /// Determines if the server has any active system notifications
        /// </summary>
        public static bool HasSystemNofications
        {
            get
            {
                return GetNotifications().Exists(x => x.IsShown());
            }
        }
    }
}
