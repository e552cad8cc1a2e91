/*
 * Hosts loader coroutines, moves itself under the ResourceManager object on Start, and destroys
 * itself on Dispose.
 */
using UnityEngine;
using LuaFramework;

public class LoaderLife : MonoBehaviour
{
    void Start()
    {
        this.gameObject.transform.SetParent(AppFacade.Instance.GetManager<ResourceManager>("ResourceManager").gameObject.transform);
    }

    public void Dispose()
    {
        DestroyImmediate(this.gameObject);
    }
}
