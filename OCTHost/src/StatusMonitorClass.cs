using System.Threading;

namespace OCTHost
{
    /// <summary>
    /// Runs as the "Status Monitor" thread: polls the devices for the form (continuous status,
    /// test ping, continuous A/D save, VDL motor) and, while both heartbeat flags allow it, reads
    /// the continuous status.
    /// </summary>
    class StatusMonitorClass
    {
        public Form1 ParentControl;                            // points to parent
        public bool Closing;                                   // show when app is closing
        public bool AllowStatusMonitorToRun = true;            // = false while a download needs the device to itself
        public const int POLL_DELAY = 50;                      // milliseconds between polls

        public void StatusMonitorTask()
        {
            // Idles while not allowed to run, and returns only once Closing is set.
            while (!Closing)
            {
                if (AllowStatusMonitorToRun)
                {
                    ParentControl.PollDevices();
                    if (ParentControl.PollForEngineHeartbeat && ParentControl.AllowEngineHeartbeat && !Closing)
                        ParentControl.UserUpdateContinuousStatus();
                }
                Thread.Sleep(POLL_DELAY);
            }
        }
    }
}
