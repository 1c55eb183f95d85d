// Stand-in for XO4.Communication, the DRALAVEX unit's connection library: opens the unit's
// serial port with System.IO.Ports.SerialPort, or the device file where the port name is one.
using System;
using System.IO;
using System.IO.Ports;
using Xo.Utillities.SerialCommunication;

namespace XO4.Communication
{
    /// <summary>
    /// The serial link to the unit.
    /// </summary>
    public class Xo4Connection
    {
        private SerialPort serialPort;

        /// <summary>
        /// The name of the opened port, null while closed.
        /// </summary>
        public string Port { get; private set; }

        /// <summary>
        /// The unit's data, null while closed.
        /// </summary>
        public Stream Stream { get; private set; }

        /// <summary>
        /// Opens the given port; false when it cannot be opened.
        /// </summary>
        public bool Open(string port)
        {
            Close();
            try
            {
                // Mono's SerialPort cannot open a pseudo-terminal, so a device file is read as a file.
                if (File.Exists(port))
                {
                    Stream = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
                else
                {
                    serialPort = new SerialPort(port);
                    serialPort.Open();
                    Stream = serialPort.BaseStream;
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                Close();
                return false;
            }
            Port = port;
            return true;
        }

        /// <summary>
        /// Opens the first of the machine's serial ports that opens; false when none does.
        /// </summary>
        public bool OpenAutomatically()
        {
            foreach (string port in QueryComPorts.Get())
            {
                if (Open(port))
                {
                    return true;
                }
            }
            return false;
        }

        public void Close()
        {
            if (Stream != null)
            {
                Stream.Dispose();
            }
            if (serialPort != null)
            {
                serialPort.Dispose();
            }
            Stream = null;
            serialPort = null;
            Port = null;
        }
    }
}
