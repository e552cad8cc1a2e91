/// <summary>
/// Binds Channel to Lua through tolua. Register creates the Lua class, maps each instance method to
/// a callback, and exposes channelData as a read-write field and instance as a read-only one.
/// Method callbacks expect the Channel receiver at stack slot 1, as Lua's colon call syntax
/// supplies, followed by the arguments in order. Each checks the exact argument count, converts
/// each slot to its C# type, calls the method and pushes any result. Failed argument checks and
/// exceptions thrown by Channel become Lua errors through toluaL_exception.
/// </summary>
public class ChannelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Channel), typeof(object), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("OnLogin", OnLogin);
		L.RegFunction("OnChangeAcount", OnChangeAcount);
		L.RegFunction("OnRoleInfo", OnRoleInfo);
		L.RegFunction("OnPay", OnPay);
		L.RegFunction("OnExit", OnExit);
		L.RegFunction("OnShareWeChat", OnShareWeChat);
		L.RegFunction("IsChannel", IsChannel);
		L.RegFunction("GetChannelID", GetChannelID);
		L.RegFunction("New", _CreateChannel);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("channelData", get_channelData, set_channelData);
		// No setter is registered, so Lua code can read instance through this binding but cannot
		// assign it.
		L.RegVar("instance", get_instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateChannel(System.IntPtr L)
	{
		try
		{
			// As with ChannelData.New, only a zero-argument call constructs a Channel; any
			// argument makes luaL_throw raise a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Channel obj = new Channel();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Channel.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Initialize(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver, so 1 means Initialize takes no parameters. A dot
			// call that omits the receiver fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a Channel, so a wrong receiver fails here
			// before Initialize runs.
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			obj.Initialize();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnLogin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			// luaL_checknumber returns a double, and the cast to int truncates toward zero: 2.9
			// becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnLogin(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnChangeAcount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			obj.OnChangeAcount();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnRoleInfo(System.IntPtr L)
	{
		try
		{
			// Eight slots are the receiver plus seven strings, which go to OnRoleInfo in slot
			// order 2 through 8.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			string arg6 = LuaInterface.ToLua.CheckString(L, 8);
			obj.OnRoleInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPay(System.IntPtr L)
	{
		try
		{
			// Nine slots hold, in order: the receiver; two strings; one number kept as double, so
			// 6.5 passes through unchanged; three strings; and two numbers truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 9);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			double arg2 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			int arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			int arg7 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			obj.OnPay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			obj.OnExit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnShareWeChat(System.IntPtr L)
	{
		try
		{
			// Seven slots hold the receiver, then three numbers truncated to int, then three
			// strings.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			obj.OnShareWeChat(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsChannel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			bool o = obj.IsChannel();
			// The C# bool is pushed as a Lua boolean, and returning 1 tells Lua that one result is
			// waiting on the stack.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChannelID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Channel obj = (Channel)LuaInterface.ToLua.CheckObject(L, 1, typeof(Channel));
			int o = obj.GetChannelID();
			// The int result is pushed with lua_pushinteger as the single return value.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_channelData(System.IntPtr L)
	{
		// As in the ChannelData getters, obj stays null when slot 1 yields no object, which
		// selects the "attempt to index channelData on a nil value" message; otherwise the
		// exception text is reported.
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Channel o = (Channel)obj;
			ChannelData ret = o.channelData;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index channelData on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_instance(System.IntPtr L)
	{
		try
		{
			// instance is static, so this getter reads no receiver from the stack and pushes
			// Channel.instance directly.
			LuaInterface.ToLua.PushObject(L, Channel.instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_channelData(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Channel o = (Channel)obj;
			// Unlike the getter, which reads the receiver with ToObject, the setter checks the new
			// value with CheckObject, which requires a ChannelData at slot 2 before the field is
			// replaced.
			ChannelData arg0 = (ChannelData)LuaInterface.ToLua.CheckObject(L, 2, typeof(ChannelData));
			o.channelData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index channelData on a nil value" : e.Message);
		}
	}
}
