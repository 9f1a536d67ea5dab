/*
 * Keeps a Print3d Manager connection open from a background thread and reports whether one is
 * held. The monitor thread calls _InitConnection over and over, sleeping 100 ms between passes and
 * checking a stop flag after each sleep. _InitConnection creates and connects a Manager only when
 * none is held. Either availability event drops the current Manager, so the next pass builds a new
 * one. The status, the Manager and the stop flag are shared with callers under mp_lock_holder, and
 * StopMonitor sets the flag and then joins the thread.
 */
using System;
using System.Threading;

using Print3d;

namespace MachineService
{
    internal partial class MonitorBPConnection : IDisposable
    {
        /// <summary>
        /// Only stores the callback pointer and sets the starting state; no connection is attempted
        /// until StartMonitor runs the monitor thread.
        /// </summary>
        public unsafe MonitorBPConnection(MachineCallbacks* ip_callbacks)
        {
            mp_callbacks = ip_callbacks;
            mp_manager = null;
            m_status = BPSStatus.NotRunning;
            mp_lock_holder = new object();
            m_need_to_stop_monitor = false;
            m_monitor_thread = null;
        }

        public BPSStatus GetConnectionStatus()
        {
            BPSStatus t_status;
            // Read under the lock because the monitor thread rewrites the status on every pass.
            lock (mp_lock_holder)
            {
                t_status = m_status;
            }
            return t_status;
        }

        unsafe MachineCallbacks* mp_callbacks;
        Manager mp_manager;
        BPSStatus m_status;

        object mp_lock_holder;
        bool m_need_to_stop_monitor;
        Thread m_monitor_thread;


        public void _RemoveConnection()
        {
            // A second call finds mp_manager null and does nothing, so Dispose can call it after
            // the monitor thread has already disconnected.
            if (mp_manager != null)
            {
                mp_manager.Disconnect();
                mp_manager = null;
            }
        }

        void _BPAvailable()
        {
            // Both events only discard the Manager; the monitor thread's next _InitConnection,
            // about 100 ms later, connects a fresh one.
            _RemoveConnection();
        }

        void _BPUnavailable()
        {
            _RemoveConnection();
        }

        void _InitConnection()
        {
            lock (mp_lock_holder)
            {
                if (mp_manager == null)
                {
                    Manager t_manager = new Manager();
                    t_manager.BPAvailable += _BPAvailable;
                    t_manager.BPUnavailable += _BPUnavailable;
                    // Stored before Connect, so an event raised as soon as the link is up finds
                    // and drops it.
                    mp_manager = t_manager;
                    try
                    {
                        t_manager.Connect();
                    }
                    catch (InvalidOperationException)
                    {
                        // A Connect that throws InvalidOperationException leaves no Manager, so
                        // the status becomes NotRunning and the next pass tries again.
                        mp_manager = null;
                    }
                }
                m_status = mp_manager != null ? BPSStatus.Running : BPSStatus.NotRunning;
            }
        }

        public void StartMonitor()
        {
            // Returns at once; the first connection attempt runs on the new thread.
            Thread t_thread = new Thread(_MonitorThread);
            m_monitor_thread = t_thread;
            t_thread.Start();
        }

        public void StopMonitor()
        {
            // Does nothing if StartMonitor was never called.
            if (m_monitor_thread != null)
            {
                lock (mp_lock_holder)
                {
                    m_need_to_stop_monitor = true;
                }
                // wait for thread to stop which will cause a disconnect
                m_monitor_thread.Join();
                m_monitor_thread = null;
                // Clearing the flag after Join lets a later StartMonitor run a new thread that
                // does not stop straight away.
                m_need_to_stop_monitor = false;
            }
        }

        public void _MonitorThread()
        {
            lock (mp_lock_holder)
            {
                // in case we got a stop event before the thread started
                if (m_need_to_stop_monitor)
                {
                    _RemoveConnection();
                    return;
                }
            }

            while (true)
            {
                _InitConnection();
                // The stop flag is checked only after this sleep, so StopMonitor can wait one full
                // pass.
                Thread.Sleep(100);

                lock (mp_lock_holder)
                {
                    if (m_need_to_stop_monitor)
                    {
                        _RemoveConnection();
                        break;
                    }
                }
            }
        }

        #region IDisposable Members

        protected virtual void Dispose(bool i_disposing)
        {
            if (i_disposing)
            {
                StopMonitor();
                _RemoveConnection();
                return;
            }
            // When i_disposing is false, only the connection is dropped and the monitor thread is
            // not stopped.
            _RemoveConnection();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
