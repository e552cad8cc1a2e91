/*
 * Loads Unity asset bundles, shares each loaded bundle by name with a reference count, and runs a
 * startup chain. Start queues four preload bundles. When all of them have reported back, the UI
 * singletons are set up and any actions in initializePreloadCalls run. InitializeAsset waits for
 * that point, loads the AssetBundleManifest through WWW, then loads necessaryAssets and calls the
 * caller's action once all have finished; InitializeStayAsset does the same for stayAssets.
 * GetFilePath chooses between the updated data folder and the shipped content folder.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;

namespace LuaFramework {
    public class ResourceManager : Manager {
        
        /// <summary>
        /// Set once every preload bundle has called back; InitializeManifest checks it to decide
        /// whether to run now or wait.
        /// </summary>
        public bool preloaded { get; private set; }

		/// <summary>
		/// Counts finished necessary-bundle loads and is reset to zero by InitializeNecessaryAsset.
		/// </summary>
		public int loadedNecessaryCount{ get; private set; }

		/// <summary>
		/// Filled by LoadAssetBundleManifest; null until that load succeeds.
		/// </summary>
		public AssetBundleManifest manifest { get; private set; }

        // 已加载过的资源 

        public Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();

        // 正在加载中的资源

        public Dictionary<string, LoadedAssetBundle> m_DownloadingAssetBundleItems = new Dictionary<string, LoadedAssetBundle>();

        public const string ExtName = ".unity3d";
		
        /// <summary>
        /// Compared with preloadAssets.Count, so it counts callbacks rather than distinct bundles.
        /// </summary>
        int loadedPreCount = 0;

        List<String> preloadAssets = new List<string>();

        /// <summary>
        /// Actions run in list order when the preload count is reached; InitializeManifest adds
        /// itself here if it is called too early.
        /// </summary>
        public List<System.Action> initializePreloadCalls = new List<System.Action>();

		public List<String> necessaryAssets = new List<string>();
        
        /// <summary>
        /// Bundles named here are tagged STAY_MEMORY and are unloaded only when UnLoadAssetBundle
        /// is called with includeStay.
        /// </summary>
        public List<String> stayAssets = new List<string> ();

        /// <summary>
        /// Called after each necessary bundle finishes and before the completion check, so it also
        /// runs for the last one.
        /// </summary>
        public LoadAssetBundleItem.LoadedAssetBundleFunc loadedNecessaryAction;

        private System.Action initializeCall = null;

        private Action loadedStayCall = null;

        public LoadAssetBundleItem.LoadedAssetBundleFunc loadedStayAction;

        public int loadedStayCount
        {
            get;
            private set;
        }

        // 资源加载相关
        void Start() {
            // Bundles listed here use the preload load path and get the PRELOAD type, which
            // UnLoadAssetBundle never releases.
            preloadAssets.Add("share/share.unity3d");
            preloadAssets.Add("preload/uiroot.unity3d");
            preloadAssets.Add("preload/loadingui.unity3d");
            preloadAssets.Add("preload/preloadconfirm.unity3d");
            InitializePreloadAsset();
        }

        private void InitializePreloadAsset() {
            loadedPreCount = 0;

            string ap;

            for (int i = 0; i < preloadAssets.Count; i++)
            {
                ap = preloadAssets[i];

                // If a bundle is already loaded, its callback runs at once inside this loop, so
                // the counter can advance before the loop ends.
                LoadAssetBundle(ap, LoadPreloadAssetFinished, true);

            }
        }

        private void LoadPreloadAssetFinished(LoadAssetBundleItem assetBundleItem)
        {

            loadedPreCount++;

            // UIRoot is initialized first. Its root object is then marked to survive scene loads,
            // and the loading and confirm screens are set up with progress reset to zero.
            if(loadedPreCount >= preloadAssets.Count)
            {

				preloaded = true;
				
                UIRoot.Instance.Initialize();

                DontDestroyOnLoad(UIRoot.Instance.GetRoot());

                Loading.Instance.Initialize();

                PreloadConfirm.Instance.Initialize();

                Loading.Instance.SetProgress(0);

                Loading.Instance.ShowWithText("资源初始化");

                // Deferred work such as InitializeManifest runs here, only after the preload UI
                // exists.
                for (int i = 0; i < initializePreloadCalls.Count; i++)
                {
                    initializePreloadCalls[i]();
                }

            }
        }


        public void InitializeAsset(Action call)
        {

            // Stored for InitializeNecessaryAsset and LoadNecessaryAssetFinished, which call it
            // when the necessary bundles are done.
            initializeCall = call;

            InitializeManifest();

        }




        private void InitializeManifest()
        {
            // While preloading is still running, this method queues itself and is called again
            // from LoadPreloadAssetFinished.
            if(!preloaded)
            {
                initializePreloadCalls.Add(InitializeManifest);
                return;
            }

            // The name has no '|', so GetFilePath uses the PLATFROM_ type; on Android the path
            // ends in android/android.
            string ap = GetFilePath(platformName);

            StartCoroutine(LoadAssetBundleManifest(ap, InitializeNecessaryAsset));

        }

        IEnumerator LoadAssetBundleManifest(string path, System.Action func)
        {
            WWW w = new WWW(path);
            yield return w;


            // On error the coroutine stops, so func is not called and neither the necessary-asset
            // step nor initializeCall runs.
            if (w.error != null)
            {
                Debug.Log("LoadAssetBundleManifest error:" + path);
                yield break;
            }

            if (w.isDone)
            {
                AssetBundle ab = w.assetBundle;
                manifest = ab.LoadAsset("AssetBundleManifest") as AssetBundleManifest;

                if(func != null)
                {
                    func();
                }

            }

        }

        private void InitializeNecessaryAsset()
        {
            loadedNecessaryCount = 0;

            string ap;

            // With an empty necessaryAssets list no load callback fires, so initializeCall is
            // invoked below instead.
            for (int i = 0; i < necessaryAssets.Count; i++)
            {
                ap = necessaryAssets[i];

                // Every finished load, whether cached or new, reports to
                // LoadNecessaryAssetFinished.
                LoadAssetBundle(ap, LoadNecessaryAssetFinished, false);
                
            }

            if (necessaryAssets.Count == 0 && initializeCall != null)
            {
                initializeCall();
            }



        }

        private void LoadNecessaryAssetFinished(LoadAssetBundleItem assetBundle)
        {

            loadedNecessaryCount++;

            if (loadedNecessaryAction != null)
            {
                loadedNecessaryAction(assetBundle);
            }

            // With three necessary bundles, initializeCall runs on the third report, whichever
            // bundle it comes from.
            if (loadedNecessaryCount >= necessaryAssets.Count)
            {
                if (initializeCall != null)
                {
                    initializeCall();
                }
            }
        }

        // asset bundle 加载
        public void LoadAssetBundle(string assetBundleName, LoadAssetBundleItem.LoadedAssetBundleFunc loaded = null, bool isPreload = false)
        {
            LoadedAssetBundle item = null;
            // A loaded bundle is reused first; failing that, an in-flight load is joined; only
            // otherwise does a new load start.
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out item);

            if (item != null)
            {
                // Each reuse adds a reference, and a matching UnLoadAssetBundle call must remove
                // it for RELEASE_IMMEDIATE bundles.
                item.m_ReferencedCount++;

                if (loaded != null)
                {
                    loaded(item.m_AssetBundle);
                }
            }
            else
            {
                LoadedAssetBundle downloadingItem = null;
                m_DownloadingAssetBundleItems.TryGetValue(assetBundleName, out downloadingItem);

                if (downloadingItem != null)
                {
                    // The callback waits on the in-flight item and runs when that load ends, but
                    // the reference is counted now.
                    downloadingItem.m_AssetBundle.m_LoadedAssetBundleFuncs.Add(loaded);
                    downloadingItem.m_ReferencedCount++;
                }
                else
                {
                    Debug.Log("加载：" + assetBundleName);
                    // This method does not place the new item in either dictionary.
                    LoadAssetBundleItem newItem = new LoadAssetBundleItem(assetBundleName);

                    if (loaded != null)
                    {
                        newItem.m_LoadedAssetBundleFuncs.Add(loaded);
                    }

                    if (!isPreload)
                    {
                        newItem.StartWWW();
                    }
                    else
                    {
                        newItem.StartPreloadWWW();
                    }
                }
            }
        }

        public string GetFilePath(string assetBundlePath)
        {
            // Accepts either 'type|path', split into a resource type and a path, or a bare path
            // that gets the PLATFROM_ type; a string with more than one '|' also counts as a bare
            // path.
            string[] pathArr = assetBundlePath.Split('|');

            if (pathArr.Length == 2)
            {
                return GetFilePath(pathArr[0], pathArr[1]);
            }

            return GetFilePath("PLATFROM_",assetBundlePath);
           
        }

        public string GetFilePath(string resourceType,string assetBundlePath)
        {
            // 优先绝对路径（热更新）
            string filePath = Util.GetDataPath(resourceType) + platformName + "/" + assetBundlePath;
            
            bool isExists = File.Exists(filePath);
            if (!isExists)
            {

                switch (platformName)
                {
                    case "android":
						filePath = Util.AppContentPath(resourceType) + platformName + "/" + assetBundlePath;
                        break;
                    default:
                        filePath = AppContentPathHead() + Util.AppContentPath(resourceType) + platformName + "/" + assetBundlePath;
                        break;
                }
            }
            else
            {
                 switch (platformName)
                {
                    case "android":
                        filePath = "file://" + filePath;
                        break;
                    default:
                        filePath = "file:///" + filePath;
                        break;
                }
            }

            return filePath;
        }

        //----------------------------工具类-------------------------------
        /// <summary>
        /// 获取当前资源平台路径
        /// </summary>
        public string platformName
        {
            get { 
                // Lowercased so it matches folder names and the 'android' cases in GetFilePath.
                return GetPlatformFolderForAssetBundles(Application.platform).ToLower();
            }
        }

		/// <summary>
		/// 通过平台获取文件夹名
		/// </summary>
		/// <param name="platform"></param>
		/// <returns></returns>
		string GetPlatformFolderForAssetBundles(RuntimePlatform platform)
		{
			switch (platform)
			{
			case RuntimePlatform.Android:
				return "Android";
			case RuntimePlatform.IPhonePlayer:
				return "iOS";
            case RuntimePlatform.OSXWebPlayer:
            case RuntimePlatform.WindowsWebPlayer:
                return "WebPlayer";
			case RuntimePlatform.WindowsEditor:
			case RuntimePlatform.WindowsPlayer:
				return "Windows";
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
				return "OSX";
			default:
				return null;
			}
		}

        public string AppContentPathHead()
        {
            string path = string.Empty;
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    path = "jar:file://";
                    break;
                default:
                    path = "file:///";
                    break;
            }
            return path;
        }

       

        public void AddLoadedAssetBundle(string assetBundleName,LoadedAssetBundle bundle)
        {


            // Checks run from lowest to highest priority and a later match wins, so a bundle in
            // both stayAssets and preloadAssets ends up PRELOAD.
            LoadAssetBundleItem.ItemType type = LoadAssetBundleItem.ItemType.RELEASE_IMMEDIATE;
            if (stayAssets.IndexOf(assetBundleName) != -1)
            {
                type = LoadAssetBundleItem.ItemType.STAY_MEMORY;
            }


            if (necessaryAssets.IndexOf(assetBundleName) != -1)
            {
                type = LoadAssetBundleItem.ItemType.NECESSARY;
            }

            if (preloadAssets.IndexOf(assetBundleName) != -1)
            {
                type = LoadAssetBundleItem.ItemType.PRELOAD;
            }

            bundle.m_AssetBundle.type = type;

            

            // Dictionary.Add throws if the name is already present, so each bundle can be added
            // only once.
            m_LoadedAssetBundles.Add(assetBundleName, bundle);
        }


        public void UnLoadAssetBundle(string assetBundleName,bool includeStay = false)
        {
            LoadedAssetBundle item = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out item);
            if (item != null)
            {

                // 强制卸载 不管有没有引用

                if (item.m_AssetBundle.type == LoadAssetBundleItem.ItemType.STAY_MEMORY && includeStay)
                {
                    item.m_AssetBundle.Dispose(true);

                    m_LoadedAssetBundles.Remove(assetBundleName);

                    Debug.Log("卸载ItemType："+ item.m_AssetBundle.type+","+assetBundleName);
                }
     

                // NECESSARY and PRELOAD bundles match neither branch, so this method leaves them
                // loaded.
                if (item.m_AssetBundle.type == LoadAssetBundleItem.ItemType.RELEASE_IMMEDIATE)
                {
                    item.m_ReferencedCount--;

                    // A bundle loaded by two callers needs two unload calls: the count goes from 2
                    // to 1, then from 1 to 0, and only then is it disposed and removed.
                    if (item.m_ReferencedCount <= 0)
                    {
                        item.m_AssetBundle.Dispose(true);

                        m_LoadedAssetBundles.Remove(assetBundleName);
                        Debug.Log("卸载ItemType：" + item.m_AssetBundle.type + "," + assetBundleName);
                    }
                }
            }
            else // 如果正在加载中
            {

                LoadedAssetBundle downloadingItem = null;
                m_DownloadingAssetBundleItems.TryGetValue(assetBundleName, out downloadingItem);

                if (downloadingItem != null)
                {
                    // An in-flight load is removed and disposed once no caller still holds a
                    // reference.
                    downloadingItem.m_ReferencedCount--;

                    if (downloadingItem.m_ReferencedCount <= 0)
                    {
                        m_DownloadingAssetBundleItems.Remove(assetBundleName);
                        downloadingItem.m_AssetBundle.Dispose(true);
                    }

                }

            }
        }

        public void InitializeStayAsset(Action call)
        {
            this.loadedStayCall = call;
            loadedStayCount = 0;

            string ap;

            // An empty list calls the action straight away, since no load callback would fire.
            if(stayAssets.Count>0)
            {
                for (int i = 0; i < stayAssets.Count; i++)
                {
                    ap = stayAssets[i];

                    LoadAssetBundle(ap, LoadStayAssetFinished, false);

                }
            }
            else
            {
               if(this.loadedStayCall != null)
                {
                    loadedStayCall();
                }
            }

        }


        private void LoadStayAssetFinished(LoadAssetBundleItem assetBundle)
        {

            loadedStayCount++;

            if (loadedStayAction != null)
            {
                loadedStayAction(assetBundle);
            }

            // The action runs when the number of reports reaches stayAssets.Count.
            if (loadedStayCount >= stayAssets.Count)
            {
                if (this.loadedStayCall != null)
                {
                    this.loadedStayCall();
                }
            }
        }

        void OnDestroy() {
            Debug.Log("~ResourceManager was destroy!");
        }
    }

    /// <summary>
    /// Holds a data path, URL, config name and parse flag; needParse is true when the constructor
    /// omits it.
    /// </summary>
    public class ResourceConfig {
        public string dataPath;
        public string url;
        public string configName;
        public bool needParse;
        public ResourceConfig(string dp, string u, string cn, bool np = true) {
            this.dataPath = dp;
            this.url = u;
            this.configName = cn;
            this.needParse = np;
        }
    }
}
