/*
 * Produces a machine identifier string. On NT-family Windows it is the volume serial of the drive
 * holding the system directory, as eight uppercase hex digits; otherwise it is the computer name.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CardPlatClient.Helper
{
    class ComputerHelper
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags, StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);

        /// <summary>
        /// 系统盘卷序列号，取不到时用计算机名
        /// </summary>
        public static string GetPcSerial()
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    string root = Path.GetPathRoot(Environment.SystemDirectory);
                    uint serial, maxLength, flags;
                    // Only the serial is wanted, so both name buffers are passed as null with zero
                    // size. A false return falls through to the machine name. As an example,
                    // serial 0x1A2B3C formats as 001A2B3C.
                    if (GetVolumeInformation(root, null, 0, out serial, out maxLength, out flags, null, 0))
                        return serial.ToString("X8");
                }
            }
            catch
            {
            }
            return Environment.MachineName;
        }
    }
}
