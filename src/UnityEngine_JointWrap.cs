/*
 * Exposes UnityEngine.Joint to Lua through the ToLua binding layer. Register opens a class entry
 * with Component as its base, binds a constructor, equality and tostring metamethods, and pairs
 * each property name with a getter and, where writable, a setter. Every callback receives the Lua
 * state pointer, reads its arguments from that state's stack (the joint at index 1, any new value
 * at index 2) and returns how many values it pushed. Exceptions are caught inside each callback
 * and passed to toluaL_exception rather than being left to propagate out of it.
 */
using System;
using LuaInterface;

public class UnityEngine_JointWrap {
	public static void Register(LuaState L) {
		// BeginClass and EndClass bracket the registration, so every RegFunction and RegVar call
		// between them attaches to the Joint entry; members added after EndClass would not.
		L.BeginClass(typeof(UnityEngine.Joint), typeof(UnityEngine.Component), null);
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_Joint));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// Reuses the shared ToLua.op_ToString callback instead of a Joint-specific one.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("connectedBody", new LuaCSFunction(get_connectedBody), new LuaCSFunction(set_connectedBody));
		L.RegVar("axis", new LuaCSFunction(get_axis), new LuaCSFunction(set_axis));
		L.RegVar("anchor", new LuaCSFunction(get_anchor), new LuaCSFunction(set_anchor));
		L.RegVar("connectedAnchor", new LuaCSFunction(get_connectedAnchor), new LuaCSFunction(set_connectedAnchor));
		L.RegVar("autoConfigureConnectedAnchor", new LuaCSFunction(get_autoConfigureConnectedAnchor), new LuaCSFunction(set_autoConfigureConnectedAnchor));
		L.RegVar("breakForce", new LuaCSFunction(get_breakForce), new LuaCSFunction(set_breakForce));
		L.RegVar("breakTorque", new LuaCSFunction(get_breakTorque), new LuaCSFunction(set_breakTorque));
		L.RegVar("enableCollision", new LuaCSFunction(get_enableCollision), new LuaCSFunction(set_enableCollision));
		L.RegVar("enablePreprocessing", new LuaCSFunction(get_enablePreprocessing), new LuaCSFunction(set_enablePreprocessing));
		// A null setter makes currentForce and currentTorque read-only from Lua, so only a getter
		// exists for each.
		L.RegVar("currentForce", new LuaCSFunction(get_currentForce), null);
		L.RegVar("currentTorque", new LuaCSFunction(get_currentTorque), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Joint(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				UnityEngine.Joint obj = new UnityEngine.Joint();
				ToLua.Push(L, obj);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Joint.New");
			}
		}
		catch(Exception e) {
			// Converts the managed exception into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj==arg0;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_connectedBody(IntPtr L) {
		// o is declared outside the try so the catch can see whether the receiver was null:
		// casting null to Joint succeeds, the property access then throws, and the catch reports
		// "attempt to index connectedBody on a nil value" instead of the exception's own message.
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Rigidbody ret = obj.connectedBody;
			// Pushes the Rigidbody through ToLua.Push and returns 1 for that single value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index connectedBody on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_axis(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Vector3 ret = obj.axis;
			// Vector3 results go through the ToLua.Push overload for Vector3, the same path used
			// for anchor, connectedAnchor, currentForce and currentTorque.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index axis on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_anchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Vector3 ret = obj.anchor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index anchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_connectedAnchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Vector3 ret = obj.connectedAnchor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index connectedAnchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoConfigureConnectedAnchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			bool ret = obj.autoConfigureConnectedAnchor;
			// Booleans are pushed directly with lua_pushboolean instead of going through
			// ToLua.Push.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index autoConfigureConnectedAnchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_breakForce(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			float ret = obj.breakForce;
			// The float is widened to a Lua number by lua_pushnumber, so Lua sees the float's
			// value with no rounding added.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index breakForce on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_breakTorque(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			float ret = obj.breakTorque;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index breakTorque on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_enableCollision(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			bool ret = obj.enableCollision;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enableCollision on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_enablePreprocessing(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			bool ret = obj.enablePreprocessing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enablePreprocessing on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currentForce(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Read-only getter; only a getter is registered for currentForce, so Lua can read this
			// value but not assign it.
			UnityEngine.Vector3 ret = obj.currentForce;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentForce on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currentTorque(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Same read-only pattern as currentForce, pushing the Vector3 torque.
			UnityEngine.Vector3 ret = obj.currentTorque;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentTorque on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_connectedBody(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// CheckUnityObject validates that argument 2 is a Rigidbody before it is assigned.
			UnityEngine.Rigidbody arg0 = (UnityEngine.Rigidbody)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Rigidbody));
			obj.connectedBody = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index connectedBody on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_axis(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Reads argument 2 as a Vector3 through ToVector3; the same conversion is used by
			// set_anchor and set_connectedAnchor.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.axis = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index axis on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_anchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.anchor = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index anchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_connectedAnchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.connectedAnchor = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index connectedAnchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoConfigureConnectedAnchor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// luaL_checkboolean requires a boolean at index 2 and raises a Lua error for any other
			// type.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoConfigureConnectedAnchor = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index autoConfigureConnectedAnchor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_breakForce(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// luaL_checknumber yields a double that is narrowed to float, so a Lua value such as
			// 1e39, beyond float range, arrives as positive infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.breakForce = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index breakForce on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_breakTorque(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Same double-to-float narrowing as breakForce before the torque threshold is
			// assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.breakTorque = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index breakTorque on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enableCollision(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Same boolean check as the other boolean setters; a non-boolean argument raises a Lua
			// error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableCollision = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enableCollision on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enablePreprocessing(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Joint obj = (UnityEngine.Joint)o;
			// Last setter, following the same receiver-then-argument order; reading index 1 before
			// index 2 keeps o set for the nil message in the catch.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enablePreprocessing = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enablePreprocessing on a nil value" : e.Message);
		}
	}
}
