/*
 * Tracks encoding sessions on one GPU: AddSession and RemoveSession keep numberOfActiveSessions in
 * step with the camera ids in cameraIds, and no session is added once the count reaches
 * maxNumberOfSessions.
 */
using System;
using System.Collections.Generic;
using ixroTor;


namespace ixroTor.MediaConfiguration
{
    public class EncoderGPUInfo
    {
        public string gpu_name;
        public uint device;
        public uint numberOfActiveSessions;
        public uint maxNumberOfSessions;
        public bool isNvencEnabled;
        // list of camera ids which encoding should be done via this GPU
        public List<int> cameraIds;

        // add session
        public bool AddSession(int cameraId)
        {
            bool res = false;
            // A camera that is already listed is refused and the count is left unchanged, so each
            // id is counted only once.
            if (cameraIds != null && cameraIds.Contains(cameraId))
            {
                res = false;
            }
            else if((cameraIds == null) && (maxNumberOfSessions - numberOfActiveSessions > 0))
            {
                // The list is created on the first accepted session, so cameraIds stays null until
                // then.
                cameraIds = new List<int>();
                cameraIds.Add(cameraId);
                numberOfActiveSessions++;
                res = true;
            }
            else if ( ( cameraIds != null) && (maxNumberOfSessions - numberOfActiveSessions > 0))
            {
                // Capacity test: with max 2 and 1 active, 2 - 1 = 1 passes; with 2 active it gives
                // 0 and res stays false.
                cameraIds.Add(cameraId);
                numberOfActiveSessions++;
                res = true; ;
            }

            return res;
        }
        // remove session
        public bool RemoveSession(int cameraId)
        {
            // it there is session for the camera - need to remove it
            if (cameraIds != null && cameraIds.Contains(cameraId))
            {
                cameraIds.Remove(cameraId);
                // The count goes down only when the id was found, matching the increment in
                // AddSession.
                numberOfActiveSessions--;
                return true;
            }
            return false;
        }
    }
}
