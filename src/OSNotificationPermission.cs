/// <summary>
/// Three notification permission states; zero means not yet determined.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined = 0,
    Denied = 1,
    Authorized = 2
}
