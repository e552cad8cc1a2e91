/*
 * Loads one asset bundle over WWW in a coroutine hosted on its own LoaderLife GameObject, then
 * hands it to the resource manager. StartWWW records the item in the downloading table, and a
 * successful load moves that same entry to the loaded table. Unless this is a preload, the item
 * then requests every manifest dependency and counts their callbacks. ItemFinished fires the
 * registered callbacks once the item has no dependencies left to wait for. Dispose unloads the
 * bundle and sends one unload request per dependency.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
/// <summary>
/// 单个资源包的加载器类。
/// </summary>
public class LoadAssetBundleItem
{
    public enum ItemType
    {
        RELEASE_IMMEDIATE = 0, //使用完立即释放。用于UI
        NECESSARY = 1, //必须常驻内存，用于预加载任务，静态资源。
        STAY_MEMORY = 2, //常驻内存。一些常用的资源，在室内切换时或清除数据时才清除
        PRELOAD =3
    }

    public enum ItemState
    {
        NON,
        LOAIND,//资源正在加载
        LOADED_SELF,//加载自己完成
        LOADED_ALL//加载自己 和 依赖的bundle完成
    }

    public delegate void LoadedAssetBundleFunc(LoadAssetBundleItem assetBundle);
    public LoadAssetBundleItem.ItemType type;
    /// <summary>
    /// ItemFinished calls these in list order, passing this item, and skips null entries.
    /// </summary>
    public List<LoadedAssetBundleFunc> m_LoadedAssetBundleFuncs;

    ResourceManager resourceManager;
    LoaderLife loaderLife;
    private WWW loadAssetBundleWWW = null;
    private bool preload = false;
    /// <summary>
    /// Counts the callbacks received from dependencies so far and is compared against
    /// allDependencies.Length.
    /// </summary>
    private int loadedCount;
    /// <summary>
    /// Stays empty until the item's own bundle has loaded, so Dispose's dependency loop does
    /// nothing for preloads or unfinished loads.
    /// </summary>
    private string[] allDependencies;

    public  LoadAssetBundleItem(string path)
    {
        state = ItemState.NON;
        assetBundlePath = path;
        m_LoadedAssetBundleFuncs = new List<LoadedAssetBundleFunc>();

        allDependencies = new string[0];

        resourceManager = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        // Each item makes a separate host object, and Recycle destroys it once the download ends.
        GameObject go = new GameObject("loaderLife");
        loaderLife = go.AddComponent<LoaderLife>();
    }

    public ItemState state { get; private set; }
    public string assetBundlePath { get; private set; }

    /// <summary>
    /// 获取加载到的assetbundle.如果只是加载，没有实例化的话可以用这个取到assetbundle引用
    /// </summary>
    public AssetBundle assetBundle { get; private set; }


    #region 加载流程起点
    public void StartWWW()
    {
        // The new entry starts with a reference count of 1 for this first request.
        resourceManager.m_DownloadingAssetBundleItems.Add(assetBundlePath, new LoadedAssetBundle(this));
        loaderLife.StartCoroutine(LoadAssetBundle());
    }

    /// <summary>
    /// 预加载：只加载自己，不加载依赖项
    /// </summary>
    public void StartPreloadWWW()
    {
        preload = true;
        StartWWW();
    }
    #endregion
    private IEnumerator LoadAssetBundle()
    {
        state = ItemState.LOAIND;

        string fullPath = resourceManager.GetFilePath(assetBundlePath);

        loadAssetBundleWWW = new WWW(fullPath);

        yield return loadAssetBundleWWW;

        if (loadAssetBundleWWW == null)
        {
            yield break;
        }

        // On error no callbacks run; the entry leaves the downloading table, so a later request
        // loads the bundle anew.
        if (loadAssetBundleWWW.error != null)
        {
            Debug.LogError("loadAssetBundleWWW error:" + fullPath);
            resourceManager.m_DownloadingAssetBundleItems.Remove(assetBundlePath);
            Recycle();
            yield break;
        }

        if (loadAssetBundleWWW.isDone)
        {
            // The downloaded bytes go through Encrypt.EncyptOrDesAssetBunlde before Unity builds
            // the bundle from memory.
            byte[] bytes = Encrypt.EncyptOrDesAssetBunlde(loadAssetBundleWWW.bytes);
            assetBundle = AssetBundle.LoadFromMemory(bytes);

            LoadedAssetBundle tempLoadedAssetBundle = null;
            // The entry made in StartWWW is moved into the loaded table; if it is missing, null is
            // passed on.
            resourceManager.m_DownloadingAssetBundleItems.TryGetValue(assetBundlePath, out tempLoadedAssetBundle);
            resourceManager.AddLoadedAssetBundle(assetBundlePath, tempLoadedAssetBundle);
            resourceManager.m_DownloadingAssetBundleItems.Remove(assetBundlePath);
            // The code below this point has no yield, so it still runs to the end even though
            // Recycle stops the host's coroutines.
            Recycle();
            state = ItemState.LOADED_SELF;

            if (!preload)//不是预加载的就继续取到它的依赖项
            {
                allDependencies = resourceManager.manifest.GetAllDependencies(assetBundlePath);
                // For example, with 3 dependencies three loads are requested, and the third
                // DependenciesLoaded callback triggers ItemFinished.
                if (allDependencies.Length > 0)
                {
                    for (int i = 0; i < allDependencies.Length; i++)
                    {
                        string depAssetBundlePath = allDependencies[i];
                        resourceManager.LoadAssetBundle(depAssetBundlePath, DependenciesLoaded, false);
                    }
                }
                else
                    ItemFinished();
            }
            else
                ItemFinished();

        }

    }

    /// <summary>
    /// 回收资源
    /// </summary>
    private void Recycle()
    {
        // The WWW is released first, then coroutines are stopped, then the host GameObject is
        // destroyed.
        WWWClose();
        loaderLife.StopAllCoroutines();
        loaderLife.Dispose();
    }

    private void DependenciesLoaded(LoadAssetBundleItem item)
    {
        loadedCount++;

        // With 2 dependencies, the second callback raises loadedCount to 2 and completes the item.
        if (loadedCount >= allDependencies.Length)//依赖的暂定都被加载了
        {
            ItemFinished();
        }
    }

    //自己和所依赖的assetbundle都加载完了
    private void ItemFinished()
    {
        state = ItemState.LOADED_ALL;

        // If a callback throws, the exception is logged and rethrown, so callbacks later in the
        // list are skipped.
        try
        {
            for (int i = 0; i < m_LoadedAssetBundleFuncs.Count; i++)
            {
                var tempFunc = m_LoadedAssetBundleFuncs[i];
                if (tempFunc != null)
                {
                    tempFunc(this);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
            throw;
        }
    }


    /// <summary>
    /// 保险：资源加载完后，这个用于download的链接进行dispose
    /// </summary>
    void WWWClose()
    {
        if (loadAssetBundleWWW != null)
        {
            loadAssetBundleWWW.Dispose();
            loadAssetBundleWWW = null;
        }
    }

    /// <summary>
    /// 卸载自己并减少依赖(unloadAllLoadedObjects 决定是否同时卸载从自己加载出的资源)
    /// </summary>
    public void Dispose(bool unloadAllLoadedObjects = true)
    {
        // An item that was never started holds no bundle and has requested no dependencies.
        if (state == ItemState.NON)
        {
            return;
        }

        // Stopping the load here means the bundle is never created, and allDependencies is still
        // empty at this point.
        if (state == ItemState.LOAIND)
        {
            Recycle();
        }

        if (state != ItemState.NON && state != ItemState.LOAIND)
        {
            //因为没处理加载中断，所以目前主动卸载只会发生在完毕时。
            assetBundle.Unload(unloadAllLoadedObjects);//这是自己的
        }

        // Each dependency gets one unload request, matching the one load request it received in
        // LoadAssetBundle.
        for (int i = 0; i < allDependencies.Length; i++)
        {
            string dependenceAssetBundle = allDependencies[i];
            resourceManager.UnLoadAssetBundle(dependenceAssetBundle, false);//卸载依赖的
        }
    }

}

/// <summary>
/// Pairs a loader with a reference count, which starts at 1 for the request that created it.
/// </summary>
public class LoadedAssetBundle
{
    public LoadAssetBundleItem m_AssetBundle;
    public int m_ReferencedCount;

    public LoadedAssetBundle(LoadAssetBundleItem assetBundle)
    {
        m_AssetBundle = assetBundle;
        m_ReferencedCount = 1;
    }
}
