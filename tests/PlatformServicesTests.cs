// Tests of the platform services: the channel SDK calls, the clipboard, data clean and the
// download helper.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlatformServicesTests
{
    [Fact]
    public void ChannelHandsEachCallToTheSdkInOrder()
    {
        EngineLoop.Reset();
        Channel channel = new Channel();
        channel.Initialize();
        channel.OnLogin(2);
        channel.OnChangeAcount();
        channel.OnRoleInfo("r1", "name", "10", "s1", "server", "3", "99");
        channel.OnPay("o1", "p1", 6.5, "gems", "60 gems", "x", 1, 2);
        channel.OnExit();
        channel.OnShareWeChat(1, 2, 3, "title", "desc", "url");

        Assert.NotNull(channel.channelData);
        // The Channel's lookups of currentActivity are filtered out, so only the SDK methods
        // remain, one record per call in the order made: index 1 is OnLogin, 3 is OnRoleInfo, 4 is
        // OnPay and 6 is OnShareWeChat.
        AndroidJavaObject.CallRecord[] calls = AndroidJavaObject.calls.Where(c => c.method != "currentActivity").ToArray();
        Assert.Equal(new[] { "Initialize", "OnLogin", "OnChangeAcount", "OnRoleInfo", "OnPay", "OnExit", "OnShareWeChat" }, calls.Select(c => c.method));
        // Each argument reaches the SDK unchanged and in its place, including OnPay's double price
        // 6.5 and its two trailing ints.
        Assert.Equal(new object[] { 2 }, calls[1].args);
        Assert.Equal(new object[] { "r1", "name", "10", "s1", "server", "3", "99" }, calls[3].args);
        Assert.Equal(new object[] { "o1", "p1", 6.5, "gems", "60 gems", "x", 1, 2 }, calls[4].args);
        Assert.Equal(new object[] { 1, 2, 3, "title", "desc", "url" }, calls[6].args);
    }

    [Fact]
    public void ChannelAnswersAsTheSdkDoes()
    {
        EngineLoop.Reset();
        Channel channel = new Channel();
        // With no answers set, the SDK calls give false and 0; when the same Channel is asked
        // again after the answers change, it returns true and 7, so nothing is kept from the first
        // call.
        Assert.False(channel.IsChannel());
        Assert.Equal(0, channel.GetChannelID());

        AndroidJavaObject.answers["IsChannel"] = true;
        AndroidJavaObject.answers["GetChannelID"] = 7;
        Assert.True(channel.IsChannel());
        Assert.Equal(7, channel.GetChannelID());
    }

    [Fact]
    public void ClipboardAndDataClean()
    {
        GameContent.Prepare();
        DORSALIO_Clipboard.CopyToClipboard("邀请码 123");
        // The copied text, non-ASCII characters included, lands in the system copy buffer as is.
        Assert.Equal("邀请码 123", GUIUtility.systemCopyBuffer);

        string persistent = Application.persistentDataPath;
        Directory.CreateDirectory(Path.Combine(persistent, "PLATFROM_", "windows"));
        File.WriteAllText(Path.Combine(persistent, "PLATFROM_", "windows", "a.unity3d"), "x");
        File.WriteAllText(Path.Combine(persistent, "version.txt"), "1");
        // cleanFiles has to remove both the nested platform folder with its bundle and the
        // top-level file, so the persistent folder is left with no entries at all.
        DORSALIO_DataClean.cleanFiles();

        Assert.Empty(Directory.GetFileSystemEntries(persistent));
    }

    [Fact]
    public void DownloadHelperIsOneObjectKeptAcrossLoads()
    {
        EngineLoop.Reset();
        // The first Instance makes its own GameObject named after the type, and later calls return
        // that same component.
        DownloadHelper made = UnitySingleton<DownloadHelper>.Instance;
        Assert.Equal("DownloadHelper", made.gameObject.name);
        Assert.Same(made, UnitySingleton<DownloadHelper>.Instance);

        EngineLoop.Reset();
        // After a reset, a DownloadHelper already added to an object becomes the Instance, and no
        // new object is made.
        DownloadHelper inScene = new GameObject("Helper").AddComponent<DownloadHelper>();
        Assert.Same(inScene, UnitySingleton<DownloadHelper>.Instance);
    }
}
