// Stand-in for Managed DirectX DirectSound (assembly Microsoft.DirectX.DirectSound): device
// enumeration. One capture device and one output device are listed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
    public struct DeviceInformation
    {
        public Guid DriverGuid;
        public string Description;
    }

    /// <summary>
    /// Only the Guid.Empty entry is listed; the real collection follows it with one entry per
    /// installed capture device.
    /// </summary>
    public class CaptureDevicesCollection : IEnumerable
    {
        private List<DeviceInformation> list = new List<DeviceInformation>();

        public CaptureDevicesCollection()
        {
            DeviceInformation info = new DeviceInformation();
            info.DriverGuid = Guid.Empty;
            info.Description = "Stand-in Capture (WAV file)";
            this.list.Add(info);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
    }

    public class DevicesCollection : IEnumerable
    {
        private List<DeviceInformation> list = new List<DeviceInformation>();

        public DevicesCollection()
        {
            DeviceInformation info = new DeviceInformation();
            info.DriverGuid = Guid.Empty;
            info.Description = "Stand-in Output";
            this.list.Add(info);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }
    }
}
