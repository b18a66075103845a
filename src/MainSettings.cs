/// <summary>
/// Settings shared by every lesson.
/// </summary>
public class MainSettings
{
    public static readonly MainSettings Instance = new MainSettings();

    // Folder that holds the lessons' assets, with no trailing slash.
    public string DEFAULT_PATH = System.AppContext.BaseDirectory.TrimEnd('/', '\\');
}
