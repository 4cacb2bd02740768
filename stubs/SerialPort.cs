// Stand-in for the members of System.IO.Ports that the connector calls, built into
// Colorimeter.Connector on systems other than Windows (see README.md). Mono on Linux can neither
// open a pseudo-terminal as a serial port nor raise DataReceived, so here a "port" is a named pipe
// in the folder that the COLORIMETER_PORTS environment variable names, fed by the device stand-in
// stubs/colorimeter-device.sh. With the variable unset no port is listed.
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : IDisposable
    {
        private readonly string _portName;
        private readonly StringBuilder _buffer = new StringBuilder();
        private FileStream _stream;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort(string portName)
        {
            _portName = portName;
        }

        public static string[] GetPortNames()
        {
            string folder = Environment.GetEnvironmentVariable("COLORIMETER_PORTS");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return new string[0];
            return Directory.GetFiles(folder);
        }

        public string PortName
        {
            get { return _portName; }
        }

        public bool IsOpen
        {
            get { return _stream != null; }
        }

        public int BytesToRead
        {
            get { lock (_buffer) { return _buffer.Length; } }
        }

        /// <summary>
        /// Read-write, so the pipe never reads as ended while the device is between two lines.
        /// </summary>
        public void Open()
        {
            _stream = new FileStream(_portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            Thread reader = new Thread(Receive);
            reader.IsBackground = true;
            reader.Start(_stream);
        }

        private void Receive(object stream)
        {
            byte[] bytes = new byte[256];
            try
            {
                int count;
                while ((count = ((FileStream)stream).Read(bytes, 0, bytes.Length)) > 0 && stream == _stream)
                {
                    lock (_buffer)
                    {
                        _buffer.Append(Encoding.ASCII.GetString(bytes, 0, count));
                        Monitor.PulseAll(_buffer);
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null && stream == _stream)
                        handler(this, new SerialDataReceivedEventArgs());
                }
            }
            catch (IOException) { }
            // Closing the port disposes the stream under a read that is still waiting; whatever
            // that read throws once data comes, the thread of a closed port just ends.
            catch (Exception) when (stream != _stream) { }
        }

        /// <summary>
        /// Waits for a whole line and returns it without its "\n".
        /// </summary>
        public string ReadLine()
        {
            lock (_buffer)
            {
                int end;
                while ((end = _buffer.ToString().IndexOf('\n')) < 0)
                {
                    if (!IsOpen)
                        throw new InvalidOperationException("The port is closed.");
                    Monitor.Wait(_buffer);
                }
                string line = _buffer.ToString(0, end);
                _buffer.Remove(0, end + 1);
                return line;
            }
        }

        public void Close()
        {
            FileStream stream = _stream;
            _stream = null;
            if (stream != null)
                stream.Close();
            lock (_buffer)
            {
                Monitor.PulseAll(_buffer);
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
