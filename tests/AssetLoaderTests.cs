// Tests of AssetLoader: one asset from a bundle, once the game has started.
using LuaFramework;
using UnityEngine;
using Xunit;

public class AssetLoaderTests
{
    /// <summary>
    /// Builds a started game whose only bundle holds three assets (Sprite icon, AudioClip click,
    /// GameObject Button), then runs InitializeAsset and three frames before any loader is created.
    /// </summary>
    static ResourceManager Start()
    {
        GameContent.Prepare();
        GameContent.WriteBundle("ui/icons.unity3d", "Sprite icon\nAudioClip click\nGameObject Button\n");
        ResourceManager rm = GameContent.Start();
        rm.InitializeAsset(null);
        EngineLoop.RunFrames(3);
        return rm;
    }

    [Fact]
    public void LoadSpriteCallsBackWithTheNamedSprite()
    {
        ResourceManager rm = Start();
        Sprite got = null;
        new AssetLoader("ui/icons.unity3d", "icon").LoadSprite(s => got = s, false);
        // The callback has not run yet; the sprite only arrives during the later frames.
        Assert.Null(got);
        EngineLoop.RunFrames(5);

        Assert.Equal("icon", got.name);
        // Passing false keeps the bundle, leaving exactly one reference counted on it.
        Assert.Equal(1, rm.m_LoadedAssetBundles["ui/icons.unity3d"].m_ReferencedCount);
    }

    [Fact]
    public void TheFlagReleasesTheBundleAfterTheCallback()
    {
        ResourceManager rm = Start();
        AudioClip got = null;
        new AssetLoader("ui/icons.unity3d", "click").LoadAudio(a => got = a, true);
        EngineLoop.RunFrames(5);

        Assert.Equal("click", got.name);
        // Passing true releases the bundle once the callback has run, so it is no longer among the
        // loaded bundles.
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("ui/icons.unity3d"));
    }

    [Fact]
    public void AMissingNameGivesNullAndLoadAllGivesEveryAsset()
    {
        Start();
        bool called = false;
        Material material = null;
        Object[] all = null;
        // An unknown asset name still calls the callback, with null, while LoadAll with a null
        // name yields all three assets.
        new AssetLoader("ui/icons.unity3d", "none").LoadMaterial(m => { called = true; material = m; }, false);
        new AssetLoader("ui/icons.unity3d", null).LoadAll(a => all = a, false);
        EngineLoop.RunFrames(5);

        Assert.True(called);
        Assert.Null(material);
        Assert.Equal(3, all.Length);
    }
}
