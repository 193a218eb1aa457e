// Stand-in of Plugin.Permissions' contract (old non-generic API).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);

        bool OpenAppSettings();
    }

    /// <summary>
    /// Only three of the plugin's many permission kinds.
    /// </summary>
    public enum Permission
    {
        Camera,
        Microphone,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }
}
