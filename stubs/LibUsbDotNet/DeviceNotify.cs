// Stand-in for LibUsbDotNet's USB device notification, which no package registry here serves.
// It is a device stand-in: the notifier it opens never reports a plug or unplug event, so the
// program finds the board only through its own connection check.
using System;

namespace LibUsbDotNet.DeviceNotify
{
    public enum EventType
    {
        DeviceArrival,
        DeviceRemoveComplete
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        public EventType EventType { get; protected set; }
    }

    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
        bool Enabled { get; set; }
    }

    public static class DeviceNotifier
    {
        public static IDeviceNotifier OpenDeviceNotifier()
        {
            return new SilentDeviceNotifier();
        }

        /// <summary>
        /// Raises no events, so it keeps no handlers.
        /// </summary>
        private class SilentDeviceNotifier : IDeviceNotifier
        {
            public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify
            {
                add { }
                remove { }
            }

            public bool Enabled { get; set; }
        }
    }
}
