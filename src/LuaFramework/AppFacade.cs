using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Starts the game's managers on one GameObject, kept across scene loads, and hands each out by
    /// the name it was added under.
    /// </summary>
    public class AppFacade {
        private static AppFacade _instance;

        private GameObject managerObject;

        private Dictionary<string, Manager> managers = new Dictionary<string, Manager>();

        public static AppFacade Instance {
            get {
                if (_instance == null) {
                    _instance = new AppFacade();
                }
                return _instance;
            }
        }

        public void StartUp() {
            managerObject = new GameObject("GameManager");
            Object.DontDestroyOnLoad(managerObject);
            managers.Clear();
            AddManager<ResourceManager>("ResourceManager");
            AddManager<LuaManager>("LuaManager");
        }

        private void AddManager<T>(string name) where T : Manager {
            managers[name] = managerObject.AddComponent<T>();
        }

        public T GetManager<T>(string name) where T : Manager {
            Manager manager = null;
            managers.TryGetValue(name, out manager);
            return manager as T;
        }
    }
}
