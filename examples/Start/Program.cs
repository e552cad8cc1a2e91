// The example start: it does the engine's part and no more. It points the engine's paths at its
// content folder and at a persistent folder of this machine, creates a GameObject with
// LuaFramework.Main, and runs frames.
using System;
using System.IO;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        string content = Path.Combine(AppContext.BaseDirectory, "content");
        Application.dataPath = content;
        Application.streamingAssetsPath = Path.Combine(content, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Start-persistent");
        Directory.CreateDirectory(Application.persistentDataPath);

        new GameObject("Main").AddComponent<LuaFramework.Main>();
        EngineLoop.RunFrames(60);

        LuaFramework.ResourceManager resourceManager = LuaFramework.AppFacade.Instance.GetManager<LuaFramework.ResourceManager>("ResourceManager");
        Debug.Log("preloaded: " + resourceManager.preloaded + ", bundles loaded: " + resourceManager.m_LoadedAssetBundles.Count);
    }
}
