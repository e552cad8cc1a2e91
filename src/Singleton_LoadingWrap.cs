/*
 * Exposes Singleton<Loading> to Lua under the name Singleton_Loading, with a read-only Instance
 * property that pushes the shared Loading object.
 */
using System;
using LuaInterface;

public class Singleton_LoadingWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<Loading>), typeof(object), "Singleton_Loading");
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The null setter makes Instance read-only.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, Singleton<Loading>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
