// Stand-in for raw disk-sector access (a device, Windows-only): no physical disk is opened here,
// so GetDeviceID reports none and MachineInfo.GetMathineID keeps its raw code.
using System;

namespace WinCommon.Util
{
    public class HDHelper
    {
        public HDHelper(int deviceId)
        {
            throw new NotSupportedException("raw disk access is not available");
        }

        /// <summary>
        /// -1: no physical disk can be opened on this machine.
        /// </summary>
        public static int GetDeviceID(string driveRoot)
        {
            return -1;
        }

        public byte[] ReadSector(long sector)
        {
            throw new NotSupportedException("raw disk access is not available");
        }

        public void WriteSector(byte[] data, long sector)
        {
            throw new NotSupportedException("raw disk access is not available");
        }

        public void Close()
        {
        }
    }
}
