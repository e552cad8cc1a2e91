/*
 * Exposes the TriggerListener MonoBehaviour to Lua. Register builds the class table once and maps
 * each Lua-visible name to a static callback. Each callback reads its arguments off the Lua stack,
 * calls into the C# object and pushes any results back. It returns how many values it pushed, and
 * it turns a C# exception into a Lua error through toluaL_exception, so the exception does not
 * escape into the native caller. The three delegate fields and the bool get getter/setter pairs.
 * The delegate setters accept either an existing VoidDelegate or a raw Lua function, which
 * DelegateFactory wraps, and VoidDelegate lets Lua build such a wrapper explicitly.
 */
using System;
using LuaInterface;

public class TriggerListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket every registration below, and MonoBehaviour is
		// named as the base type of the class table.
		L.BeginClass(typeof(TriggerListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", new LuaInterface.LuaCSFunction(TriggerListenerWrap.Get));
		L.RegFunction("OnTriggerEnter", new LuaInterface.LuaCSFunction(TriggerListenerWrap.OnTriggerEnter));
		L.RegFunction("OnTriggerStay", new LuaInterface.LuaCSFunction(TriggerListenerWrap.OnTriggerStay));
		L.RegFunction("OnTriggerExit", new LuaInterface.LuaCSFunction(TriggerListenerWrap.OnTriggerExit));
		// Registering __eq lets Lua's == operator compare two listeners through op_Equality
		// instead of by raw userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(TriggerListenerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so Lua reads and assigns these members with plain
		// field syntax.
		L.RegVar("onEnter", new LuaInterface.LuaCSFunction(TriggerListenerWrap.get_onEnter), new LuaInterface.LuaCSFunction(TriggerListenerWrap.set_onEnter));
		L.RegVar("onStay", new LuaInterface.LuaCSFunction(TriggerListenerWrap.get_onStay), new LuaInterface.LuaCSFunction(TriggerListenerWrap.set_onStay));
		L.RegVar("onExit", new LuaInterface.LuaCSFunction(TriggerListenerWrap.get_onExit), new LuaInterface.LuaCSFunction(TriggerListenerWrap.set_onExit));
		L.RegVar("isTriggerOn", new LuaInterface.LuaCSFunction(TriggerListenerWrap.get_isTriggerOn), new LuaInterface.LuaCSFunction(TriggerListenerWrap.set_isTriggerOn));
		// Registered as a function so Lua can call VoidDelegate(fn) or VoidDelegate(fn, self) to
		// build a delegate directly.
		L.RegFunction("VoidDelegate", new LuaInterface.LuaCSFunction(TriggerListenerWrap.TriggerListener_VoidDelegate));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled platforms need in order to produce a callable entry point.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is accepted, and CheckUnityObject raises an error unless it is
			// a GameObject.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			TriggerListener o = TriggerListener.Get(gameObject);
			ToLua.Push(L, (UnityEngine.Object)o);
			// One value, the listener, is left on the stack for Lua.
			result = 1;
		}
		catch (System.Exception e)
		{
			// Any failure, including a bad argument, becomes a Lua error rather than a C#
			// exception crossing into native code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTriggerEnter(System.IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are expected because a colon call such as listener:OnTriggerEnter(col)
			// places the listener at index 1 and the collider at index 2.
			ToLua.CheckArgsCount(L, 2);
			TriggerListener triggerListener = (TriggerListener)ToLua.CheckObject(L, 1, typeof(TriggerListener));
			UnityEngine.Collider other = (UnityEngine.Collider)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Collider));
			triggerListener.OnTriggerEnter(other);
			// Nothing is pushed, so zero return values.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTriggerStay(System.IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TriggerListener triggerListener = (TriggerListener)ToLua.CheckObject(L, 1, typeof(TriggerListener));
			UnityEngine.Collider other = (UnityEngine.Collider)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Collider));
			triggerListener.OnTriggerStay(other);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnTriggerExit(System.IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TriggerListener triggerListener = (TriggerListener)ToLua.CheckObject(L, 1, typeof(TriggerListener));
			UnityEngine.Collider other = (UnityEngine.Collider)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Collider));
			triggerListener.OnTriggerExit(other);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here, so a non-Unity value fails at the cast and lands
			// in the catch block.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used, and
			// a destroyed object compares equal to null.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onEnter(System.IntPtr L)
	{
		// obj is declared outside the try so the catch block can tell whether the failure came
		// from a nil receiver.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onEnter = triggerListener.onEnter;
			// The stored delegate is handed back as is, so Lua sees exactly what the matching
			// setter last assigned.
			ToLua.Push(L, (Delegate)onEnter);
			result = 1;
		}
		catch (System.Exception e)
		{
			// A null obj means Lua indexed nil, so the message imitates Lua's own indexing error;
			// otherwise the original exception text is kept.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onEnter on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onStay(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onStay = triggerListener.onStay;
			ToLua.Push(L, (Delegate)onStay);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onStay on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onExit(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onExit = triggerListener.onExit;
			ToLua.Push(L, (Delegate)onExit);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onExit on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isTriggerOn(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			// The bool is pushed as a native Lua boolean rather than as userdata.
			bool isTriggerOn = triggerListener.isTriggerOn;
			LuaDLL.lua_pushboolean(L, isTriggerOn);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isTriggerOn on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onEnter(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onEnter;
			// The value's Lua type picks the conversion. A Lua function is wrapped in a new
			// VoidDelegate, and anything else must already be a VoidDelegate object, or
			// CheckObject raises an error.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				onEnter = (TriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(TriggerListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// The wrapper holds a LuaFunction reference, so the Lua function stays reachable
				// for as long as the listener keeps the delegate.
				onEnter = (DelegateFactory.CreateDelegate(typeof(TriggerListener.VoidDelegate), func) as TriggerListener.VoidDelegate);
			}
			// Assignment replaces any previous handler rather than adding to it.
			triggerListener.onEnter = onEnter;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onEnter on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onStay(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onStay;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				onStay = (TriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(TriggerListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Same wrapping as set_onEnter: a plain Lua function becomes a VoidDelegate before
				// it is stored.
				onStay = (DelegateFactory.CreateDelegate(typeof(TriggerListener.VoidDelegate), func) as TriggerListener.VoidDelegate);
			}
			triggerListener.onStay = onStay;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onStay on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onExit(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			TriggerListener.VoidDelegate onExit;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				onExit = (TriggerListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(TriggerListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Same wrapping as set_onEnter, applied to the exit handler.
				onExit = (DelegateFactory.CreateDelegate(typeof(TriggerListener.VoidDelegate), func) as TriggerListener.VoidDelegate);
			}
			triggerListener.onExit = onExit;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onExit on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isTriggerOn(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TriggerListener triggerListener = (TriggerListener)obj;
			// luaL_checkboolean raises a Lua error for a non-boolean, which leaves the field
			// unchanged.
			bool isTriggerOn = LuaDLL.luaL_checkboolean(L, 2);
			triggerListener.isTriggerOn = isTriggerOn;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isTriggerOn on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TriggerListener_VoidDelegate(System.IntPtr L)
	{
		int result;
		try
		{
			// The argument count picks the overload. VoidDelegate(f) gives a count of 1 and wraps
			// f alone, while VoidDelegate(obj.OnHit, obj) gives 2 and also binds the table as
			// self.
			int num = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				Delegate d = DelegateFactory.CreateDelegate(typeof(TriggerListener.VoidDelegate), func);
				ToLua.Push(L, d);
			}
			else
			{
				// With more than one argument the second must be a table, or CheckLuaTable raises
				// an error.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Passing self makes the Lua function be called with that table as its receiver,
				// like a method.
				Delegate d = DelegateFactory.CreateDelegate(typeof(TriggerListener.VoidDelegate), func, self);
				ToLua.Push(L, d);
			}
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
