using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Colorimeter.Connector;

namespace Colorimeter.Tests
{
    /// <summary>
    /// The instrument as stubs/colorimeter-device.sh plays it: a named pipe in the folder that
    /// COLORIMETER_PORTS names, with Line written to it every 200 ms; while Line is null the device
    /// pauses with its pipe open.
    /// </summary>
    sealed class Device : IDisposable
    {
        public volatile string Line;
        readonly FileStream _pipe;
        readonly Thread _writer;
        volatile bool _stop;

        public Device(string line)
        {
            Line = line;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string pipe = Path.Combine(folder, "ttyTest");
            Process.Start("mkfifo", pipe).WaitForExit();
            Environment.SetEnvironmentVariable("COLORIMETER_PORTS", folder);
            // Read-write, so opening does not wait for the connector to open the port.
            _pipe = new FileStream(pipe, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            _writer = new Thread(delegate ()
            {
                while (!_stop)
                {
                    string line = Line;
                    if (line != null)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                        _pipe.Write(bytes, 0, bytes.Length);
                        _pipe.Flush();
                    }
                    Thread.Sleep(200);
                }
            });
            _writer.Start();
        }

        /// <summary>The connector singleton's reading once it has one, or null after 20 s.</summary>
        public static ColorimeterReading WaitForReading()
        {
            ColorimeterReading reading = null;
            for (int i = 0; i < 100 && (reading = ColorimeterConnectorSingleton.Instance.Reading) == null; i++)
                Thread.Sleep(200);
            return reading;
        }

        /// <summary>Waits up to 10 s for the connector singleton to clear its reading; true once it has.</summary>
        public static bool WaitForNoReading()
        {
            for (int i = 0; i < 50 && ColorimeterConnectorSingleton.Instance.Reading != null; i++)
                Thread.Sleep(200);
            return ColorimeterConnectorSingleton.Instance.Reading == null;
        }

        /// <summary>Goes quiet, then waits for the connector to clear its reading.</summary>
        public void Dispose()
        {
            _stop = true;
            _writer.Join();
            _pipe.Close();
            Environment.SetEnvironmentVariable("COLORIMETER_PORTS", null);
            WaitForNoReading();
        }
    }
}
