using System;
using System.Text;
using System.IO;
using System.Management;
using System.Diagnostics;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinCommon.Util
{
    public class MachineInfo
    {
        const long SEC_IDX1 = 12;
        const long SEC_IDX2 = 24;
        const long SEC_IDX3 = 36;
        const long SEC_IDX4 = 48;
        const long SEC_IDX5 = 60;

        const string MCODE_PREFIX = "aizhanseo:";


        public static string GetMathineID()
        {
            // Raw code is processor ID, disk model and OS name joined, e.g. "A1" + "B2" + "Win10"
            // gives "A1B2Win10". Every failure below falls back to this value.
            string rawCode = GetCpuID() + GetDiskID() + GetOSVersion();
            try
            {

                // This is the disk that holds the system folder's root. A negative number means it
                // was not resolved, and then no sector is read or written.
                int diskId = HDHelper.GetDeviceID(Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System)));
                if (diskId < 0) return rawCode;
                // MCODE_PREFIX marks a sector as holding a stored code. It is checked again when
                // the sector is read back.
                Byte[] codeData = Encoding.UTF8.GetBytes(MCODE_PREFIX + rawCode);
                HDHelper hp = new HDHelper(diskId);
                long idx;
                Byte[] secData;
                if (!GetWriterableSector(hp, out idx, out secData))
                {
                    return rawCode;
                }
                // A code longer than the sector is cut to the sector size. Bytes past the code
                // stay zero.
                int len = Math.Min(codeData.Length, secData.Length);
                // Only an all-zero sector is written. A stored code is kept and reused, so the ID
                // stays the same after writing even if processor, disk or OS values later change.
                bool isEmpty = true;
                foreach (Byte bt in secData)
                {
                    if (bt != 0)
                    {
                        isEmpty = false;
                        break;
                    }
                }

                if (isEmpty)
                {
                    Array.Copy(codeData, secData, len);//写入扇区数据

                    hp.WriteSector(secData, idx);
                }

                hp.Close();

                // secData is the sector as it now stands: either just written, or holding an
                // earlier stored code.
                string outText = Encoding.UTF8.GetString(secData);
                // Strips the sector's zero padding so it does not become part of the ID.
                if (outText.EndsWith("\0")) outText = outText.TrimEnd('\x00');
                // A chosen sector may hold other data. In that case the raw code is returned.
                if (!outText.StartsWith(MCODE_PREFIX)) return rawCode;
                return outText.Substring(MCODE_PREFIX.Length);
            }
            catch (Exception)
            {
                return rawCode;
            }

        }

        /// <summary>
        /// Checks SEC_IDX2 first, then SEC_IDX1, then SEC_IDX3 to SEC_IDX5. Any of them is returned
        /// when its contents start with MCODE_PREFIX. SEC_IDX1 and SEC_IDX2 are returned only in
        /// that case, while the other three are also returned on reaching a zero byte. If none is
        /// chosen, secIdx is -1 and bytes is null.
        /// </summary>
        private static bool GetWriterableSector(HDHelper helper, out long secIdx, out Byte[] bytes)
        {
            foreach (long idx in new long[] { SEC_IDX2, SEC_IDX1, SEC_IDX3, SEC_IDX4, SEC_IDX5 })
            {
                bytes = helper.ReadSector(idx);
                foreach (Byte bt in bytes)
                {
                    if (bt != 0)//该扇区非空
                    {
                        if (Encoding.UTF8.GetString(bytes).StartsWith(MCODE_PREFIX))//扇区中有数据，则就使用这个扇区，将其返回
                        {
                            secIdx = idx;
                            return true;
                        }
                    }
                    else//该扇区中没有数据，且不在第一备份区
                    {
                        if (idx != SEC_IDX1 && idx != SEC_IDX2)//不是第一、第二扇区，则直接返回该扇区
                        {
                            secIdx = idx;
                            return true;
                        }

                    }
                }
            }
            secIdx = -1;
            bytes = null;

            return false;
        }

        /// <summary>
        /// 获取Mac地址的信息
        /// </summary>
        public static string GetMac()
        {
            try
            {
                ManagementClass mac = new ManagementClass("win32_networkadapterconfiguration");
                // Returns the MAC of the first IP-enabled adapter in WMI enumeration order.
                // Returns "unknown" when there is none or on any error.
                foreach (ManagementObject info in mac.GetInstances())
                {
                    if ((bool)info["ipenabled"] == true)
                    {
                        return info["macaddress"].ToString();
                    }
                }
            }
            catch (Exception)
            { }
            return "unknown";
        }


        /// <summary>
        /// 检测系统是32位还是64位
        /// </summary>
        public static string Detect32or64()
        {
            try
            {
                string w_Capabilities = string.Empty;

                ConnectionOptions connectionOptions = new ConnectionOptions();

                ManagementScope managementScope = new ManagementScope(@"\\localhost", connectionOptions);

                ObjectQuery objectQuery = new ObjectQuery("select AddressWidth from Win32_Processor");

                ManagementObjectSearcher managementObject = new ManagementObjectSearcher(managementScope, objectQuery);

                // With several processors, the last AddressWidth read wins, e.g. "64". The result
                // is empty when there are none or on error.
                foreach (ManagementObject underlying_managementObject in managementObject.Get())
                {
                    w_Capabilities = underlying_managementObject["AddressWidth"].ToString();
                }
                return w_Capabilities;
            }
            catch (Exception)
            { }
            return string.Empty;
        }

        /// <summary>
        /// 获取操作系统的版本信息。
        /// </summary>
        public static string GetOSVersion()
        {
            // Maps the major.minor file version of ntdll.dll to a name, e.g. 6.1 gives "Win7". The
            // name is part of the machine ID, so renaming one changes raw codes.
            string ntdll = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "ntdll.dll");
            // Off Windows there is no ntdll.dll to read the version from.
            if (!File.Exists(ntdll)) return "unknown";
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(ntdll);
            string ver = "";
            // An unlisted minor version under 5, 6 or 10 yields an empty string, not "unknown".
            switch (myFileVersionInfo.ProductMajorPart)
            {
                case 5:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            ver = "Win2000";
                            break;
                        case 1:
                            ver = "WinXP";
                            break;
                        case 2:
                            ver = "Win2003";
                            break;
                    }
                    break;
                case 6:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            ver = "WinVista";
                            break;
                        case 1:
                            ver = "Win7";
                            break;
                        case 2:
                            ver = "Win8";
                            break;
                        case 3:
                            ver = "Win8.1";
                            break;
                    }
                    break;
                case 10:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            ver = "Win10";
                            break;
                    }
                    break;
                default: ver = "unknown"; break;
            }
            return ver;

        }

        public static SystemVersion GetSystemVersion()
        {
            string ntdll = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "ntdll.dll");
            if (!File.Exists(ntdll)) return SystemVersion.Unknown;
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(ntdll);
            // Same mapping as GetOSVersion, but an unlisted minor version falls through to
            // Unknown.
            switch (myFileVersionInfo.ProductMajorPart)
            {
                case 5:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            return SystemVersion.Win2000;
                        case 1:
                            return SystemVersion.WinXP;
                        case 2:
                            return SystemVersion.Win2003;
                    }
                    break;
                case 6:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            return SystemVersion.WinVista;
                        case 1:
                            return SystemVersion.Win7;
                        case 2:
                            return SystemVersion.Win8;
                        case 3:
                            return SystemVersion.Win81;
                    }
                    break;
                case 10:
                    switch (myFileVersionInfo.ProductMinorPart)
                    {
                        case 0:
                            return SystemVersion.Win10;
                    }
                    break;
                default:
                    return SystemVersion.Unknown;
            }
            return SystemVersion.Unknown;


        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        public static string GetDiskID()
        {
            try
            {
                String HDid = "";
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Takes the model of the first drive whose signature is neither empty nor "0"
                    // and whose model lacks "USB". The result is empty if no drive matches.
                    if (mo["signature"] != null &&
                        mo["signature"].ToString() != String.Empty &&
                        mo["signature"].ToString() != "0" &&
                        mo.Properties["Model"].Value.ToString().IndexOf("USB") <= -1)
                    {
                        HDid = mo.Properties["Model"].Value.ToString();

                        break;
                    }
                }
                return HDid;
            }
            catch (Exception)
            {
                return "unknow";
            }

        }

        /// <summary>
        /// 获取CPUID
        /// </summary>
        public static string GetCpuID()
        {
            try
            {
                String strCpuID = "";
                ManagementClass mc = new ManagementClass("Win32_Processor");
                // With several processors, the last ProcessorId is kept.
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                }
                return strCpuID;
            }
            catch (Exception)
            {
                return "unknow";
            }

        }

        /// <summary>
        /// 获取显示器大小
        /// </summary>
        public static string GetPrimaryScreen()
        {
            try
            {
                // Format is width*height, e.g. "1920*1080".
                return Screen.PrimaryScreen.Bounds.Width + "*" + Screen.PrimaryScreen.Bounds.Height;

            }
            catch (Exception)
            {
                return "0*0";
            }


        }


    }

}
