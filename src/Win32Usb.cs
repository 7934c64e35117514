/*
 * Wraps Windows APIs so a window gets WM_DEVICECHANGE messages when a device of one interface
 * class is plugged in or removed. A caller passes its window handle and HIDGuid to
 * RegisterForUsbEvents, keeps the returned handle, and later passes it to UnregisterForUsbEvents.
 * The public constants let that window's message handler recognise the change message and the
 * arrival and removal events.
 */
using System;
using System.Runtime.InteropServices;

namespace TORVELIX
{
    /// <summary>
    /// USB(HID)デバイスの抜き差しを通知してもらうためのWindows API
    /// </summary>
    public class Win32Usb
    {
        public const int WM_DEVICECHANGE = 0x0219;          //デバイスの変化
        public const int DBT_DEVICEARRIVAL = 0x8000;        //デバイスが挿入された
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004; //デバイスが取り外された
        const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        /// <summary>
        /// Sequential layout keeps the fields in the order the native structure expects. dbcc_name
        /// holds only the first character of the variable-length name, and the filter leaves it
        /// unset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        [DllImport("hid.dll")]
        static extern void HidD_GetHidGuid(out Guid gHid);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, ref DEV_BROADCAST_DEVICEINTERFACE NotificationFilter, int Flags);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool UnregisterDeviceNotification(IntPtr hHandle);

        /// <summary>
        /// HIDクラスのGuid
        /// </summary>
        public static Guid HIDGuid
        {
            get
            {
                Guid gHid;
                // Calls into hid.dll on every read, with no caching.
                HidD_GetHidGuid(out gHid);
                return gHid;
            }
        }

        /// <summary>
        /// ウィンドウにデバイスクラスの抜き差しを通知させる
        /// </summary>
        public static IntPtr RegisterForUsbEvents(IntPtr hWnd, Guid cls)
        {
            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE();
            // The size must be set, because the API reads it to know which structure it was given.
            filter.dbcc_size = Marshal.SizeOf(filter);
            filter.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            filter.dbcc_classguid = cls;
            // The zero flag names hRecipient as a window handle. On failure the result is
            // IntPtr.Zero, and SetLastError = true lets Marshal.GetLastWin32Error give the reason.
            return RegisterDeviceNotification(hWnd, ref filter, DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        /// <summary>
        /// 通知の解除
        /// </summary>
        public static bool UnregisterForUsbEvents(IntPtr h)
        {
            return UnregisterDeviceNotification(h);
        }
    }
}
