/*
 * Gives each MonoBehaviour type T one shared instance: Instance searches the scene for a T and,
 * only if none exists, creates a GameObject named after T to hold it.
 */
using UnityEngine;

public class UnitySingleton< T > : MonoBehaviour where T : MonoBehaviour
{
    private static readonly object syncRoot = new object();
    private static T _instance;

    // Singleton instance
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        GameObject singleton = new GameObject();
                        singleton.name = typeof(T).Name;
                        _instance = singleton.AddComponent<T>();
                    }
                }
            }

            return _instance;
        }
    }

#region MonoBehaviour
    public virtual void Awake()
    {
        // Overrides of Awake must call this base method, or the object is destroyed on scene load.
        DontDestroyOnLoad(gameObject);
    }
#endregion
}
