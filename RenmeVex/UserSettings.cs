/// <summary>
/// The user's start-up choice: reopen the last project, or the default one, when the program
/// starts without a file. It is on.
/// </summary>
public sealed class UserSettings
{
    private static readonly UserSettings instance = new UserSettings();
    private bool enabled = true;

    public static UserSettings GetInstance()
    {
        return instance;
    }

    public bool IsEnabled()
    {
        return enabled;
    }
}
