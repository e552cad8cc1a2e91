/// <summary>
/// The channel SDK's keys for this game and the token of the signed-in player.
/// </summary>
public class ChannelData
{
    public string APP_ID;
    public string APP_KEY;
    public string token;

    public ChannelData()
    {
    }
}
