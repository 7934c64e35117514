using System;

namespace TORVELIX
{
    /// <summary>
    /// Holds the caller's array itself, so handlers see the very bytes sent or received.
    /// </summary>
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
}
