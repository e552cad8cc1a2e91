using UnityEngine;

/// <summary>
/// The game's side of the channel SDK (sign-in, payment, sharing). Every call is handed on, with its
/// arguments in order, to the SDK behind the engine's Java bridge.
/// </summary>
public class Channel
{
    /// <summary>
    /// The shared channel that Main initialises at start.
    /// </summary>
    public static Channel instance = new Channel();

    public ChannelData channelData;

    private AndroidJavaObject sdk;

    public Channel()
    {
    }

    /// <summary>
    /// The SDK lives in the game's Android activity.
    /// </summary>
    private AndroidJavaObject Sdk
    {
        get
        {
            if (sdk == null)
            {
                AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                sdk = player.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return sdk;
        }
    }

    public void Initialize()
    {
        channelData = new ChannelData();
        Sdk.Call("Initialize");
    }

    public void OnLogin(int loginType)
    {
        Sdk.Call("OnLogin", loginType);
    }

    public void OnChangeAcount()
    {
        Sdk.Call("OnChangeAcount");
    }

    public void OnRoleInfo(string roleId, string roleName, string roleLevel, string serverId, string serverName, string vipLevel, string balance)
    {
        Sdk.Call("OnRoleInfo", roleId, roleName, roleLevel, serverId, serverName, vipLevel, balance);
    }

    public void OnPay(string orderId, string productId, double amount, string productName, string productDesc, string extra, int count, int payType)
    {
        Sdk.Call("OnPay", orderId, productId, amount, productName, productDesc, extra, count, payType);
    }

    public void OnExit()
    {
        Sdk.Call("OnExit");
    }

    public void OnShareWeChat(int scene, int shareType, int imageId, string title, string description, string url)
    {
        Sdk.Call("OnShareWeChat", scene, shareType, imageId, title, description, url);
    }

    /// <summary>
    /// Whether the game runs with a channel SDK.
    /// </summary>
    public bool IsChannel()
    {
        return Sdk.Call<bool>("IsChannel");
    }

    public int GetChannelID()
    {
        return Sdk.Call<int>("GetChannelID");
    }
}
