// The manager that starts the game's Lua: its state, the bindings, and the Lua entry Main.lua.
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The game's Lua: makes the Lua state, binds the wraps to it, and runs the Lua entry,
    /// lua/Main.lua under the data path, calling its global function Main.
    /// </summary>
    public class LuaManager : Manager
    {
        private LuaState lua;

        void Start()
        {
            lua = new LuaState();
            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            lua.DoFile(Application.dataPath + "/lua/Main.lua");
            lua.GetFunction("Main").Call();
        }
    }
}
