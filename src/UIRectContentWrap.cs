/*
 * Exposes the UIRectContent component to Lua through ToLua. Register builds a class table that
 * maps each Lua-visible name to one of the static callbacks below. Each callback reads its
 * arguments from the Lua stack, forwards them to the component, and pushes any result back. Method
 * callbacks check the argument count first, with the component always in slot 1. Field accessors
 * take the object from slot 1 and, for setters, the new value from slot 2. Every callback catches
 * exceptions and turns them into Lua errors through toluaL_exception; delegate fields accept
 * either a raw Lua function or a delegate built by the four constructor functions registered at
 * the end.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and keeps no state between calls; each callback works solely on the
/// Lua state pointer it receives.
/// </summary>
public class UIRectContentWrap
{
	/// <summary>
	/// Must run on a LuaState before Lua can use UIRectContent. Every name is registered between
	/// BeginClass and EndClass, which open and close the class table, so names added after EndClass
	/// would not land in this class. MonoBehaviour is recorded as the base type so the class table
	/// is linked to the base class's registration.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRectContent), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RemoveAllChild", RemoveAllChild);
		L.RegFunction("Clean", Clean);
		L.RegFunction("Init", Init);
		L.RegFunction("onValueChanged", onValueChanged);
		L.RegFunction("TargetJump", TargetJump);
		L.RegFunction("UpdateItemPosition", UpdateItemPosition);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("DelItem", DelItem);
		L.RegFunction("UpdateCurrentItem", UpdateCurrentItem);
		L.RegFunction("GetLocalPositionByIndex", GetLocalPositionByIndex);
		L.RegFunction("InitMove", InitMove);
		L.RegFunction("InitMoveData", InitMoveData);
		L.RegFunction("OnLeftClick", OnLeftClick);
		L.RegFunction("OnRightClick", OnRightClick);
		// __eq routes Lua's == for two wrapped objects to the Unity-object comparison in
		// op_Equality instead of plain reference identity; __tostring reuses ToLua's shared
		// formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter under one field name: reading the field in Lua
		// calls the get_ callback and assigning to it calls the set_ callback.
		L.RegVar("onInitializeItem", get_onInitializeItem, set_onInitializeItem);
		L.RegVar("onDisposeItem", get_onDisposeItem, set_onDisposeItem);
		L.RegVar("isUpdate", get_isUpdate, set_isUpdate);
		L.RegVar("isVerticalUp", get_isVerticalUp, set_isVerticalUp);
		L.RegVar("lineOffset", get_lineOffset, set_lineOffset);
		L.RegVar("lineInterval", get_lineInterval, set_lineInterval);
		L.RegVar("lineIntervalFactor", get_lineIntervalFactor, set_lineIntervalFactor);
		L.RegVar("arrangement", get_arrangement, set_arrangement);
		L.RegVar("maxPerLine", get_maxPerLine, set_maxPerLine);
		L.RegVar("displayLine", get_displayLine, set_displayLine);
		L.RegVar("cellWidth", get_cellWidth, set_cellWidth);
		L.RegVar("cellHeight", get_cellHeight, set_cellHeight);
		L.RegVar("cellWidthSpace", get_cellWidthSpace, set_cellWidthSpace);
		L.RegVar("cellHeightSpace", get_cellHeightSpace, set_cellHeightSpace);
		L.RegVar("cacheLine", get_cacheLine, set_cacheLine);
		L.RegVar("scrollRect", get_scrollRect, set_scrollRect);
		L.RegVar("content", get_content, set_content);
		L.RegVar("goItemPrefab", get_goItemPrefab, set_goItemPrefab);
		L.RegVar("onMoveToMinPos", get_onMoveToMinPos, set_onMoveToMinPos);
		L.RegVar("onMoveToMaxPos", get_onMoveToMaxPos, set_onMoveToMaxPos);
		L.RegVar("onMoveEnd", get_onMoveEnd, set_onMoveEnd);
		// These four entries expose the nested delegate types as constructor functions, so Lua can
		// build a delegate, optionally bound to a self table, before assigning it to a delegate
		// field.
		L.RegFunction("OnViodDelegate", UIRectContent_OnViodDelegate);
		L.RegFunction("OnBoolDelegate", UIRectContent_OnBoolDelegate);
		L.RegFunction("OnDisposeItem", UIRectContent_OnDisposeItem);
		L.RegFunction("OnInitializeItem", UIRectContent_OnInitializeItem);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a target for calls from native Lua code, which
	/// ahead-of-time compiled platforms need in order to produce a native entry point; every
	/// callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllChild(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are required: the component in slot 1 and the Transform in
			// slot 2. Any other count throws before the component is touched.
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			UnityEngine.Transform child;
			// CheckUnityObject confirms that slot 2 holds a Transform; a wrong type raises an
			// error before RemoveAllChild is called.
			child = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			uIRectContent.RemoveAllChild(child);
			// The return value is the number of results pushed for Lua; 0 means the Lua call
			// yields nothing.
			return 0;
		}

		catch (System.Exception e)
		{
			// The managed exception is converted into a Lua error here instead of escaping into
			// the native caller, where it could not unwind the Lua call frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clean(IntPtr L)
	{
		try
		{
			// Clean takes nothing beyond the component, so the count must be exactly 1; a colon
			// call in Lua supplies that slot.
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			uIRectContent.Clean();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			int num;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The cast to int
			// then truncates toward zero, so a Lua value of 10.9 reaches Init as 10 and -2.5
			// reaches it as -2.
			num = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.Init(num);
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			UnityEngine.Vector2 normalizedPos;
			// Slot 2 is converted with ToVector2; this wrapper makes no separate type check on it
			// before the conversion.
			normalizedPos = ToLua.ToVector2(L, 2);
			uIRectContent.onValueChanged(normalizedPos);
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TargetJump(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			int index;
			// The index is truncated the same way as in Init, so a fractional Lua index such as
			// 3.6 targets item 3.
			index = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.TargetJump(index);
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateItemPosition(IntPtr L)
	{
		try
		{
			// Only the component is passed; the positions are recalculated from the component's
			// own fields, such as the cell size and spacing set through the accessors below.
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			uIRectContent.UpdateItemPosition();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			int index;
			// AddItem and DelItem share one shape: the component plus a truncated integer index,
			// with no result pushed back. The wrapper does no range check, so negative or
			// out-of-range indices reach the component unchanged.
			index = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.AddItem(index);
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			int index;
			index = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.DelItem(index);
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateCurrentItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			// Takes only the component; any refresh uses state already held by the component.
			uIRectContent.UpdateCurrentItem();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLocalPositionByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			int index;
			index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o;
			// The component computes the position, and the Vector3 is pushed onto the stack as the
			// call's single result, which is why this callback returns 1 rather than 0.
			o = uIRectContent.GetLocalPositionByIndex(index);
			ToLua.Push(L, o);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			// InitMove and InitMoveData are separate registered entries. This wrapper enforces no
			// order between them, so any required sequence rests with the component.
			uIRectContent.InitMove();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitMoveData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			uIRectContent.InitMoveData();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLeftClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			// OnLeftClick and OnRightClick take only the component, so Lua can trigger them
			// directly without any event data.
			uIRectContent.OnLeftClick();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRightClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRectContent uIRectContent = (UIRectContent)ToLua.CheckObject(L, 1, typeof(UIRectContent));
			uIRectContent.OnRightClick();
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			// Both operands are read with ToObject, which does no type check; a Lua nil becomes
			// null. The cast to UnityEngine.Object throws for any other managed type, and that
			// exception becomes a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b;
			// UnityEngine.Object overloads ==, so two wrappers whose underlying objects have both
			// been destroyed compare equal here, even though they are distinct instances.
			b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onInitializeItem(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// If slot 1 was nil, o stays null, the field read throws, and the message becomes the
		// Lua-style "attempt to index" text; otherwise the original exception message is kept.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// The delegate currently stored on the component is pushed as it stands; no new
			// delegate is created on read.
			UIRectContent.OnInitializeItem onInitializeItem = uIRectContent.onInitializeItem;
			ToLua.Push(L, onInitializeItem);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitializeItem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDisposeItem(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// Same pattern as the getter above, for the OnDisposeItem delegate type.
			UIRectContent.OnDisposeItem onDisposeItem = uIRectContent.onDisposeItem;
			ToLua.Push(L, onDisposeItem);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDisposeItem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isUpdate(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			bool isUpdate = uIRectContent.isUpdate;
			// Booleans are pushed with lua_pushboolean, so Lua gets a real true or false value.
			LuaDLL.lua_pushboolean(L, isUpdate);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUpdate on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isVerticalUp(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			bool isVerticalUp = uIRectContent.isVerticalUp;
			LuaDLL.lua_pushboolean(L, isVerticalUp);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isVerticalUp on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float lineOffset = uIRectContent.lineOffset;
			// Float fields are pushed with lua_pushnumber, widening the float to Lua's number
			// type; a stored 0.5 reads back as exactly 0.5.
			LuaDLL.lua_pushnumber(L, lineOffset);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineOffset on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineInterval(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float lineInterval = uIRectContent.lineInterval;
			LuaDLL.lua_pushnumber(L, lineInterval);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineInterval on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineIntervalFactor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float lineIntervalFactor = uIRectContent.lineIntervalFactor;
			LuaDLL.lua_pushnumber(L, lineIntervalFactor);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineIntervalFactor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_arrangement(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.Arrangement arrangement = uIRectContent.arrangement;
			// The enum goes through ToLua.Push rather than a numeric push. The setter
			// correspondingly reads it back with CheckObject, so a value read from this getter can
			// be assigned back unchanged.
			ToLua.Push(L, arrangement);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index arrangement on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxPerLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			int maxPerLine = uIRectContent.maxPerLine;
			// Integer fields such as maxPerLine, displayLine and cacheLine are pushed with
			// lua_pushinteger, so Lua reads them as whole numbers.
			LuaDLL.lua_pushinteger(L, maxPerLine);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxPerLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_displayLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			int displayLine = uIRectContent.displayLine;
			LuaDLL.lua_pushinteger(L, displayLine);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index displayLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellWidth(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellWidth = uIRectContent.cellWidth;
			LuaDLL.lua_pushnumber(L, cellWidth);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellWidth on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellHeight(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellHeight = uIRectContent.cellHeight;
			LuaDLL.lua_pushnumber(L, cellHeight);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellHeight on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellWidthSpace(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellWidthSpace = uIRectContent.cellWidthSpace;
			LuaDLL.lua_pushnumber(L, cellWidthSpace);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellWidthSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellHeightSpace(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellHeightSpace = uIRectContent.cellHeightSpace;
			LuaDLL.lua_pushnumber(L, cellHeightSpace);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellHeightSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			int cacheLine = uIRectContent.cacheLine;
			LuaDLL.lua_pushinteger(L, cacheLine);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cacheLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollRect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UnityEngine.UI.ScrollRect scrollRect = uIRectContent.scrollRect;
			// scrollRect, content and goItemPrefab are Unity objects, and ToLua.Push hands Lua a
			// reference to the same instance, so changes made through it in Lua affect the object
			// the component uses.
			ToLua.Push(L, scrollRect);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index scrollRect on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UnityEngine.RectTransform content = uIRectContent.content;
			ToLua.Push(L, content);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index content on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_goItemPrefab(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UnityEngine.GameObject goItemPrefab = uIRectContent.goItemPrefab;
			ToLua.Push(L, goItemPrefab);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index goItemPrefab on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onMoveToMinPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// onMoveToMinPos and onMoveToMaxPos share the OnBoolDelegate type, while onMoveEnd
			// uses OnViodDelegate.
			UIRectContent.OnBoolDelegate onMoveToMinPos = uIRectContent.onMoveToMinPos;
			ToLua.Push(L, onMoveToMinPos);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveToMinPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onMoveToMaxPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnBoolDelegate onMoveToMaxPos = uIRectContent.onMoveToMaxPos;
			ToLua.Push(L, onMoveToMaxPos);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveToMaxPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onMoveEnd(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnViodDelegate onMoveEnd = uIRectContent.onMoveEnd;
			ToLua.Push(L, onMoveEnd);
			return 1;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveEnd on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onInitializeItem(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnInitializeItem func = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);

			// Two input forms are accepted. A raw Lua function takes the else branch and is
			// wrapped into a new delegate. Anything else must already be an object of the delegate
			// type, such as one built by the OnInitializeItem constructor registered above;
			// otherwise CheckObject raises an error.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				func = (UIRectContent.OnInitializeItem)ToLua.CheckObject(L, 2, typeof(UIRectContent.OnInitializeItem));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				// Wrapping a bare function binds no self table. A Lua function written as a
				// method, which needs its table as the first argument, should be bound with the
				// two-argument constructor instead.
				func = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnInitializeItem), func2) as UIRectContent.OnInitializeItem;
			}

			// The assignment replaces the previous delegate rather than combining with it, so only
			// the last value set from Lua is kept.
			uIRectContent.onInitializeItem = func;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitializeItem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDisposeItem(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnDisposeItem func = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);

			// Same two-form input as set_onInitializeItem, for the OnDisposeItem delegate type.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				func = (UIRectContent.OnDisposeItem)ToLua.CheckObject(L, 2, typeof(UIRectContent.OnDisposeItem));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				func = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnDisposeItem), func2) as UIRectContent.OnDisposeItem;
			}

			uIRectContent.onDisposeItem = func;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onDisposeItem on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isUpdate(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// luaL_checkboolean raises a Lua error for a value that is not a boolean, instead of
			// applying Lua truthiness to it.
			bool isUpdate = LuaDLL.luaL_checkboolean(L, 2);
			uIRectContent.isUpdate = isUpdate;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUpdate on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isVerticalUp(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			bool isVerticalUp = LuaDLL.luaL_checkboolean(L, 2);
			uIRectContent.isVerticalUp = isVerticalUp;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isVerticalUp on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// The Lua number is narrowed from double to float, so very precise values lose digits;
			// for example, 0.1 is stored as the nearest float, about 0.100000001.
			float lineOffset = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.lineOffset = lineOffset;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineOffset on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineInterval(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float lineInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.lineInterval = lineInterval;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineInterval on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineIntervalFactor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float lineIntervalFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.lineIntervalFactor = lineIntervalFactor;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineIntervalFactor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_arrangement(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// Unlike the numeric fields, the enum is fetched with CheckObject and unboxed, so slot
			// 2 must hold an object of the Arrangement type.
			UIRectContent.Arrangement arrangement = (UIRectContent.Arrangement)ToLua.CheckObject(L, 2, typeof(UIRectContent.Arrangement));
			uIRectContent.arrangement = arrangement;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index arrangement on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxPerLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// This value, like displayLine and cacheLine below, is read as a number and truncated
			// toward zero, so 3.9 becomes 3. There is no range check, so zero or negative counts
			// reach the component unchanged.
			int maxPerLine = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.maxPerLine = maxPerLine;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxPerLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_displayLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			int displayLine = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.displayLine = displayLine;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index displayLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellWidth(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// Cell sizes and spacing are narrowed to float the same way as lineOffset; the wrapper
			// does not reject negative values.
			float cellWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.cellWidth = cellWidth;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellWidth on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellHeight(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.cellHeight = cellHeight;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellHeight on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellWidthSpace(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellWidthSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.cellWidthSpace = cellWidthSpace;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellWidthSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellHeightSpace(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			float cellHeightSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.cellHeightSpace = cellHeightSpace;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cellHeightSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheLine(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			int cacheLine = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRectContent.cacheLine = cacheLine;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cacheLine on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollRect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// CheckUnityObject verifies that slot 2 is a ScrollRect before the assignment runs, so
			// a wrong type raises an error and leaves the field as it was.
			UnityEngine.UI.ScrollRect scrollRect = (UnityEngine.UI.ScrollRect)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.ScrollRect));
			uIRectContent.scrollRect = scrollRect;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index scrollRect on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// The same check-then-assign order applies here for the RectTransform.
			UnityEngine.RectTransform content = (UnityEngine.RectTransform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.RectTransform));
			uIRectContent.content = content;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index content on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_goItemPrefab(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			// The prefab must be a GameObject; a component or other Unity object in slot 2 fails
			// the check before the field changes.
			UnityEngine.GameObject goItemPrefab = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			uIRectContent.goItemPrefab = goItemPrefab;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index goItemPrefab on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onMoveToMinPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnBoolDelegate func = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);

			// A function built with the OnBoolDelegate constructor fits here or in onMoveToMaxPos,
			// since both fields share that type.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				func = (UIRectContent.OnBoolDelegate)ToLua.CheckObject(L, 2, typeof(UIRectContent.OnBoolDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				func = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnBoolDelegate), func2) as UIRectContent.OnBoolDelegate;
			}

			uIRectContent.onMoveToMinPos = func;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveToMinPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onMoveToMaxPos(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnBoolDelegate func = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);

			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				func = (UIRectContent.OnBoolDelegate)ToLua.CheckObject(L, 2, typeof(UIRectContent.OnBoolDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				func = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnBoolDelegate), func2) as UIRectContent.OnBoolDelegate;
			}

			uIRectContent.onMoveToMaxPos = func;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveToMaxPos on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onMoveEnd(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRectContent uIRectContent = (UIRectContent)o;
			UIRectContent.OnViodDelegate func = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);

			// onMoveEnd takes the OnViodDelegate type, so a delegate built for the bool-typed
			// fields fails CheckObject here.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				func = (UIRectContent.OnViodDelegate)ToLua.CheckObject(L, 2, typeof(UIRectContent.OnViodDelegate));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				func = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnViodDelegate), func2) as UIRectContent.OnViodDelegate;
			}

			uIRectContent.onMoveEnd = func;
			return 0;
		}

		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMoveEnd on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIRectContent_OnViodDelegate(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. Slot 1 must be a Lua function in every
			// case, and it is checked before the branch.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument, the delegate calls the function alone. With two or more, slot 2
			// must be a table, which is bound as self so the function runs as a method:
			// OnViodDelegate(obj.OnEnd, obj) passes obj first on each call. Any slots past 2 are
			// ignored.
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnViodDelegate), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnViodDelegate), func, self);
				ToLua.Push(L, arg0);
			}

			// Exactly one result, the new delegate, is returned to Lua whichever branch ran.
			return 1;
		}

		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIRectContent_OnBoolDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Same one-or-two-argument rule as OnViodDelegate. The result is ready for
			// onMoveToMinPos or onMoveToMaxPos.
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnBoolDelegate), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnBoolDelegate), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}

		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIRectContent_OnDisposeItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With a single function, the built delegate carries no self table; passing a table as
			// well binds it for method-style handlers.
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnDisposeItem), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnDisposeItem), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}

		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIRectContent_OnInitializeItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// The delegate built here is what set_onInitializeItem accepts on its non-function
			// branch, so a self-bound handler must pass through this constructor first.
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnInitializeItem), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIRectContent.OnInitializeItem), func, self);
				ToLua.Push(L, arg0);
			}

			// One delegate is pushed and reported as the single result.
			return 1;
		}

		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
