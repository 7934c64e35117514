// Stand-in for the HidSharp package: the members of HidDeviceLoader, HidDevice and HidStream
// that AuroraDevice calls, in front of the robot board stand-in (Board.cs). Built in place of
// the package with -p:BoardStandIn=true (tests and runs here); the normal build uses HidSharp 2.6.4.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace HidSharp
{
    public class HidDeviceLoader
    {
        public IEnumerable<HidDevice> GetDevices()
        {
            HidDevice board = GetDeviceOrDefault(Board.VendorID, Board.ProductID);
            return board == null ? new HidDevice[0] : new HidDevice[] { board };
        }

        public HidDevice GetDeviceOrDefault(int? vendorID = null, int? productID = null, int? productVersion = null, string serialNumber = null)
        {
            if (!Board.Present || (vendorID != null && vendorID != Board.VendorID) || (productID != null && productID != Board.ProductID))
            {
                return null;
            }
            return new HidDevice();
        }
    }

    public class HidDevice
    {
        public string DevicePath { get { return "stand-in:board"; } }
        public int MaxInputReportLength { get { return 3; } }
        public int MaxOutputReportLength { get { return 65; } }
        public int MaxFeatureReportLength { get { return 0; } }

        public bool TryOpen(out HidStream stream)
        {
            stream = Board.Present ? new HidStream() : null;
            return stream != null;
        }

        public override string ToString()
        {
            return "Robot board stand-in (VID " + Board.VendorID + ", PID " + Board.ProductID + ")";
        }
    }

    /// <summary>
    /// An open handle on the board: each output report carries one byte at offset 1, each input
    /// report is 3 bytes. Stream's own BeginRead/EndRead run Read on a worker thread.
    /// </summary>
    public class HidStream : Stream
    {
        internal readonly BlockingCollection<byte[]> Reports = new BlockingCollection<byte[]>();

        internal HidStream()
        {
            Board.Open(this);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (Reports.IsAddingCompleted) throw new IOException("closed");
            Board.Receive(buffer[offset + 1]);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] report;
            try
            {
                report = Reports.Take();
            }
            catch (InvalidOperationException)
            {
                throw new IOException("closed");
            }
            int length = Math.Min(count, report.Length);
            Array.Copy(report, 0, buffer, offset, length);
            return length;
        }

        protected override void Dispose(bool disposing)
        {
            Board.Close(this);
            Reports.CompleteAdding();
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
