using System;
using System.Collections;

namespace HADS
{
    /// <summary>
    /// Process-wide registry of USB device info keyed by caller-supplied objects. All access to
    /// m_Devices goes through m_UsbDevicesLock, so add, remove and snapshot never interleave.
    /// </summary>
    public class UsbDevicesContainer
    {
        //Singleton Code:

        //We define a private static object(used to synchronize thread access) and an object 
        //to hold our unique instance.
        private static volatile UsbDevicesContainer m_Instance;
        private static object m_SyncRoot = new Object(); // Used to Lock our object while instantiating an instance
        private static object m_UsbDevicesLock = new object(); // Used to lock when while processing m_Devices

        Hashtable m_Devices;

        /// <summary>
        /// Singleton instance accessor to this class
        /// </summary>
        public static UsbDevicesContainer Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                // The field is volatile so a reader never sees a half-built instance.
                if (m_Instance == null)
                {
                    lock (m_SyncRoot)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new UsbDevicesContainer();
                        }
                    }// Release the lock for other threads that are waiting.
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Private constructor to prevent other classes from instantiating this class
        /// </summary>
        UsbDevicesContainer()
        {
            m_Devices = new Hashtable();
        }

        /// <summary>
        /// Add USB device's configuration and status info to our dictionary.
        /// </summary>
        /// <param name="key">Key to search for a specific USB device</param>
        /// <param name="deviceInfo">Configuration and status info of a USB device</param>
        public void AddUsbDevicesInfo(Object key, Hashtable deviceInfo)
        {
            lock(m_UsbDevicesLock)
            {
                // A null key is ignored, and a duplicate key keeps the first entry instead of
                // throwing, so adding the same device twice is harmless.
                if (key != null && !m_Devices.ContainsKey(key))
                {
                    m_Devices.Add(key, deviceInfo);
                }
            }
        }

        /// <summary>
        /// Remove USB device's configuration and status info from our dictionary.
        /// </summary>
        /// <param name="key">Key to search for a specific USB device</param>
        public void RemoveUsbDevicesInfo(Object key)
        {
            lock (m_UsbDevicesLock)
            {
                // Removing a null or unknown key does nothing.
                if (key != null && m_Devices.ContainsKey(key))
                {
                    m_Devices.Remove(key);
                }
            }
        }

        /// <summary>
        /// Get configuration and status info of all USB devices.
        /// </summary>
        /// <returns></returns>
        public Hashtable[] GetUsbDevicesInfo()
        {
            Hashtable[] deviceInfo;
            
            lock (m_UsbDevicesLock)
            {
                int deviceCounter = 0;
                // The array is sized to every entry, but entries whose value is null or empty are
                // skipped, so trailing slots stay null. Example: three devices, one with an empty
                // table, gives an array of length three whose last slot is null.
                deviceInfo = new Hashtable[m_Devices.Count];
                foreach (DictionaryEntry items in m_Devices)
                {
                    Hashtable val = (Hashtable)items.Value;
                    if (val != null && val.Count > 0)
                    {
                        // Each table is shallow-cloned under the lock, so callers can read or
                        // change the returned tables without touching the stored ones.
                        deviceInfo[deviceCounter] = val.Clone() as Hashtable;
                        ++deviceCounter;
                    }
                }
            }

            return deviceInfo;

        }

    }
}
