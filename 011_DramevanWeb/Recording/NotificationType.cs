using System;

namespace Dramevan.Web.Helpers
{
    /// <summary>The ids of the system notifications (Notification.Id).</summary>
    public static class NotificationType
    {
        public static readonly Guid CudaMissingIncompatible = new Guid("5b7c54a2-1d0e-4c61-9a53-0c1e2f6a7b01");
        public static readonly Guid CudaDriverTooOld = new Guid("5b7c54a2-1d0e-4c61-9a53-0c1e2f6a7b02");
        public static readonly Guid RunningLowOnDiskSpace = new Guid("5b7c54a2-1d0e-4c61-9a53-0c1e2f6a7b03");
    }
}
