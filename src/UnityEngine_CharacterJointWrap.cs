/*
 * Exposes UnityEngine.CharacterJoint to Lua through the ToLua binding layer. Register declares the
 * class with Joint as its base and maps a constructor, equality, string conversion and ten
 * properties, each with a getter and a setter callback. Every callback reads its arguments from
 * the Lua stack, with slot 1 holding the joint and slot 2 holding the new value for setters. Each
 * callback returns how many values it pushed: 1 for getters, New and equality, and 0 for setters.
 * Any C# exception is caught and turned into a Lua error by toluaL_exception, so no exception
 * leaves a callback.
 */
using System;
using LuaInterface;

public class UnityEngine_CharacterJointWrap
{
	/// <summary>
	/// All members are static, so an instance of this wrapper holds no state; only Register is used
	/// from outside.
	/// </summary>
	public UnityEngine_CharacterJointWrap()
	{
	}

	/// <summary>
	/// Must run once per Lua state before scripts touch CharacterJoint. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass, or it would attach to whatever class
	/// is open at that moment.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Names Joint as the base type, so this registration is linked to Joint's and only the
		// members that CharacterJoint adds are listed here.
		L.BeginClass(typeof(UnityEngine.CharacterJoint), typeof(UnityEngine.Joint), null);
		// Lua's CharacterJoint.New() is routed to the constructor callback below, which accepts no
		// arguments.
		L.RegFunction("New", UnityEngine_CharacterJointWrap._CreateUnityEngine_CharacterJoint);
		// Binding __eq makes Lua's == compare through UnityEngine.Object equality instead of
		// comparing the userdata references.
		L.RegFunction("__eq", new LuaCSFunction(UnityEngine_CharacterJointWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads and writes swingAxis like a plain
		// field; the remaining lines follow the same pattern.
		L.RegVar("swingAxis", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_swingAxis), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_swingAxis));
		L.RegVar("twistLimitSpring", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_twistLimitSpring), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_twistLimitSpring));
		L.RegVar("swingLimitSpring", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_swingLimitSpring), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_swingLimitSpring));
		L.RegVar("lowTwistLimit", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_lowTwistLimit), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_lowTwistLimit));
		L.RegVar("highTwistLimit", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_highTwistLimit), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_highTwistLimit));
		L.RegVar("swing1Limit", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_swing1Limit), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_swing1Limit));
		L.RegVar("swing2Limit", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_swing2Limit), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_swing2Limit));
		L.RegVar("enableProjection", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_enableProjection), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_enableProjection));
		L.RegVar("projectionDistance", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_projectionDistance), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_projectionDistance));
		L.RegVar("projectionAngle", new LuaCSFunction(UnityEngine_CharacterJointWrap.get_projectionAngle), new LuaCSFunction(UnityEngine_CharacterJointWrap.set_projectionAngle));
		// Closes the class opened by BeginClass and ends this class's registration.
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_CharacterJoint(IntPtr L)
	{
		int result;
		try
		{
			// Counts the arguments passed from Lua. Only a call with none is accepted: New()
			// creates a joint, while New(5) gives a count of 1 and takes the error branch.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UnityEngine.CharacterJoint o = new UnityEngine.CharacterJoint();
				// The cast to UnityEngine.Object picks the Push overload for Unity objects, so the
				// new joint reaches Lua as userdata of its registered class.
				ToLua.Push(L, (UnityEngine.Object)o);
				result = 1;
			}
			else
			{
				// Raises a Lua error naming the constructor, and its result is returned to the
				// runtime.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.CharacterJoint.New");
			}
		}
		catch (Exception e)
		{
			// Any exception, for example one thrown by the constructor, is reported to Lua as an
			// error instead of crossing back into native code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Raises an error unless exactly two values were passed, which is what Lua supplies to
			// __eq.
			ToLua.CheckArgsCount(L, 2);
			// If either operand is not a UnityEngine.Object the cast throws, and the catch below
			// reports it to Lua.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, under which a destroyed object compares
			// equal to null, not the default reference comparison.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_swingAxis(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver apart from other failures
		// and choose the error text.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Casting null succeeds, so a nil receiver only fails at the property access, with a
			// NullReferenceException. A receiver of the wrong type fails here with an
			// InvalidCastException.
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.Vector3 swingAxis = characterJoint.swingAxis;
			// Vector3 is a struct, so Lua gets a copy, and editing it in Lua leaves the joint
			// unchanged until the value is assigned back through set_swingAxis.
			ToLua.Push(L, swingAxis);
			result = 1;
		}
		catch (Exception e)
		{
			// With a nil receiver the message becomes a Lua-style "attempt to index" error naming
			// the property. Otherwise the exception's own message is kept.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swingAxis on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_twistLimitSpring(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimitSpring twistLimitSpring = characterJoint.twistLimitSpring;
			// SoftJointLimitSpring is a struct, so the getter and PushValue both hand Lua a copy.
			// Changing its fields in Lua has no effect until it is passed back through
			// set_twistLimitSpring.
			ToLua.PushValue(L, twistLimitSpring);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index twistLimitSpring on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_swingLimitSpring(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimitSpring swingLimitSpring = characterJoint.swingLimitSpring;
			ToLua.PushValue(L, swingLimitSpring);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swingLimitSpring on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lowTwistLimit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit lowTwistLimit = characterJoint.lowTwistLimit;
			// Same copy rule for the SoftJointLimit struct: edits in Lua must be written back
			// through the matching setter, here set_lowTwistLimit.
			ToLua.PushValue(L, lowTwistLimit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index lowTwistLimit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_highTwistLimit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit highTwistLimit = characterJoint.highTwistLimit;
			ToLua.PushValue(L, highTwistLimit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index highTwistLimit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_swing1Limit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit swing1Limit = characterJoint.swing1Limit;
			ToLua.PushValue(L, swing1Limit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swing1Limit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_swing2Limit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit swing2Limit = characterJoint.swing2Limit;
			ToLua.PushValue(L, swing2Limit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swing2Limit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableProjection(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			bool enableProjection = characterJoint.enableProjection;
			// Pushed as a Lua boolean, so Lua sees true or false rather than a number.
			LuaDLL.lua_pushboolean(L, enableProjection);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index enableProjection on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_projectionDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			float projectionDistance = characterJoint.projectionDistance;
			// Lua numbers are doubles here, so the float widens without loss; a value of 0.1f
			// reaches Lua as 0.100000001490116.
			LuaDLL.lua_pushnumber(L, (double)projectionDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index projectionDistance on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_projectionAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			float projectionAngle = characterJoint.projectionAngle;
			LuaDLL.lua_pushnumber(L, (double)projectionAngle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index projectionAngle on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_swingAxis(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// Reads slot 2 as a Vector3, which is the value on the right side of the Lua
			// assignment.
			UnityEngine.Vector3 swingAxis = ToLua.ToVector3(L, 2);
			characterJoint.swingAxis = swingAxis;
			// Returns 0 because a property assignment gives no values back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swingAxis on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_twistLimitSpring(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// CheckObject raises a Lua error if slot 2 is not a SoftJointLimitSpring. The cast
			// then unboxes the value, and the whole struct replaces the joint's current one.
			UnityEngine.SoftJointLimitSpring twistLimitSpring = (UnityEngine.SoftJointLimitSpring)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimitSpring));
			characterJoint.twistLimitSpring = twistLimitSpring;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index twistLimitSpring on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_swingLimitSpring(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimitSpring swingLimitSpring = (UnityEngine.SoftJointLimitSpring)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimitSpring));
			characterJoint.swingLimitSpring = swingLimitSpring;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swingLimitSpring on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lowTwistLimit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// Same check for SoftJointLimit: a table or a number in slot 2 is rejected before the
			// joint is touched.
			UnityEngine.SoftJointLimit lowTwistLimit = (UnityEngine.SoftJointLimit)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimit));
			characterJoint.lowTwistLimit = lowTwistLimit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index lowTwistLimit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_highTwistLimit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit highTwistLimit = (UnityEngine.SoftJointLimit)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimit));
			characterJoint.highTwistLimit = highTwistLimit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index highTwistLimit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_swing1Limit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit swing1Limit = (UnityEngine.SoftJointLimit)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimit));
			characterJoint.swing1Limit = swing1Limit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swing1Limit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_swing2Limit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			UnityEngine.SoftJointLimit swing2Limit = (UnityEngine.SoftJointLimit)ToLua.CheckObject(L, 2, typeof(UnityEngine.SoftJointLimit));
			characterJoint.swing2Limit = swing2Limit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index swing2Limit on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableProjection(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// Requires a real boolean in slot 2, so other values, such as a number, cause an error
			// instead of a truthiness conversion.
			bool enableProjection = LuaDLL.luaL_checkboolean(L, 2);
			characterJoint.enableProjection = enableProjection;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index enableProjection on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_projectionDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// Narrows Lua's double to float. A value like 0.1 is stored as the nearest float, and
			// magnitudes beyond float range become infinity.
			float projectionDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			characterJoint.projectionDistance = projectionDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index projectionDistance on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_projectionAngle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.CharacterJoint characterJoint = (UnityEngine.CharacterJoint)obj;
			// Same double-to-float narrowing as projectionDistance. luaL_checknumber rejects
			// values that are not numbers before the joint is changed.
			float projectionAngle = (float)LuaDLL.luaL_checknumber(L, 2);
			characterJoint.projectionAngle = projectionAngle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index projectionAngle on a nil value" : e.Message);
		}
		return result;
	}
}
