// Stand-in for Xo.Utillities.SerialCommunication: the machine's serial port names, and a one-byte
// read on the unit's stream that ConnectionListener waits on.
using System;
using System.IO;
using System.IO.Ports;

namespace Xo.Utillities.SerialCommunication
{
    public static class QueryComPorts
    {
        /// <summary>
        /// The names of the machine's serial ports.
        /// </summary>
        public static string[] Get()
        {
            return SerialPort.GetPortNames();
        }
    }

    public static class StreamExtensions
    {
        /// <summary>
        /// Starts one read into the buffer; the result's wait handle is set when the read is done,
        /// and Stream.EndRead gives the number of bytes read.
        /// </summary>
        public static IAsyncResult BeginRead(this Stream stream, byte[] buffer)
        {
            return stream.BeginRead(buffer, 0, buffer.Length, null, null);
        }
    }
}
