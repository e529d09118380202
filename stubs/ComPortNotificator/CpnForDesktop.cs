// Stand-in for the outside library Sellezo.WinClassic.ComPortNotificator, which can't be had here.
// It holds only the members FormMain calls: it polls the system's serial port list on the UI
// thread and reports the names that appeared and those that went.
namespace Sellezo.WinClassic.ComPortNotificator
{
    using System;
    using System.IO.Ports;
    using System.Linq;

    public class CpnDeviceChangedEventArgs : EventArgs
    {
        public CpnDeviceChangedEventArgs(bool isArrival, string[] portNames)
        {
            IsArrival = isArrival;
            PortNames = portNames;
        }

        /// <summary>
        /// True for ports that appeared, false for ports that went.
        /// </summary>
        public bool IsArrival { get; }

        /// <summary>
        /// The ports this change is about.
        /// </summary>
        public string[] PortNames { get; }
    }

    public class CpnForDesktop
    {
        private const int POLL_INTERVAL_MS = 1000;
        private readonly System.Windows.Forms.Timer _timer;

        public CpnForDesktop()
        {
            PortNames = ReadPortNames();
            // A Windows Forms timer ticks on the UI thread, so handlers may touch controls.
            _timer = new System.Windows.Forms.Timer { Interval = POLL_INTERVAL_MS };
            _timer.Tick += Timer_Tick;
            _timer.Start();
        }

        public event EventHandler<CpnDeviceChangedEventArgs> DeviceChanged;

        /// <summary>
        /// The serial ports the system has now.
        /// </summary>
        public string[] PortNames { get; private set; }

        private static string[] ReadPortNames()
        {
            return SerialPort.GetPortNames().Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            var previous = PortNames;
            PortNames = ReadPortNames();

            var arrived = PortNames.Except(previous).ToArray();
            var removed = previous.Except(PortNames).ToArray();
            if (arrived.Length > 0) DeviceChanged?.Invoke(this, new CpnDeviceChangedEventArgs(true, arrived));
            if (removed.Length > 0) DeviceChanged?.Invoke(this, new CpnDeviceChangedEventArgs(false, removed));
        }
    }
}
