/*
 * Binds PreloadConfirm, a Singleton<PreloadConfirm> subclass, into Lua: Register declares the
 * class and maps each Lua name to a static callback. Each callback reads self from stack slot 1
 * and its arguments from the following slots, checks their count and types, forwards them to the
 * matching instance method, and returns how many values it pushed back. A C# exception is caught
 * and raised in Lua as an error. Lua functions passed as callbacks are wrapped into
 * EventTriggerListener.VoidDelegate instances before the call.
 */
using System;
using LuaInterface;

public class PreloadConfirmWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PreloadConfirm), typeof(Singleton<PreloadConfirm>), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Confirm", Confirm);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("Reset", Reset);
		L.RegFunction("ShowConfirm", ShowConfirm);
		L.RegFunction("ShowTips", ShowTips);
		L.RegFunction("ShowStayTips", ShowStayTips);
		// New lets Lua construct instances directly, alongside the singleton exposed by
		// Singleton_PreloadConfirmWrap.
		L.RegFunction("New", _CreatePreloadConfirm);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePreloadConfirm(IntPtr L)
	{
		try
		{
			// The constructor accepts no arguments; any value on the stack, for example New(1)
			// giving a top of 1, raises an error instead of creating an object.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PreloadConfirm obj = new PreloadConfirm();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PreloadConfirm.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			// Only self is expected, so the call must use colon syntax or pass the instance
			// explicitly.
			ToLua.CheckArgsCount(L, 1);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			obj.Initialize();
			// Returns 0 because nothing is pushed for Lua to receive.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Confirm(IntPtr L)
	{
		try
		{
			// Three slots: self, a GameObject checked as a Unity object, and a PointerEventData.
			ToLua.CheckArgsCount(L, 3);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UnityEngine.EventSystems.PointerEventData arg1 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 3, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.Confirm(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		try
		{
			// Same argument layout and checks as Confirm.
			ToLua.CheckArgsCount(L, 3);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UnityEngine.EventSystems.PointerEventData arg1 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 3, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.Cancel(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowConfirm(IntPtr L)
	{
		try
		{
			// Takes self, a message string and two callbacks; each callback slot is converted
			// independently, so one may be a Lua function and the other an existing delegate.
			ToLua.CheckArgsCount(L, 4);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			string arg0 = ToLua.CheckString(L, 2);
			EventTriggerListener.VoidDelegate arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			// A value that is not a function must already be a VoidDelegate object; otherwise
			// CheckObject raises a type error.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 3, typeof(EventTriggerListener.VoidDelegate));
			}
			else
			{
				// A raw Lua function is wrapped by DelegateFactory so the C# side can invoke it
				// later as a VoidDelegate.
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func) as EventTriggerListener.VoidDelegate;
			}

			EventTriggerListener.VoidDelegate arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 4, typeof(EventTriggerListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func) as EventTriggerListener.VoidDelegate;
			}

			obj.ShowConfirm(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowTips(IntPtr L)
	{
		try
		{
			// Like ShowConfirm but with only one callback, in slot 3.
			ToLua.CheckArgsCount(L, 3);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			string arg0 = ToLua.CheckString(L, 2);
			EventTriggerListener.VoidDelegate arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (EventTriggerListener.VoidDelegate)ToLua.CheckObject(L, 3, typeof(EventTriggerListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), func) as EventTriggerListener.VoidDelegate;
			}

			obj.ShowTips(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowStayTips(IntPtr L)
	{
		try
		{
			// Only a message string follows self; no callback is accepted.
			ToLua.CheckArgsCount(L, 2);
			PreloadConfirm obj = (PreloadConfirm)ToLua.CheckObject(L, 1, typeof(PreloadConfirm));
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowStayTips(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
