/// <summary>
/// Exposes UnitySingleton&lt;DownloadHelper&gt; to Lua. Register binds Awake, equality, tostring
/// and an Instance getter under a MonoBehaviour base. Each callback reads its arguments from the
/// Lua stack, calls into C#, and returns the count of values it pushed.
/// </summary>
public class UnitySingleton_DownloadHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnitySingleton<DownloadHelper>), typeof(UnityEngine.MonoBehaviour), "UnitySingleton_DownloadHelper");
		L.RegFunction("Awake", Awake);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes Instance read-only from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnitySingleton<DownloadHelper> obj = (UnitySingleton<DownloadHelper>)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnitySingleton<DownloadHelper>));
			obj.Awake();
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is reported to Lua as an error rather than escaping the native
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to nil.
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
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)UnitySingleton<DownloadHelper>.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
