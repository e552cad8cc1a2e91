/// <summary>
/// The one download helper of the game, kept across scene loads, reached through
/// UnitySingleton&lt;DownloadHelper&gt;.Instance.
/// </summary>
public class DownloadHelper : UnitySingleton<DownloadHelper>
{
}
