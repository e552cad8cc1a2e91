// Tests of the start and of resource loading, through LuaFramework.Main as the engine starts it.
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    /// <summary>
    /// The manifest bundle's dependencies line makes ui/a.unity3d need common/c.unity3d, so loading
    /// ui/a brings c in and releasing ui/a takes c out.
    /// </summary>
    const string Manifest = "AssetBundleManifest AssetBundleManifest\ndependencies ui/a.unity3d common/c.unity3d\n";

    /// <summary>
    /// Writes the manifest as the windows bundle and five content bundles: ui/a and ui/b with a
    /// sprite, common/c with a material, and two stay bundles; then it starts the game.
    /// </summary>
    static ResourceManager StartWithBundles()
    {
        GameContent.Prepare();
        GameContent.WriteBundle("windows", Manifest);
        GameContent.WriteBundle("ui/a.unity3d", "Sprite icon\n");
        GameContent.WriteBundle("ui/b.unity3d", "Sprite icon\n");
        GameContent.WriteBundle("common/c.unity3d", "Material shared\n");
        GameContent.WriteBundle("stay/s.unity3d", "Sprite stay\n");
        GameContent.WriteBundle("stay/t.unity3d", "Sprite stay\n");
        return GameContent.Start();
    }

    /// <summary>
    /// Loads the manifest through InitializeAsset, with no necessary bundles.
    /// </summary>
    static ResourceManager StartWithManifest()
    {
        ResourceManager rm = StartWithBundles();
        // The callback is null and the necessary list is empty, and three frames are enough for
        // the manifest to load.
        rm.InitializeAsset(null);
        EngineLoop.RunFrames(3);
        Assert.NotNull(rm.manifest);
        return rm;
    }

    [Fact]
    public void StartPreloadsAndBuildsThePreloadScreens()
    {
        GameContent.Prepare();
        ResourceManager rm = GameContent.Start();

        // Start on its own preloads four bundles, all of type PRELOAD, shows the loading screen at
        // progress 0 and keeps the confirm dialog hidden.
        Assert.True(rm.preloaded);
        Assert.Equal(4, rm.m_LoadedAssetBundles.Count);
        foreach (LoadedAssetBundle bundle in rm.m_LoadedAssetBundles.Values)
        {
            Assert.Equal(LoadAssetBundleItem.ItemType.PRELOAD, bundle.m_AssetBundle.type);
        }
        Transform root = UIRoot.Instance.GetRoot().transform;
        Transform loading = root.Find("LoadingUI");
        Assert.True(loading.gameObject.activeSelf);
        Assert.Equal("资源初始化", loading.Find("Text").GetComponent<Text>().text);
        Assert.Equal(0f, loading.Find("Progress").GetComponent<Slider>().value);
        Assert.False(root.Find("PreloadConfirm").gameObject.activeSelf);
    }

    [Fact]
    public void InitializeAssetWaitsForPreloadThenLoadsTheNecessaryBundlesWithDependencies()
    {
        GameContent.Prepare();
        GameContent.WriteBundle("windows", Manifest);
        GameContent.WriteBundle("ui/a.unity3d", "Sprite icon\n");
        GameContent.WriteBundle("common/c.unity3d", "Material shared\n");
        // Main is added by hand and one frame is run, so the ResourceManager exists but preloading
        // has not finished.
        new GameObject("Main").AddComponent<Main>();
        EngineLoop.RunFrame();
        ResourceManager rm = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        int calls = 0;
        rm.necessaryAssets.Add("ui/a.unity3d");
        // When called before preloaded is true, InitializeAsset neither loads the manifest nor
        // calls back at once; within ten frames it does both, calling back once.
        rm.InitializeAsset(() => calls++);
        Assert.False(rm.preloaded);
        Assert.Null(rm.manifest);

        EngineLoop.RunFrames(10);

        Assert.Equal(1, calls);
        Assert.NotNull(rm.manifest);
        // A bundle listed in necessaryAssets is typed NECESSARY and brings in its dependency
        // common/c.
        Assert.Equal(LoadAssetBundleItem.ItemType.NECESSARY, rm.m_LoadedAssetBundles["ui/a.unity3d"].m_AssetBundle.type);
        Assert.True(rm.m_LoadedAssetBundles.ContainsKey("common/c.unity3d"));
        // A NECESSARY bundle stays loaded even when the second argument is true.
        rm.UnLoadAssetBundle("ui/a.unity3d", true);
        Assert.True(rm.m_LoadedAssetBundles.ContainsKey("ui/a.unity3d"));
    }

    [Fact]
    public void ABundleAskedTwiceLoadsOnceAndCallsBothBack()
    {
        ResourceManager rm = StartWithManifest();
        List<LoadAssetBundleItem> got = new List<LoadAssetBundleItem>();
        // A second request for a bundle that is already loading joins the first: the bundle loads
        // once, both callbacks get the same item, and the reference count is 2.
        rm.LoadAssetBundle("ui/a.unity3d", item => got.Add(item));
        rm.LoadAssetBundle("ui/a.unity3d", item => got.Add(item));
        EngineLoop.RunFrames(5);

        Assert.Equal(2, got.Count);
        Assert.Same(got[0], got[1]);
        Assert.Equal(LoadAssetBundleItem.ItemState.LOADED_ALL, got[0].state);
        Assert.Equal(2, rm.m_LoadedAssetBundles["ui/a.unity3d"].m_ReferencedCount);
        Assert.NotNull(got[0].assetBundle.LoadAsset<Sprite>("icon"));
    }

    [Fact]
    public void UnloadFollowsEachBundleType()
    {
        ResourceManager rm = StartWithManifest();
        rm.stayAssets.Add("stay/s.unity3d");
        // A bundle that is in neither necessaryAssets nor stayAssets is typed RELEASE_IMMEDIATE.
        rm.LoadAssetBundle("ui/a.unity3d");
        rm.LoadAssetBundle("stay/s.unity3d");
        EngineLoop.RunFrames(5);
        Assert.Equal(LoadAssetBundleItem.ItemType.RELEASE_IMMEDIATE, rm.m_LoadedAssetBundles["ui/a.unity3d"].m_AssetBundle.type);
        Assert.True(rm.m_LoadedAssetBundles.ContainsKey("common/c.unity3d"));

        // A plain unload of a RELEASE_IMMEDIATE bundle drops both it and its dependency c at once.
        rm.UnLoadAssetBundle("ui/a.unity3d");
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("ui/a.unity3d"));
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("common/c.unity3d"));

        // A stay bundle survives a plain unload and is dropped only when the second argument is
        // true; a PRELOAD bundle is kept even then.
        rm.UnLoadAssetBundle("stay/s.unity3d");
        Assert.True(rm.m_LoadedAssetBundles.ContainsKey("stay/s.unity3d"));
        rm.UnLoadAssetBundle("stay/s.unity3d", true);
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("stay/s.unity3d"));

        rm.UnLoadAssetBundle("preload/uiroot.unity3d", true);
        Assert.True(rm.m_LoadedAssetBundles.ContainsKey("preload/uiroot.unity3d"));
    }

    [Fact]
    public void ABundleReleasedWhileItLoadsNeverCallsBack()
    {
        ResourceManager rm = StartWithManifest();
        bool called = false;
        rm.LoadAssetBundle("ui/b.unity3d", item => called = true);
        // When a bundle is released before its load ends, it leaves both the loading and the
        // loaded tables and its callback never runs.
        rm.UnLoadAssetBundle("ui/b.unity3d");
        EngineLoop.RunFrames(5);

        Assert.False(called);
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("ui/b.unity3d"));
        Assert.False(rm.m_DownloadingAssetBundleItems.ContainsKey("ui/b.unity3d"));
    }

    [Fact]
    public void InitializeStayAssetCallsBackAfterAllOrAtOnceWhenEmpty()
    {
        ResourceManager rm = StartWithManifest();
        int calls = 0;
        // With stayAssets empty, the callback runs at once, inside the call.
        rm.InitializeStayAsset(() => calls++);
        Assert.Equal(1, calls);

        rm.stayAssets.Add("stay/s.unity3d");
        rm.stayAssets.Add("stay/t.unity3d");
        // With two stay bundles, the callback waits until both are loaded: calls is still 1 here
        // and is 2 after the frames.
        rm.InitializeStayAsset(() => calls++);
        Assert.Equal(1, calls);
        EngineLoop.RunFrames(5);
        Assert.Equal(2, calls);
        Assert.Equal(2, rm.loadedStayCount);
        Assert.Equal(LoadAssetBundleItem.ItemType.STAY_MEMORY, rm.m_LoadedAssetBundles["stay/t.unity3d"].m_AssetBundle.type);
    }

    [Fact]
    public void GetFilePathPrefersTheDownloadedCopy()
    {
        GameContent.Prepare();
        ResourceManager rm = GameContent.Start();
        string shipped = Application.streamingAssetsPath + "/PLATFROM_/windows/ui/a.unity3d";
        string downloaded = Application.persistentDataPath + "/PLATFROM_/windows/ui/a.unity3d";

        Assert.Equal("file:///" + shipped, rm.GetFilePath("ui/a.unity3d"));
        Assert.Equal("file:///" + Application.streamingAssetsPath + "/lua/windows/x.lua", rm.GetFilePath("lua|x.lua"));
        Directory.CreateDirectory(Path.GetDirectoryName(downloaded));
        File.WriteAllText(downloaded, "Sprite icon\n");
        // Once a copy exists at the matching place under persistentDataPath, that copy is
        // returned, and the WindowsEditor platform gives the same path.
        Assert.Equal("file:///" + downloaded, rm.GetFilePath("ui/a.unity3d"));
        Application.platform = RuntimePlatform.WindowsEditor;
        Assert.Equal("file:///" + downloaded, rm.GetFilePath("ui/a.unity3d"));

        Application.platform = RuntimePlatform.Android;
        Assert.Equal(Application.streamingAssetsPath + "/PLATFROM_/android/ui/a.unity3d", rm.GetFilePath("ui/a.unity3d"));
        downloaded = downloaded.Replace("/windows/", "/android/");
        Directory.CreateDirectory(Path.GetDirectoryName(downloaded));
        File.WriteAllText(downloaded, "Sprite icon\n");
        Assert.Equal("file://" + downloaded, rm.GetFilePath("ui/a.unity3d"));
        Assert.Equal("jar:file://", rm.AppContentPathHead());
    }

    [Fact]
    public void AMissingBundleLogsAnErrorNeverCallsBackAndLoadsWhenAskedOnceItIsThere()
    {
        ResourceManager rm = StartWithManifest();
        StringWriter errors = new StringWriter();
        TextWriter old = Console.Error;
        // Error output is captured only while the load runs and is restored in finally, so an
        // exception there cannot leave it redirected.
        Console.SetError(errors);
        bool called = false;
        try
        {
            rm.LoadAssetBundle("ui/missing.unity3d", item => called = true);
            EngineLoop.RunFrames(5);
        }
        finally
        {
            Console.SetError(old);
        }

        Assert.False(called);
        // A bundle file that does not exist logs the loadAssetBundleWWW error, never calls back
        // and is not kept.
        Assert.Contains("loadAssetBundleWWW error", errors.ToString());
        Assert.False(rm.m_LoadedAssetBundles.ContainsKey("ui/missing.unity3d"));

        GameContent.WriteBundle("ui/missing.unity3d", "Sprite icon\n");
        // The failure is not remembered: once the file exists, asking again loads the bundle and
        // calls back.
        rm.LoadAssetBundle("ui/missing.unity3d", item => called = true);
        EngineLoop.RunFrames(5);
        Assert.True(called);
    }
}
