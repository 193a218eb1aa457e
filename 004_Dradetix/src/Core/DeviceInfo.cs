/*
 * Reports Android device and app details through IDeviceInfo: a fixed device type, the app's
 * version name and first install time from the package manager, a maker-and-model label, and a
 * push notification token kept in Akavache's secure cache. InsertNotificationToken writes the
 * token and NotificationToken reads it back under the same key. Any failed read, such as one
 * before any insert, yields an empty string instead of an error. Current holds one shared
 * instance.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Akavache;
using Bss.Core.Extensions;

namespace Dradetix.Core
{
    public class DeviceInfo : IDeviceInfo
    {
        const string PushNotificationKey = "push_notification_key";

        public string DeviceID { get; set; } = "deviceId";

        public DeviceInfo()
        {
        }

        public DeviceType Device => DeviceType.Android;

        public IObservable<string> NotificationToken =>
                    BlobCache.Secure.GetObject<string>(
                                                        key: PushNotificationKey
                                                        ).Catch(Observable.Return(String.Empty));

        public static void InsertNotificationToken(string token)
        {
            BlobCache.Secure.InsertObject(key: PushNotificationKey, value: token);
        }

        public string InstallationDate
        {
            get
            {
                string appPackageName = Application.Context.PackageName;
                PackageInfo appPackageInfo = Application.Context.PackageManager.GetPackageInfo(appPackageName, 0);
                long firstInstallTime = appPackageInfo.FirstInstallTime;
                // FirstInstallTime is in milliseconds since the epoch, so it is converted to UTC
                // and formatted with the invariant culture, which keeps digits and separators the
                // same on every device locale.
                return firstInstallTime
                    .FromMillisecondsSinceUnixEpoch()
                    .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        public string PhoneModel
        {
            get
            {
                string androidManufacturer = Build.Manufacturer;
                string androidModel = Build.Model;
                // When the model name already begins with the maker (a case-sensitive check), only
                // the model is returned so the maker is not repeated; otherwise the title-cased
                // maker is put in front.
                if (androidModel.StartsWith(androidManufacturer, StringComparison.CurrentCulture))
                {
                    return androidModel.ToTitleCase();
                }
                else
                {
                    return androidManufacturer.ToTitleCase() + " " + androidModel;
                }
            }
        }

        public string Version
        {
            get
            {
                string appPackageName = Application.Context.PackageName;
                PackageInfo appPackageInfo = Application.Context.PackageManager.GetPackageInfo(appPackageName, 0);
                return appPackageInfo.VersionName;
            }
        }

        public static IDeviceInfo Current { get; } = new DeviceInfo();
    }
}
