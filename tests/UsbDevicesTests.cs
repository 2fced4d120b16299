/*
 * Exercises two singleton registries that map caller-supplied keys to tables of device
 * information, checking repeated keys, a null key and an empty table, whether reads return copies
 * or the stored tables, and removal. Each test uses fresh object keys and removes them in a
 * finally block, because the singletons keep their entries from one test to the next.
 */
using System.Collections;
using Xunit;

namespace ObtPhysics.Tests
{
    public class UsbDevicesTests
    {
        /// <summary>
        /// Builds a one-entry table whose Name value lets the assertions tell which add call was
        /// kept.
        /// </summary>
        private static Hashtable Info(string name)
        {
            Hashtable info = new Hashtable();
            info["Name"] = name;
            return info;
        }

        [Fact]
        public void HadsRegistryIgnoresDuplicatesAndReturnsClones()
        {
            HADS.UsbDevicesContainer usb = HADS.UsbDevicesContainer.Instance;
            object key = new object();
            object emptyKey = new object();
            Hashtable info = Info("first");
            try
            {
                usb.AddUsbDevicesInfo(key, info);
                // A second add under the same key must not replace the first table.
                usb.AddUsbDevicesInfo(key, Info("second"));
                usb.AddUsbDevicesInfo(null, Info("null"));
                usb.AddUsbDevicesInfo(emptyKey, new Hashtable());

                Hashtable[] devices = usb.GetUsbDevicesInfo();
                Assert.Equal(2, devices.Length);
                Assert.Equal("first", devices[0]["Name"]);
                // Four add calls leave two slots, and the second one reads back as null.
                Assert.Null(devices[1]);
                Assert.NotSame(info, devices[0]);
                Assert.Same(devices[0]["Name"], new Agilent.ObtPhysics.HWCapabilitiesContainer().GetUSBDevicesInfo()[0]["Name"]);

                usb.RemoveUsbDevicesInfo(key);
                // After removal, index 0 still exists but reads null.
                Assert.Null(usb.GetUsbDevicesInfo()[0]);
            }
            finally
            {
                usb.RemoveUsbDevicesInfo(key);
                usb.RemoveUsbDevicesInfo(emptyKey);
            }
        }

        [Fact]
        public void KeysightRegistryReturnsStoredTablesWhenNotReadOnly()
        {
            Keysight.ObtPhysics.UsbDevicesContainer usb = Keysight.ObtPhysics.UsbDevicesContainer.Instance;
            object key = new object();
            Hashtable info = Info("first");
            try
            {
                usb.AddUsbDevicesInfo(key, info);
                usb.AddUsbDevicesInfo(key, Info("second"));
                Assert.NotSame(info, usb.GetUsbDevicesInfo()[0]);
                // Passing false returns the stored table itself rather than a copy.
                Assert.Same(info, usb.GetUsbDevicesInfo(false)[0]);
                usb.RemoveUsbDevicesInfo(key);
                Assert.Empty(usb.GetUsbDevicesInfo());
            }
            finally
            {
                usb.RemoveUsbDevicesInfo(key);
            }
        }
    }
}
