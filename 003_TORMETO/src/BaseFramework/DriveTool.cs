/*
 * Thin wrappers over native Windows calls in Win32Native that list drive roots, report a drive's
 * type, test whether a drive is a floppy by its DOS device name, and fetch the shell's display
 * name for a drive.
 */
using TORMETO.BaseFramework.PInvoke;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace TORMETO.BaseFramework
{
    public static class DriveTool
    {
        #region Public Methods

        public static List<string> GetDriveRootPaths()
        {
            return Win32Native.GetLogicalDriveRoots();
        }

        public static DriveType GetDriveType(string drivePath)
        {
            string root = null;
            if (!string.IsNullOrEmpty(drivePath))
            {
                root = Path.GetPathRoot(drivePath);
            }

            // A null or empty path passes a null root to the native call, and the returned number
            // is cast directly to System.IO.DriveType.
            return (DriveType)Win32Native.GetDriveType(root);
        }

        public static bool IsFloppyDrive(string drivePath)
        {
            if (string.IsNullOrEmpty(drivePath))
            {
                return false;
            }

            // QueryDosDevice takes a device name without the trailing backslash, so for A:\data
            // the root A:\ becomes A:.
            string root = Path.GetPathRoot(drivePath).Replace("\\", "");
            StringBuilder target = new StringBuilder(1024);
            if (Win32Native.QueryDosDevice(root, target, (uint)target.Capacity) <= 0) //フロッピーではない場合 0 を返す
            {
                return false;
            }

            //デバイス名文字列の先頭は「\Device\Floppy」になる
            string flp = @"\Device\Floppy";
            return target.ToString().StartsWith(flp);
        }

        public static string GetShellDriveName(string drivePath)
        {
            //ドライブ情報取得
            Win32Native.SHFILEINFO winInfo = new Win32Native.SHFILEINFO();
            uint cbwInfo = (uint)Marshal.SizeOf(winInfo);
            uint uFlags = Win32Native.SHGFI_DISPLAYNAME;
            // SHGFI_DISPLAYNAME asks only for the display name; a zero return means failure and
            // yields null.
            if (Win32Native.SHGetFileInfo(drivePath, 0, ref winInfo, cbwInfo, uFlags) == IntPtr.Zero)
            {
                return null;
            }

            return winInfo.szDisplayName;
        }

        #endregion Public Methods
    }
}
