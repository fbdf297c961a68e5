// Stand-in for Plugin.Permissions: every permission is Granted, except Location when the setting WELVALIO_LOCATION_PERMISSION names another status (e.g. "denied").
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Camera,
        Location,
        Microphone,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    public static class CrossPermissions
    {
        private static readonly IPermissions current = new EnvironmentPermissions();

        public static IPermissions Current
        {
            get { return current; }
        }

        private sealed class EnvironmentPermissions : IPermissions
        {
            private static PermissionStatus StatusOf(Permission permission)
            {
                PermissionStatus status;
                string setting = (Environment.GetEnvironmentVariable("WELVALIO_LOCATION_PERMISSION") ?? string.Empty).Trim();
                if (permission == Permission.Location && Enum.TryParse(setting, true, out status) && !int.TryParse(setting, out _))
                {
                    return status;
                }
                return PermissionStatus.Granted;
            }

            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            {
                return Task.FromResult(StatusOf(permission));
            }

            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
            {
                // Always false here, whereas on Android the real plugin returns true once the user
                // has denied the permission.
                return Task.FromResult(false);
            }

            /// <summary>
            /// Shows no prompt and changes nothing: each permission just reports its current
            /// status, whereas the real plugin asks the user.
            /// </summary>
            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                var results = new Dictionary<Permission, PermissionStatus>();
                foreach (Permission permission in permissions)
                {
                    results[permission] = StatusOf(permission);
                }
                return Task.FromResult(results);
            }
        }
    }
}
