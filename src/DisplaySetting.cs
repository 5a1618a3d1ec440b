/*
 * Reads and changes one display's rotation through user32 calls. Each public method scans the
 * first ten display devices for one whose StateFlags has bit 4 set, then reads that device's
 * current mode. SetOrientation then writes a new orientation into that mode and applies it with
 * ChangeDisplaySettingsEx. No state is shared, so every call repeats the search.
 */
using System;
using System.Runtime.InteropServices;

namespace ScreenRotator
{
    internal class DisplaySetting
    {
        /// <summary>
        /// Mode number that asks EnumDisplaySettings for the mode currently in use.
        /// </summary>
        public const int ENUM_CURRENT_SETTINGS = -1;
        /// <summary>
        /// Orientation codes for DEVMODE.dmDisplayOrientation, one per quarter turn.
        /// </summary>
        public const int DMDO_DEFAULT = 0;
        public const int DMDO_90 = 1;
        public const int DMDO_180 = 2;
        public const int DMDO_270 = 3;

        [DllImport("user32.dll")]
        private static extern DISP_CHANGE ChangeDisplaySettingsEx(
            string lpszDeviceName,
            ref DEVMODE lpDevMode,
            IntPtr hwnd,
            ChangeDisplaySettingsFlags dwflags,
            IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumDisplayDevices(
            string lpDevice,
            uint iDevNum,
            ref DISPLAY_DEVICE lpDisplayDevice,
            uint dwFlags);

        [DllImport("user32.dll")]
        private static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

        public static int GetCurrentOrientation()
        {
            DISPLAY_DEVICE lpDisplayDevice = new DISPLAY_DEVICE();
            DEVMODE devMode = new DEVMODE();
            // The size field must be set before EnumDisplayDevices fills the struct.
            lpDisplayDevice.cb = Marshal.SizeOf(lpDisplayDevice);
            for (uint index = 0; index < 10U; ++index)
            {
                if (DisplaySetting.EnumDisplayDevices(null, index, ref lpDisplayDevice, 0U) && (lpDisplayDevice.StateFlags & 4) == 4)
                    break;
            }
            DisplaySetting.EnumDisplaySettings(lpDisplayDevice.DeviceName, ENUM_CURRENT_SETTINGS, ref devMode);
            return devMode.dmDisplayOrientation;
        }

        public static bool SetOrientation(int orientation)
        {
            // Out-of-range codes such as 4 return false before any device is touched.
            if (orientation < DMDO_DEFAULT || orientation > DMDO_270)
                return false;
            DISPLAY_DEVICE lpDisplayDevice = new DISPLAY_DEVICE();
            DEVMODE devMode = new DEVMODE();
            lpDisplayDevice.cb = Marshal.SizeOf(lpDisplayDevice);
            for (uint index = 0; index < 10U; ++index)
            {
                if (DisplaySetting.EnumDisplayDevices(null, index, ref lpDisplayDevice, 0U) && (lpDisplayDevice.StateFlags & 4) == 4)
                    break;
            }
            if (!DisplaySetting.EnumDisplaySettings(lpDisplayDevice.DeviceName, ENUM_CURRENT_SETTINGS, ref devMode))
                return false;
            // Only the orientation changes; the rest of the current mode is applied as read, and
            // true means DISP_CHANGE_SUCCESSFUL.
            devMode.dmDisplayOrientation = orientation;
            return DisplaySetting.ChangeDisplaySettingsEx(lpDisplayDevice.DeviceName, ref devMode, IntPtr.Zero, ChangeDisplaySettingsFlags.CDS_NONE, IntPtr.Zero) == DISP_CHANGE.DISP_CHANGE_SUCCESSFUL;
        }
    }
}
