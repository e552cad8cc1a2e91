/*
 * Loads assets out of named bundles for Lua callers. Each typed Load method wraps its callback in
 * an Action<AssetBundle> that pulls the typed asset by assetName, and hands it to the private
 * Load. That method asks the ResourceManager for the bundle and, in the completion callback, runs
 * the wrapped callback and then optionally calls UnLoadAssetBundle.
 */
using LuaFramework;
using UnityEngine;

/// <summary>
/// Loads one asset from a bundle for Lua scripts: each Load call asks the ResourceManager for the
/// bundle and calls back with the asset once the bundle and its dependencies are in.
/// </summary>
public class AssetLoader
{
    /// <summary>
    /// DelegateFactory.Init registers each of these delegate types, so a Lua function passed for
    /// one becomes a delegate that calls it.
    /// </summary>
    public delegate void LoadedSpriteFunc(Sprite sprite);
    public delegate void LoadedAudioFunc(AudioClip audioClip);
    public delegate void LoadedGameObjectFunc(GameObject gameObject);
    public delegate void LoadedAssetBundleFunc(AssetBundle assetBundle);
    public delegate void LoadedMaterialFunc(Material material);
    public delegate void LoadedShaderFunc(Shader shader);
    public delegate void LoadedAllFunc(Object[] assets);

    public string assetBundleName;
    public string assetName;
    public ResourceManager resourceManager;

    public AssetLoader(string assetBundleName, string assetName)
    {
        this.assetBundleName = assetBundleName;
        this.assetName = assetName;
        // The manager is looked up once, here. If AppFacade.StartUp has not added it yet, this is
        // null and every Load throws.
        resourceManager = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
    }

    public void LoadSprite(LoadedSpriteFunc func, bool releaseAfterLoaded)
    {
        Load(bundle => func(bundle.LoadAsset<Sprite>(assetName)), releaseAfterLoaded);
    }

    public void LoadAudio(LoadedAudioFunc func, bool releaseAfterLoaded)
    {
        Load(bundle => func(bundle.LoadAsset<AudioClip>(assetName)), releaseAfterLoaded);
    }

    public void LoadGameObject(LoadedGameObjectFunc func, bool releaseAfterLoaded)
    {
        Load(bundle => func(bundle.LoadAsset<GameObject>(assetName)), releaseAfterLoaded);
    }

    public void LoadAssetBundle(LoadedAssetBundleFunc func, bool releaseAfterLoaded)
    {
        // The callback gets the bundle itself, and with releaseAfterLoaded UnLoadAssetBundle runs
        // as soon as the callback returns.
        Load(bundle => func(bundle), releaseAfterLoaded);
    }

    public void LoadMaterial(LoadedMaterialFunc func, bool releaseAfterLoaded)
    {
        Load(bundle => func(bundle.LoadAsset<Material>(assetName)), releaseAfterLoaded);
    }

    public void LoadShader(LoadedShaderFunc func, bool releaseAfterLoaded)
    {
        Load(bundle => func(bundle.LoadAsset<Shader>(assetName)), releaseAfterLoaded);
    }

    public void LoadAll(LoadedAllFunc func, bool releaseAfterLoaded)
    {
        // assetName is not used here: every asset in the bundle is returned.
        Load(bundle => func(bundle.LoadAllAssets()), releaseAfterLoaded);
    }

    /// <summary>
    /// With releaseAfterLoaded the reference the load took is given back right after the callback.
    /// </summary>
    private void Load(System.Action<AssetBundle> loaded, bool releaseAfterLoaded)
    {
        resourceManager.LoadAssetBundle(assetBundleName, item =>
        {
            // The asset is taken from the bundle before the optional unload below, so the callback
            // always sees a bundle that has not been released yet.
            loaded(item.assetBundle);
            if (releaseAfterLoaded)
            {
                resourceManager.UnLoadAssetBundle(assetBundleName);
            }
        });
    }
}
