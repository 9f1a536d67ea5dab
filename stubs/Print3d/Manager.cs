// Stand-in for the print system's client library Print3d: the client link to the build
// processor server. The server itself is not rebuilt; ServerRunning says whether it is up.
using System;
using System.Collections.Generic;

namespace Print3d
{
    public class Manager
    {
        static readonly object m_lock_holder = new object();
        static readonly List<Manager> mp_connected = new List<Manager>();
        static bool m_server_running;

        public event Action BPAvailable;
        public event Action BPUnavailable;

        /// <summary>
        /// Setting it raises BPAvailable (true) or BPUnavailable (false) on every connected
        /// manager, outside the lock.
        /// </summary>
        public static bool ServerRunning
        {
            get
            {
                lock (m_lock_holder)
                {
                    return m_server_running;
                }
            }
            set
            {
                Manager[] t_connected;
                lock (m_lock_holder)
                {
                    m_server_running = value;
                    t_connected = mp_connected.ToArray();
                }
                foreach (Manager t_manager in t_connected)
                {
                    (value ? t_manager.BPAvailable : t_manager.BPUnavailable)?.Invoke();
                }
            }
        }

        public void Connect()
        {
            lock (m_lock_holder)
            {
                if (!m_server_running)
                {
                    throw new InvalidOperationException("The build processor server is not running.");
                }
                if (!mp_connected.Contains(this))
                {
                    mp_connected.Add(this);
                }
            }
        }

        public void Disconnect()
        {
            lock (m_lock_holder)
            {
                mp_connected.Remove(this);
            }
        }
    }
}
