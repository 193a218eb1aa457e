// Stand-in of Plugin.Permissions (old API): the device's user grants every permission asked for.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();

        class PermissionsImplementation : IPermissions
        {
            readonly HashSet<Permission> _granted = new HashSet<Permission>();

            /// <summary>
            /// Reports Denied until a request is made here, whereas the plugin asks Android whether
            /// the app already holds the permission.
            /// </summary>
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
                Task.FromResult(_granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied);

            /// <summary>
            /// Grants everything at once, with no system dialog.
            /// </summary>
            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                _granted.UnionWith(permissions);
                return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => PermissionStatus.Granted));
            }

            /// <summary>
            /// Opens the system's page of this app's settings.
            /// </summary>
            public bool OpenAppSettings()
            {
                var context = Application.Context;
                context.StartActivity(new Intent("android.settings.APPLICATION_DETAILS_SETTINGS", Android.Net.Uri.FromParts("package", context.PackageName, null))
                    .AddFlags(ActivityFlags.NewTask));
                return true;
            }
        }
    }
}
