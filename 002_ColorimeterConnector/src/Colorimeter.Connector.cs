/*
 * Finds serial ports that stream colorimeter data and turns each valid line they send into a
 * ColorimeterReading. A thread started in the constructor loops forever. Each pass opens every
 * port name, keeps the ports that have bytes waiting after one second, and watches them until each
 * has been silent for three seconds. It then clears Reading and scans again. DataReceived handlers
 * run on serial-port threads: they parse each line, refresh that port's timestamp in the shared
 * dictionary under its lock, and replace Reading. The singleton holds one connector, so scanning
 * begins when Instance is first read.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;

namespace Colorimeter.Connector
{
    public class ColorimeterConnector : IDisposable
    {
        /// <summary>
        /// Runs Process for the life of the connector, and Dispose aborts it. It is not marked as a
        /// background thread, so it keeps the process alive until then.
        /// </summary>
        private Thread ProcessThread;

        /// <summary>
        /// Written by the data handler and set to null by Process when no port remains. It is read
        /// and written without a lock.
        /// </summary>
        public ColorimeterReading Reading { get;set; }

        /// <summary>
        /// Holds the streaming ports, keyed by port name. Process and the DataReceived handler
        /// share it, so every add, lookup and removal locks on it.
        /// </summary>
        private Dictionary<string, ColorimeterPort> _myPorts = new Dictionary<string, ColorimeterPort>();

        public ColorimeterConnector()
        {
            ProcessThread = new Thread(Process);
            ProcessThread.Start();
        }

        public void Process()
        {
            while (true)
            {
                string[] ports = SerialPort.GetPortNames();
                SerialPort oPort = null;

                // Open each possible port and subscribe to the data received event of those that stream data
                foreach (string port in ports)
                {
                    oPort = new SerialPort(port);

                    try
                    {
                        oPort.Open();

                        // The one-second wait gives a streaming device time to put bytes in the
                        // input buffer. A port with nothing waiting is closed.
                        Thread.Sleep(1000);

                        // If we have any data streaming through then add the port to our list
                        if (oPort.BytesToRead > 0)
                        {
                            // The handler is attached before the port is added. An event in
                            // between finds no entry, so it skips the timestamp but still sets
                            // Reading.
                            oPort.DataReceived += new SerialDataReceivedEventHandler(oPort_DataReceived);

                            lock (_myPorts)
                            {
                                // The new entry is stamped with the current time, which gives the
                                // port three seconds to send a valid line.
                                _myPorts.Add(port, new ColorimeterPort(oPort));
                            }
                        }
                        else { oPort.Close(); }
                    }
                    catch
                    {
                        // A port that cannot be opened, for example because it is in use, is
                        // disposed and skipped.
                        oPort.Dispose();
                    }
                }

                Thread.Sleep(2000);

                // No new ports are probed in this phase. A device plugged in now is only found
                // after every watched port has been dropped.
                while (_myPorts.Count > 0)
                {
                    // Keys are collected here and removed after the loop, because the dictionary
                    // cannot change while its keys are being enumerated.
                    ArrayList removeableKeys = new ArrayList();

                    foreach (string port in _myPorts.Keys)
                    {
                        try
                        {
                            // If the last data was received over three seconds ago then drop the port
                            if (_myPorts[port].LastReceivedData.AddSeconds(3) < DateTime.Now)
                            {
                                _myPorts[port].Port.DataReceived -= new SerialDataReceivedEventHandler(oPort_DataReceived);
                                _myPorts[port].Port.Close();

                                removeableKeys.Add(port);
                            }
                        }
                        catch { removeableKeys.Add(port); }
                    }

                    lock (_myPorts)
                    {
                        foreach (string port in removeableKeys)
                        {
                            _myPorts.Remove(port);
                        }
                    }

                    Thread.Sleep(500);
                }

                // With no port left, the last reading is cleared, so callers see that no device is
                // present.
                Reading = null;
                Thread.Sleep(2000);
            }
        }

        private void oPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // If the port is closed we don't want to try and read from it
            if ((sender as SerialPort).IsOpen)
            {
                // Accepts A or T, then R, G or B, then four or five digits, the same pattern
                // ColorimeterReading checks.
                Regex r = new Regex("^[AT][RGB][0-9]{4,5}$");

                // ReadLine blocks until a newline arrives. Trim strips the trailing carriage
                // return and spaces so the exact match works.
                string value = (sender as SerialPort).ReadLine().Trim();
                if ((value == "cal") || r.IsMatch(value))
                {
                    // This handler runs on a serial-port thread while Process adds and removes
                    // entries, so the dictionary is only used under its lock, and a port that is
                    // not yet added or already removed is skipped.
                    ColorimeterPort port;
                    lock (_myPorts)
                    {
                        if (_myPorts.TryGetValue((sender as SerialPort).PortName, out port))
                        {
                            port.LastReceivedData = DateTime.Now;
                        }
                    }
                    // Reading is replaced even when the port has no dictionary entry.
                    Reading = new ColorimeterReading(value);
                }
            }
        }

        public void Dispose()
        {
            // The scan loop is stopped first, and then every watched port is closed under the
            // lock.
            ProcessThread.Abort();
            lock (_myPorts)
            {
                foreach (ColorimeterPort port in _myPorts.Values)
                {
                    port.Port.Close();
                }
            }
        }
    }

    public sealed class ColorimeterConnectorSingleton
    {
        private static readonly ColorimeterConnector instance = new ColorimeterConnector();

        /// <summary>
        /// The empty static constructor makes the instance field initialise only when Instance is
        /// first read.
        /// </summary>
        static ColorimeterConnectorSingleton() { }

        public static ColorimeterConnector Instance
        {
            get { return instance; }
        }

        private ColorimeterConnectorSingleton() { }
    }

    /// <summary>
    /// Pairs an open port with the time of its last accepted line, which Process uses to drop
    /// silent ports.
    /// </summary>
    public class ColorimeterPort {
        private SerialPort _port;
        private DateTime _lastReceivedData;

        public SerialPort Port {
            get { return _port; }
            set { _port = value; }
        }

        public DateTime LastReceivedData {
            get { return _lastReceivedData; }
            set { _lastReceivedData = value; }
        }

        public ColorimeterPort(SerialPort port) {
            _port = port;
            _lastReceivedData = DateTime.Now;
        }
    }

    [System.Serializable]
    public enum ColorimeterReadingType { TRANSMITTANCE, ABSORBANCE };

    [System.Serializable]
    public enum ColorimeterColour { RED, GREEN, BLUE };

    public class ColorimeterReading
    {
        private float _transmission;
        private ColorimeterReadingType _type;
        private ColorimeterColour _colour;
        private bool _on;
        private bool _calibrating;

        public float Transmission
        {
            get { return _transmission; }
            set { _transmission = value; }
        }

        public float Absorbtion
        {
            // Computes 2 minus log10 of the percentage transmission: 10 gives 1.0 and 100 gives 0.
            // A transmission of 0 gives positive infinity.
            get { return (float) (2.0 - Math.Log10(_transmission)); }
        }

        public ColorimeterReadingType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public ColorimeterColour Colour
        {
            get { return _colour; }
            set { _colour = value; }
        }

        public Boolean On
        {
            get { return _on; }
        }

        public Boolean Calibrating
        {
            get { return _calibrating; }
        }

        /// <summary>
        /// A null or unmatched value leaves the reading off. "cal" in any letter case marks it as
        /// calibrating and off. A matched value fills in the type, colour and transmission.
        /// </summary>
        public ColorimeterReading(string value)
        {
            Regex r = new Regex("^[AT][RGB][0-9]{4,5}$");

            if (value == null)
            {
                _on = false;
            }
            else if (value.ToLower() == "cal")
            {
                _on = false;
                _calibrating = true;
            }
            else if (r.IsMatch(value))
            {
                _calibrating = false;

                try
                {
                    // The regex already limits both letters, so these defaults are always
                    // overwritten by the switches below.
                    ColorimeterColour colour = ColorimeterColour.BLUE;
                    ColorimeterReadingType type = ColorimeterReadingType.ABSORBANCE;

                    switch (value.Substring(1, 1))
                    {
                        case "R":
                            colour = ColorimeterColour.RED;
                            break;
                        case "G":
                            colour = ColorimeterColour.GREEN;
                            break;
                        case "B":
                            colour = ColorimeterColour.BLUE;
                            break;
                    }

                    switch (value.Substring(0, 1))
                    {
                        case "A":
                            type = ColorimeterReadingType.ABSORBANCE;
                            break;
                        case "T":
                            type = ColorimeterReadingType.TRANSMITTANCE;
                            break;
                    }

                    float transmission = (float) Convert.ToDecimal(value.Substring(2));
                    // The digit count sets the scale. "TR1234" has length 6, so it gives 1234 / 10
                    // = 123.4. "AB12345" gives 12345 / 100 = 123.45.
                    transmission /= value.Length == 6 ? 10 : 100;

                    Transmission = transmission;
                    Type = type;
                    Colour = colour;
                    _on = true;
                }
                catch { _on = false; }
            }
            else { _on = false; }
        }

        /// <summary>
        /// Builds a reading directly from its values. It is always on and never calibrating.
        /// </summary>
        public ColorimeterReading(float transmission, ColorimeterReadingType type, ColorimeterColour colour)
        {
            _transmission = transmission;
            _type = type;
            _colour = colour;
            _on = true;
            _calibrating = false;
        }
    }
}
