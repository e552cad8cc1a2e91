// Stands in for the Unity engine: Application, WWW (file URLs only), AssetBundle and its manifest,
// and the plain assets a bundle holds. A stand-in bundle is a UTF-8 text file, one asset a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        OSXWebPlayer,
        WindowsWebPlayer,
        IPhonePlayer,
        Android,
        OSXEditor,
        WindowsEditor
    }

    /// <summary>
    /// The platform and the folders; all settable, so that a run or a test points them at folders
    /// of this machine.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;

        public static string dataPath { get; set; }

        public static string streamingAssetsPath { get; set; }

        public static string persistentDataPath { get; set; }
    }

    /// <summary>
    /// Reads this machine's file behind a file://, file:/// or jar:file:// URL (a jar's "!/" is
    /// read as a folder), at once: it is done as soon as it is made.
    /// </summary>
    public class WWW : IDisposable
    {
        private byte[] data;
        private AssetBundle bundle;

        public WWW(string url)
        {
            string path = url;
            if (path.StartsWith("jar:"))
            {
                path = path.Substring(4).Replace("!/", "/");
            }
            if (!path.StartsWith("file://"))
            {
                error = "unsupported url: " + url;
                return;
            }
            path = path.Substring("file://".Length);
            while (path.StartsWith("//"))
            {
                path = path.Substring(1);
            }
            if (File.Exists(path))
            {
                data = File.ReadAllBytes(path);
            }
            else
            {
                error = "file not found: " + url;
            }
        }

        public bool isDone
        {
            get { return true; }
        }

        /// <summary>
        /// Null when the file was read.
        /// </summary>
        public string error { get; private set; }

        public byte[] bytes
        {
            get { return data ?? new byte[0]; }
        }

        /// <summary>
        /// The file read as a bundle, the same one each time; null after an error.
        /// </summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && data != null)
                {
                    bundle = AssetBundle.LoadFromMemory(data);
                }
                return bundle;
            }
        }

        public void Dispose()
        {
            data = null;
            bundle = null;
        }
    }

    /// <summary>
    /// Built from text lines `type name`; a GameObject line names a path ("Root/Child") and then
    /// the component types to add to it, by simple name.
    /// </summary>
    public class AssetBundle : Object
    {
        private static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        private readonly List<Object> assets = new List<Object>();
        private bool unloaded;

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null)
            {
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();
            string text = Encoding.UTF8.GetString(binary).TrimStart('\uFEFF');
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    continue;
                }
                if (parts[0] == "dependencies")
                {
                    dependencies[parts[1]] = parts.Skip(2).ToArray();
                }
                else if (parts[0] == "GameObject")
                {
                    bundle.AddGameObjectLine(parts);
                }
                else
                {
                    Type type = FindType(parts[0]);
                    if (type == null)
                    {
                        Debug.LogError("AssetBundle: unknown type " + parts[0]);
                        continue;
                    }
                    Object asset = (Object)Activator.CreateInstance(type, true);
                    asset.name = parts[1];
                    bundle.assets.Add(asset);
                }
            }
            foreach (Object asset in bundle.assets)
            {
                if (asset is AssetBundleManifest manifest)
                {
                    manifest.dependencies = dependencies;
                }
            }
            return bundle;
        }

        /// <summary>
        /// The named asset, the same object each time; null for a name the bundle lacks.
        /// </summary>
        public Object LoadAsset(string name)
        {
            return LoadAsset<Object>(name);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (unloaded)
            {
                return null;
            }
            foreach (Object asset in assets)
            {
                if (asset.name == name && asset is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            return unloaded ? new Object[0] : assets.ToArray();
        }

        /// <summary>
        /// With unloadAllLoadedObjects the loaded assets are destroyed too (copies in the scene stay).
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            unloaded = true;
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in assets)
                {
                    asset.DestroyNow();
                }
            }
        }

        private void AddGameObjectLine(string[] parts)
        {
            string[] path = parts[1].Split('/');
            GameObject go = LoadAsset<GameObject>(path[0]);
            if (go == null)
            {
                go = new GameObject(path[0], true);
                assets.Add(go);
            }
            for (int i = 1; i < path.Length; i++)
            {
                Transform child = go.transform.Find(path[i]);
                if (child == null)
                {
                    GameObject made = new GameObject(path[i], true);
                    made.transform.SetParent(go.transform, false);
                    child = made.transform;
                }
                go = child.gameObject;
            }
            for (int i = 2; i < parts.Length; i++)
            {
                Type type = FindType(parts[i]);
                if (type == null || !typeof(Component).IsAssignableFrom(type))
                {
                    Debug.LogError("AssetBundle: unknown component " + parts[i]);
                    continue;
                }
                go.AddComponent(type);
            }
        }

        /// <summary>
        /// An engine object type by simple name, the stand-in's first, then the other assemblies'.
        /// </summary>
        private static Type FindType(string simpleName)
        {
            Type found;
            if (typesByName.TryGetValue(simpleName, out found))
            {
                return found;
            }
            List<Assembly> assemblies = new List<Assembly> { typeof(Object).Assembly };
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != typeof(Object).Assembly));
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                found = types.FirstOrDefault(t => t.Name == simpleName && typeof(Object).IsAssignableFrom(t) && !t.IsAbstract);
                if (found != null)
                {
                    typesByName[simpleName] = found;
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The manifest bundle's asset: which bundles each bundle needs.
    /// </summary>
    public class AssetBundleManifest : Object
    {
        internal Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();

        /// <summary>
        /// Every bundle the named one needs, theirs too, each once; empty when it needs none.
        /// </summary>
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            AddDependencies(assetBundleName, all);
            all.Remove(assetBundleName);
            return all.ToArray();
        }

        private void AddDependencies(string bundle, List<string> all)
        {
            string[] direct;
            if (!dependencies.TryGetValue(bundle, out direct))
            {
                return;
            }
            foreach (string dep in direct)
            {
                if (!all.Contains(dep))
                {
                    all.Add(dep);
                    AddDependencies(dep, all);
                }
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Material : Object
    {
    }

    public class Shader : Object
    {
    }
}
