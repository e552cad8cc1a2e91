/// <summary>
/// Exposes LuaFramework.ResourceManager to Lua through ToLua. Register builds a Lua class table for
/// it and binds each name to one of the static callbacks below. Each callback reads its arguments
/// off the Lua stack, calls the matching ResourceManager member, pushes any result and returns how
/// many values it pushed. The instance is stack slot 1 and the arguments follow it, as with a colon
/// call such as rm:UnLoadAssetBundle(name, flag). Any C# exception in a callback is caught and
/// handed to toluaL_exception, which turns it into a Lua error. Register must run on a LuaState
/// before Lua code touches ResourceManager.
/// </summary>
public class LuaFramework_ResourceManagerWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Declares Manager as the base type so the Lua class for ResourceManager inherits
        // Manager's bindings. Every RegFunction and RegVar call must sit between this BeginClass
        // and the EndClass below.
        L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(Manager), null);
        // Each RegFunction pairs a Lua-visible name with a static callback. The callback must be
        // marked with MonoPInvokeCallback so it can be called from native Lua code.
        L.RegFunction("InitializeAsset", InitializeAsset);
        L.RegFunction("LoadAssetBundle", LoadAssetBundle);
        L.RegFunction("GetFilePath", GetFilePath);
        L.RegFunction("AppContentPathHead", AppContentPathHead);
        L.RegFunction("AddLoadedAssetBundle", AddLoadedAssetBundle);
        L.RegFunction("UnLoadAssetBundle", UnLoadAssetBundle);
        L.RegFunction("InitializeStayAsset", InitializeStayAsset);
        // Lua's equality metamethod is routed to op_Equality, so == on two ResourceManager
        // userdata uses UnityEngine.Object's comparison rather than plain userdata identity.
        L.RegFunction("__eq", op_Equality);
        // Uses the shared ToLua string conversion rather than a callback of this class.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // A null setter makes the field read-only from Lua. ExtName is static, so its getter reads
        // no instance.
        L.RegVar("ExtName", get_ExtName, null);
        // Fields that have both a getter and a setter can be read and replaced from Lua. The
        // setters replace the whole value and do not edit it in place.
        L.RegVar("m_LoadedAssetBundles", get_m_LoadedAssetBundles, set_m_LoadedAssetBundles);
        L.RegVar("m_DownloadingAssetBundleItems", get_m_DownloadingAssetBundleItems, set_m_DownloadingAssetBundleItems);
        L.RegVar("initializePreloadCalls", get_initializePreloadCalls, set_initializePreloadCalls);
        L.RegVar("necessaryAssets", get_necessaryAssets, set_necessaryAssets);
        L.RegVar("loadedNecessaryAction", get_loadedNecessaryAction, set_loadedNecessaryAction);
        L.RegVar("stayAssets", get_stayAssets, set_stayAssets);
        L.RegVar("loadedStayAction", get_loadedStayAction, set_loadedStayAction);
        // preloaded, the two counts, manifest and platformName are registered read-only because
        // they have no setter.
        L.RegVar("preloaded", get_preloaded, null);
        L.RegVar("loadedNecessaryCount", get_loadedNecessaryCount, null);
        L.RegVar("manifest", get_manifest, null);
        L.RegVar("loadedStayCount", get_loadedStayCount, null);
        L.RegVar("platformName", get_platformName, null);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitializeAsset(System.IntPtr L)
    {
        try
        {
            // Expects exactly two stack values, the instance and the completion callback. A dot
            // call without the instance fails here.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            System.Action arg0 = null;
            // The callback may arrive as a Lua function or as a C# delegate already wrapped in
            // userdata, so its Lua type decides how to convert it.
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
            {
                // Any value that is not a Lua function must already be a System.Action object, and
                // CheckObject raises an error for any other type.
                arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
            }
            else
            {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                // Wraps the Lua function in a System.Action so ResourceManager can call it later
                // without knowing about Lua.
                arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
            }

            // Nothing is pushed back. Lua gets no return value and must rely on the callback.
            obj.InitializeAsset(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            // Raises the caught exception as a Lua error on this state, so the C# exception does
            // not escape into the native caller.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int LoadAssetBundle(System.IntPtr L)
    {
        try
        {
            // Four stack values are required: the instance, the bundle name, the loaded callback
            // and a boolean. For example, rm:LoadAssetBundle("ui", f, true) puts them in slots 1
            // to 4.
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            LoadAssetBundleItem.LoadedAssetBundleFunc arg1 = null;
            // Slot 3 holds the callback, so the Lua function check looks there and not at slot 2.
            LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 3);

            if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
            {
                arg1 = (LoadAssetBundleItem.LoadedAssetBundleFunc)LuaInterface.ToLua.CheckObject(L, 3, typeof(LoadAssetBundleItem.LoadedAssetBundleFunc));
            }
            else
            {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
                // The Lua function is wrapped in the LoadAssetBundleItem.LoadedAssetBundleFunc
                // delegate type that ResourceManager.LoadAssetBundle expects.
                arg1 = DelegateFactory.CreateDelegate(typeof(LoadAssetBundleItem.LoadedAssetBundleFunc), func) as LoadAssetBundleItem.LoadedAssetBundleFunc;
            }

            // luaL_checkboolean raises a Lua error unless slot 4 is a real boolean. The boolean is
            // read only after the callback has converted.
            bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
            obj.LoadAssetBundle(arg0, arg1, arg2);
            // Returns no values, so any result reaches Lua only through the callback.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetFilePath(System.IntPtr L)
    {
        try
        {
            // GetFilePath has two C# overloads, so the call is picked by stack size and types
            // instead of a fixed argument count. For example, rm:GetFilePath("a") leaves 2 values
            // and takes the first branch, while rm:GetFilePath("a", "b") leaves 3 and takes the
            // second.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // CheckTypes tests the types without raising an error, so a mismatch falls through to
            // the next branch rather than failing early.
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LuaFramework.ResourceManager), typeof(string)))
            {
                // The unchecked ToObject and ToString are used because CheckTypes has already
                // checked slots 1 and 2.
                LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.ToObject(L, 1);
                string arg0 = LuaInterface.ToLua.ToString(L, 2);
                string o = obj.GetFilePath(arg0);
                // Pushes the single string result, and the return value of 1 tells Lua to take one
                // result.
                LuaInterface.LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LuaFramework.ResourceManager), typeof(string), typeof(string)))
            {
                LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.ToObject(L, 1);
                string arg0 = LuaInterface.ToLua.ToString(L, 2);
                string arg1 = LuaInterface.ToLua.ToString(L, 3);
                // Passes both strings to the two-parameter overload of GetFilePath.
                string o = obj.GetFilePath(arg0, arg1);
                LuaInterface.LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                // Reached for any other count or type mix, for example a dot call with only the
                // name, which leaves one value. It raises a Lua error naming the method.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.GetFilePath");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AppContentPathHead(System.IntPtr L)
    {
        try
        {
            // Takes only the instance. Any extra argument fails the count check.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            string o = obj.AppContentPathHead();
            // Pushes the returned string as this method's single Lua result.
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddLoadedAssetBundle(System.IntPtr L)
    {
        try
        {
            // Three values are needed: the instance, the bundle name string and a
            // LoadedAssetBundle userdata.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // CheckObject requires slot 3 to hold a LoadedAssetBundle userdata. Passing a plain
            // Lua table raises an error.
            LoadedAssetBundle arg1 = (LoadedAssetBundle)LuaInterface.ToLua.CheckObject(L, 3, typeof(LoadedAssetBundle));
            // The name and bundle are passed on unchanged, and any duplicate-name handling is left
            // to ResourceManager.
            obj.AddLoadedAssetBundle(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UnLoadAssetBundle(System.IntPtr L)
    {
        try
        {
            // Expects the instance, the bundle name and a boolean flag, in that order.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // The flag must be a real Lua boolean, so nil or a number raises an error.
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.UnLoadAssetBundle(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitializeStayAsset(System.IntPtr L)
    {
        try
        {
            // Uses the same callback conversion as InitializeAsset, with slot 2 holding the
            // completion callback.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
            System.Action arg0 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
            }
            else
            {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                // A Lua function becomes a System.Action delegate before it is passed on.
                arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
            }

            // Returns nothing to Lua. Completion is signalled only through the callback.
            obj.InitializeStayAsset(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            // __eq always receives two operands, so any other count is an error.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject is used here instead of CheckObject. A value that is not a
            // UnityEngine.Object makes the cast throw, and the catch below reports it.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Uses UnityEngine.Object's overloaded == operator, so the result follows Unity's own
            // comparison rules for its objects.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_ExtName(System.IntPtr L)
    {
        try
        {
            // Reads the static ExtName directly, so unlike the instance getters there is no
            // nil-instance message.
            LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.ResourceManager.ExtName);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_LoadedAssetBundles(System.IntPtr L)
    {
        // o is declared outside the try so the catch can tell whether slot 1 held nothing. If it
        // did, the casted obj is null and reading the field throws, and the catch reports it as
        // indexing a nil value.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Reads the instance field holding the loaded bundles, keyed by string.
            System.Collections.Generic.Dictionary<string, LoadedAssetBundle> ret = obj.m_LoadedAssetBundles;
            // PushObject hands the dictionary to Lua as userdata, so Lua sees it as a C# object
            // rather than a Lua table.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // When o is null the error reads like Lua's own nil-index message. Otherwise the
            // exception's own message is kept.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LoadedAssetBundles on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_DownloadingAssetBundleItems(System.IntPtr L)
    {
        object o = null;

        try
        {
            // Uses the same nil-instance pattern as the getter above, this time for the
            // downloading items dictionary.
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            System.Collections.Generic.Dictionary<string, LoadedAssetBundle> ret = obj.m_DownloadingAssetBundleItems;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_DownloadingAssetBundleItems on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_initializePreloadCalls(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // The list of System.Action entries is pushed as userdata, not converted into a Lua
            // table of functions.
            System.Collections.Generic.List<System.Action> ret = obj.initializePreloadCalls;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initializePreloadCalls on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_necessaryAssets(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // necessaryAssets is a List of strings and reaches Lua as a C# list object.
            System.Collections.Generic.List<string> ret = obj.necessaryAssets;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index necessaryAssets on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_loadedNecessaryAction(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            LoadAssetBundleItem.LoadedAssetBundleFunc ret = obj.loadedNecessaryAction;
            // The delegate goes through the Push overload rather than PushObject.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedNecessaryAction on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_stayAssets(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // stayAssets is pushed as the C# List object, like necessaryAssets.
            System.Collections.Generic.List<string> ret = obj.stayAssets;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stayAssets on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_loadedStayAction(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Returns the current stay callback, which may be whatever a Lua setter last assigned.
            LoadAssetBundleItem.LoadedAssetBundleFunc ret = obj.loadedStayAction;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedStayAction on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_preloaded(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            bool ret = obj.preloaded;
            // The bool is pushed as a native Lua boolean, so Lua tests it directly.
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index preloaded on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_loadedNecessaryCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            int ret = obj.loadedNecessaryCount;
            // The count is pushed as a Lua integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedNecessaryCount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_manifest(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Reads the manifest field, typed as UnityEngine.AssetBundleManifest.
            UnityEngine.AssetBundleManifest ret = obj.manifest;
            // Pushed through ToLua's Push overload for Unity objects.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index manifest on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_loadedStayCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Uses the same pattern as loadedNecessaryCount, returning one integer.
            int ret = obj.loadedStayCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedStayCount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_platformName(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Pushes the platform name string as the single result.
            string ret = obj.platformName;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index platformName on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_LoadedAssetBundles(System.IntPtr L)
    {
        object o = null;

        try
        {
            // In a setter, slot 1 is the instance and slot 2 is the new value.
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // CheckObject demands a Dictionary of string to LoadedAssetBundle userdata, and a Lua
            // table is rejected with an error.
            System.Collections.Generic.Dictionary<string, LoadedAssetBundle> arg0 = (System.Collections.Generic.Dictionary<string, LoadedAssetBundle>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LoadedAssetBundle>));
            // Replaces the whole field, so later reads through any path see the new dictionary.
            obj.m_LoadedAssetBundles = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LoadedAssetBundles on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_DownloadingAssetBundleItems(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Uses the same typed check and replacement as the loaded-bundles setter.
            System.Collections.Generic.Dictionary<string, LoadedAssetBundle> arg0 = (System.Collections.Generic.Dictionary<string, LoadedAssetBundle>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, LoadedAssetBundle>));
            obj.m_DownloadingAssetBundleItems = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_DownloadingAssetBundleItems on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_initializePreloadCalls(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Only a C# List of System.Action is accepted, so Lua cannot pass a table of functions
            // here.
            System.Collections.Generic.List<System.Action> arg0 = (System.Collections.Generic.List<System.Action>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Action>));
            obj.initializePreloadCalls = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initializePreloadCalls on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_necessaryAssets(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // The new list replaces necessaryAssets outright. Its contents are not merged.
            System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
            obj.necessaryAssets = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index necessaryAssets on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_loadedNecessaryAction(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            LoadAssetBundleItem.LoadedAssetBundleFunc arg0 = null;
            // The new value may be a Lua function or an existing delegate userdata, and its type
            // decides the conversion as in LoadAssetBundle.
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (LoadAssetBundleItem.LoadedAssetBundleFunc)LuaInterface.ToLua.CheckObject(L, 2, typeof(LoadAssetBundleItem.LoadedAssetBundleFunc));
            }
            else
            {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                // A Lua function is wrapped into a LoadedAssetBundleFunc before it is stored in
                // the field.
                arg0 = DelegateFactory.CreateDelegate(typeof(LoadAssetBundleItem.LoadedAssetBundleFunc), func) as LoadAssetBundleItem.LoadedAssetBundleFunc;
            }

            // Overwrites any previous callback.
            obj.loadedNecessaryAction = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedNecessaryAction on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_stayAssets(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            // Same as necessaryAssets: only a C# List of strings is accepted.
            System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
            obj.stayAssets = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stayAssets on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_loadedStayAction(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
            LoadAssetBundleItem.LoadedAssetBundleFunc arg0 = null;
            // Uses the same function-or-delegate choice as set_loadedNecessaryAction.
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (LoadAssetBundleItem.LoadedAssetBundleFunc)LuaInterface.ToLua.CheckObject(L, 2, typeof(LoadAssetBundleItem.LoadedAssetBundleFunc));
            }
            else
            {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                arg0 = DelegateFactory.CreateDelegate(typeof(LoadAssetBundleItem.LoadedAssetBundleFunc), func) as LoadAssetBundleItem.LoadedAssetBundleFunc;
            }

            // The stored delegate replaces the previous stay callback.
            obj.loadedStayAction = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            // Reports a nil instance in the same wording as the matching getter.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index loadedStayAction on a nil value" : e.Message);
        }
    }
}
