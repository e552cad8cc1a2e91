// Stands in for the Lua binding runtime (LuaInterface) that the *Wrap.cs files call, on KeraLua's
// Lua 5.4: the raw stack calls, the checks, and how a C# function reports a Lua error.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A C# function Lua can call: it reads its arguments from the stack of L and returns how many
    /// values it pushed.
    /// </summary>
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>
    /// Marks a method handed to Lua as a native callback.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    /// <summary>
    /// Lua's value types, by Lua's own numbers.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    /// <summary>
    /// An error a script made, or one a Lua function raised, seen from C#.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Lua's stack calls. No call here raises a Lua error from inside a C# frame (that jumps across
    /// .NET frames): a failed check throws a LuaException, the wrap's catch hands it to
    /// toluaL_exception, and the Lua function that wraps every registered C# function raises it
    /// once the C# frame has returned.
    /// </summary>
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return LuaState.LuaOf(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)LuaState.LuaOf(L).Type(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            LuaState.LuaOf(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            LuaState.LuaOf(L).PushInteger(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            LuaState.LuaOf(L).PushNumber(value);
        }

        /// <summary>
        /// Pushes the string, or nil for null.
        /// </summary>
        public static void lua_pushstring(IntPtr L, string value)
        {
            Lua lua = LuaState.LuaOf(L);
            if (value == null)
            {
                lua.PushNil();
            }
            else
            {
                lua.PushString(value);
            }
        }

        /// <summary>
        /// A number, or a string that reads as one; anything else throws.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            if (!lua.IsNumber(stackPos))
            {
                throw ToLua.BadArgument(L, stackPos, "number");
            }
            return lua.ToNumber(stackPos);
        }

        /// <summary>
        /// Only a boolean; nil and numbers throw.
        /// </summary>
        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(stackPos) != LuaType.Boolean)
            {
                throw ToLua.BadArgument(L, stackPos, "boolean");
            }
            return lua.ToBoolean(stackPos);
        }

        /// <summary>
        /// Reports message as a Lua error; the caller returns what this returns.
        /// </summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            return LuaState.Get(L).Report(LuaState.LuaOf(L), message);
        }

        /// <summary>
        /// Reports a caught exception as a Lua error, with msg in place of its message when given;
        /// the caller returns what this returns.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            return luaL_throw(L, msg ?? e.Message);
        }
    }
}
