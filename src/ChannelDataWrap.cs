/// <summary>
/// Exposes ChannelData to a Lua state through tolua. Register declares a Lua class whose New builds
/// an instance, and whose APP_ID, APP_KEY and token fields map to getter and setter callbacks. Each
/// callback reads the C# object from Lua stack slot 1, and the setters take the new string from
/// slot 2. Every callback returns how many values it pushed back to Lua. Any C# exception is turned
/// into a Lua error through toluaL_exception instead of propagating out of the callback.
/// </summary>
public class ChannelDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table and EndClass closes it. Each RegFunction and RegVar
		// between them attaches to ChannelData, so new members must be registered between these
		// two calls.
		L.BeginClass(typeof(ChannelData), typeof(object), null);
		L.RegFunction("New", _CreateChannelData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback; ChannelWrap
		// passes null as the setter to make a field read-only.
		L.RegVar("APP_ID", get_APP_ID, set_APP_ID);
		L.RegVar("APP_KEY", get_APP_KEY, set_APP_KEY);
		L.RegVar("token", get_token, set_token);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback that native Lua code invokes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateChannelData(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments builds an object; ChannelData.New with any argument
			// raises "invalid arguments to ctor method".
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ChannelData obj = new ChannelData();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ChannelData.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_APP_ID(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil receiver from other
		// failures. While obj is null, the error reads "attempt to index APP_ID on a nil value";
		// otherwise the exception's own message is used.
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// A value at slot 1 that is not a ChannelData makes this cast throw. Because obj is
			// then not null, the catch reports the cast's own message.
			ChannelData o = (ChannelData)obj;
			string ret = o.APP_ID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index APP_ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_APP_KEY(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ChannelData o = (ChannelData)obj;
			string ret = o.APP_KEY;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index APP_KEY on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_token(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ChannelData o = (ChannelData)obj;
			string ret = o.token;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index token on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_APP_ID(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ChannelData o = (ChannelData)obj;
			// Slot 2 is checked as a string before the assignment, so a bad argument throws and
			// leaves APP_ID unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.APP_ID = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index APP_ID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_APP_KEY(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ChannelData o = (ChannelData)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.APP_KEY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index APP_KEY on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_token(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			ChannelData o = (ChannelData)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.token = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index token on a nil value" : e.Message);
		}
	}
}
