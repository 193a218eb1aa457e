/*
 * Device details from the platform. The notification token is an observable rather than a plain
 * string, unlike the other values.
 */
using System;

namespace Dradetix.Core
{
    public interface IDeviceInfo
    {
        DeviceType Device { get; }

        string DeviceID { get; }

        IObservable<string> NotificationToken { get; }

        string InstallationDate { get; }

        string PhoneModel { get; }

        string Version { get; }

    }
}
