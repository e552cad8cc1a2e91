/*
 * Exposes Singleton<PreloadConfirm> to Lua as Singleton_PreloadConfirm; its read-only Instance
 * getter pushes whatever Singleton<PreloadConfirm>.Instance returns.
 */
using System;
using LuaInterface;

public class Singleton_PreloadConfirmWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<PreloadConfirm>), typeof(object), "Singleton_PreloadConfirm");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Returns 1 for the single pushed value; an exception from Instance becomes a Lua
			// error.
			ToLua.PushObject(L, Singleton<PreloadConfirm>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
