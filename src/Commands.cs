/*
 * Declares the event delegates and argument types that AuroraDevice uses to pass report bytes,
 * connection text and exceptions, plus a set of fixed three-letter command tags. Each argument
 * class keeps the reference it is given in a readonly field, so a DeviceDataEventArgs shares the
 * array the sender passed in.
 */
using System;

namespace TORVELIX
{
	public delegate void DeviceDataEventHandler(object sender, DeviceDataEventArgs e);
	public delegate void DeviceMessageEventHandler(object sender, DeviceMessageEventArgs e);
	public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);
    public class DeviceDataEventArgs : EventArgs
	{
		public readonly byte[] data;
		public DeviceDataEventArgs(byte[] data)
		{
			this.data = data;
		}
	}
	public class DeviceMessageEventArgs : EventArgs
	{
		public readonly string data;
		public DeviceMessageEventArgs(string data)
		{
			this.data = data;
		}
	}
	public class DeviceErrorEventArgs : EventArgs
	{
		public readonly Exception data;
		public DeviceErrorEventArgs(Exception data)
		{
			this.data = data;
		}
	}

    /// <summary>
    /// Every getter returns the same constant string on each call, so the tags can be compared with
    /// ordinary string equality.
    /// </summary>
    public class Commands
    {
        #region プロパティ

        public static string Message
        {
            get { return ("MSG"); }

        }

        public static string Popup
        {
            get { return ("POP"); }
        }
        public static string Sound
        {
            get { return ("SND"); }
        }
        public static string Color
        {
            get { return ("COL"); }
        }
        public static string Error
        {
            get { return ("ERR"); }
        }
        public static string Notify
        {
            get { return ("RET"); }
        }
        #endregion
    }
}
