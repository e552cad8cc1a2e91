/*
 * Registers the DORSALIO_DataClean type with a ToLua state so that Lua can construct it and call
 * its static cleanFiles method. Each callback checks the argument count on the Lua stack, calls
 * the C# member, and reports any exception as a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes DORSALIO_DataClean to Lua, with a no-argument constructor and a static cleanFiles call.
/// </summary>
public class DORSALIO_DataCleanWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DORSALIO_DataClean), typeof(System.Object));
		L.RegFunction("cleanFiles", cleanFiles);
		L.RegFunction("New", _CreateDORSALIO_DataClean);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDORSALIO_DataClean(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments creates an instance. Any argument leads to the Lua
			// error below.
			if (count == 0)
			{
				DORSALIO_DataClean obj = new DORSALIO_DataClean();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DORSALIO_DataClean.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int cleanFiles(IntPtr L)
	{
		try
		{
			// The call takes no arguments, and any extra value passed from Lua raises an error
			// before cleanFiles runs.
			ToLua.CheckArgsCount(L, 0);
			DORSALIO_DataClean.cleanFiles();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
