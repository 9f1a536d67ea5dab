/*
 * Runs a MonitorBPConnection against the Print3d Manager's static ServerRunning flag and checks
 * the status it reports. The status should follow the server going down and up, and stop calls
 * before start and repeated stop calls should do no harm. After Dispose, no further updates should
 * arrive. ServerRunning is static and shared by every Manager, so each test that changes it sets
 * it back to false in a finally block.
 */
using System.Diagnostics;
using System.Threading;
using MachineService;
using Print3d;
using Xunit;

public class MonitorBPConnectionTests
{
    [Fact]
    public unsafe void MonitorFollowsTheServer()
    {
        MachineCallbacks t_callbacks = new MachineCallbacks();
        // Starting from a known down state keeps a value left by another test from deciding the
        // first status.
        Manager.ServerRunning = false;
        using (MonitorBPConnection t_monitor = new MonitorBPConnection(&t_callbacks))
        {
            t_monitor.StartMonitor();
            try
            {
                foreach (bool t_running in new[] { false, true, false, true })
                {
                    Manager.ServerRunning = t_running;
                    BPSStatus t_expected = t_running ? BPSStatus.Running : BPSStatus.NotRunning;
                    Stopwatch t_watch = Stopwatch.StartNew();
                    // Polling for up to five seconds lets the monitor's background cycle catch up;
                    // if the status never changes, the Assert after the loop reports it.
                    while (t_monitor.GetConnectionStatus() != t_expected && t_watch.ElapsedMilliseconds < 5000)
                    {
                        Thread.Sleep(20);
                    }
                    Assert.Equal(t_expected, t_monitor.GetConnectionStatus());
                }
            }
            finally
            {
                t_monitor.StopMonitor();
                // Resetting the shared static flag lets later tests start from a stopped server.
                Manager.ServerRunning = false;
            }
        }
    }

    [Fact]
    public unsafe void StopMonitorBeforeStartAndTwiceIsHarmless()
    {
        MachineCallbacks t_callbacks = new MachineCallbacks();
        using (MonitorBPConnection t_monitor = new MonitorBPConnection(&t_callbacks))
        {
            t_monitor.StopMonitor();
            t_monitor.StartMonitor();
            t_monitor.StopMonitor();
            t_monitor.StopMonitor();
            Assert.Equal(BPSStatus.NotRunning, t_monitor.GetConnectionStatus());
        }
    }

    [Fact]
    public unsafe void DisposeStopsTheMonitor()
    {
        MachineCallbacks t_callbacks = new MachineCallbacks();
        Manager.ServerRunning = false;
        MonitorBPConnection t_monitor = new MonitorBPConnection(&t_callbacks);
        t_monitor.StartMonitor();
        // Dispose is called while the monitor runs, with no StopMonitor first, so the check below
        // shows Dispose alone halts monitoring.
        t_monitor.Dispose();
        try
        {
            Manager.ServerRunning = true;
            // Half a second spans several monitor cycles, so a status still NotRunning shows
            // nothing updated it after Dispose.
            Thread.Sleep(500);
            Assert.Equal(BPSStatus.NotRunning, t_monitor.GetConnectionStatus());
        }
        finally
        {
            // StopMonitor after Dispose must not throw, since this cleanup also runs when the
            // assert fails.
            t_monitor.StopMonitor();
            Manager.ServerRunning = false;
        }
    }
}
