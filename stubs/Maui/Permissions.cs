// Stand-in for MAUI's runtime permissions (Microsoft.Maui.Essentials). A browser tab here takes the
// place of the phone's web view, so there is no device permission to ask for: every one is Granted.
namespace Microsoft.Maui.ApplicationModel;

public enum PermissionStatus
{
    Denied,
    Granted
}

public static class Permissions
{
    public abstract class BasePermission
    {
    }

    public class Camera : BasePermission
    {
    }

    public class StorageRead : BasePermission
    {
    }

    public class StorageWrite : BasePermission
    {
    }

    public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        => Task.FromResult(PermissionStatus.Granted);

    public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        => Task.FromResult(PermissionStatus.Granted);
}
