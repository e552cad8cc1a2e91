using LuaFramework;
using UnityEngine;

/// <summary>
/// The root that every UI screen is built under, made from the preloaded bundle
/// preload/uiroot.unity3d.
/// </summary>
public class UIRoot : Singleton<UIRoot>
{
    private GameObject root;

    public void Initialize()
    {
        root = Create("preload/uiroot.unity3d", "UIRoot", null);
    }

    public GameObject GetRoot()
    {
        return root;
    }

    /// <summary>
    /// Builds a copy of a prefab from a bundle that is already loaded, under the given parent.
    /// </summary>
    public static GameObject Create(string assetBundleName, string assetName, Transform parent)
    {
        ResourceManager resourceManager = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        AssetBundle bundle = resourceManager.m_LoadedAssetBundles[assetBundleName].m_AssetBundle.assetBundle;
        GameObject go = Object.Instantiate(bundle.LoadAsset<GameObject>(assetName));
        go.name = assetName;
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        return go;
    }
}
