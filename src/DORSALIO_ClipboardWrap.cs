/*
 * Registers the DORSALIO_Clipboard type with a ToLua state so that Lua can construct it and call
 * its copy method. Both callbacks read their arguments from the Lua stack, check the count and
 * types, call the C# member, and convert any exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes DORSALIO_Clipboard to Lua, with a no-argument constructor and a static copy call.
/// </summary>
public class DORSALIO_ClipboardWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DORSALIO_Clipboard), typeof(System.Object));
		L.RegFunction("CopyToClipboard", CopyToClipboard);
		L.RegFunction("New", _CreateDORSALIO_Clipboard);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDORSALIO_Clipboard(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument passed to New, such as New("x"), is rejected with a Lua error.
			if (count == 0)
			{
				DORSALIO_Clipboard obj = new DORSALIO_Clipboard();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DORSALIO_Clipboard.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyToClipboard(IntPtr L)
	{
		try
		{
			// CopyToClipboard is static, so the string sits at index 1 and must be called with a
			// dot, not with a colon on an instance. Nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			DORSALIO_Clipboard.CopyToClipboard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
