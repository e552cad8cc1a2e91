// Stands in for the Lua binding runtime's ToLua, on KeraLua's Lua 5.4: C# values to and from the
// Lua stack, and the checks the wraps make on their arguments.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Every check here throws a LuaException, which the wrap's catch reports to Lua.
    /// </summary>
    public static class ToLua
    {
        /// <summary>
        /// The number of values on the stack, the receiver of a colon call included, must be count.
        /// </summary>
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int given = LuaDLL.lua_gettop(L);
            if (given != count)
            {
                throw new LuaException("wrong number of arguments: " + count + " expected, " + given + " given");
            }
        }

        /// <summary>
        /// The C# object of a userdata, a boolean, number or string as itself, else null. No type check.
        /// </summary>
        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            switch (lua.Type(stackPos))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(stackPos);
                case LuaType.Number:
                    return lua.ToNumber(stackPos);
                case LuaType.String:
                    return lua.ToString(stackPos, false);
                default:
                    return LuaState.Get(L).ToUserdata(lua, stackPos);
            }
        }

        /// <summary>
        /// The C# object of a userdata that is a type; nil and anything else throw.
        /// </summary>
        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            object o = LuaState.Get(L).ToUserdata(LuaState.LuaOf(L), stackPos);
            if (!type.IsInstanceOfType(o))
            {
                throw BadArgument(L, stackPos, type.Name);
            }
            return o;
        }

        /// <summary>
        /// As CheckObject, and a destroyed object counts as nil.
        /// </summary>
        public static object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            object o = CheckObject(L, stackPos, type);
            if ((UnityEngine.Object)o == null)
            {
                throw BadArgument(L, stackPos, type.Name);
            }
            return o;
        }

        /// <summary>
        /// A string, or a number as a string.
        /// </summary>
        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            if (!lua.IsStringOrNumber(stackPos))
            {
                throw BadArgument(L, stackPos, "string");
            }
            return lua.ToString(stackPos, false);
        }

        /// <summary>
        /// The value as a string, null for nil.
        /// </summary>
        public static string ToString(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            return lua.IsNoneOrNil(stackPos) ? null : lua.ToString(stackPos, false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            if (LuaDLL.lua_type(L, stackPos) != LuaTypes.LUA_TFUNCTION)
            {
                throw BadArgument(L, stackPos, "function");
            }
            return ToLuaFunction(L, stackPos);
        }

        /// <summary>
        /// The function at stackPos, null for nil.
        /// </summary>
        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.IsNoneOrNil(stackPos))
            {
                return null;
            }
            lua.PushCopy(stackPos);
            return new LuaFunction(LuaState.Get(L), lua.Ref(LuaRegistry.Index));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(stackPos) != LuaType.Table)
            {
                throw BadArgument(L, stackPos, "table");
            }
            lua.PushCopy(stackPos);
            return new LuaTable(lua.Ref(LuaRegistry.Index));
        }

        /// <summary>
        /// Pushes o: null and a destroyed engine object as nil, a bool or int as itself, a Vector3
        /// as a table {x, y, z}, a LuaTable as its table, anything else as a userdata.
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = LuaState.LuaOf(L);
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
            {
                lua.PushNil();
            }
            else if (o is bool)
            {
                lua.PushBoolean((bool)o);
            }
            else if (o is int)
            {
                lua.PushInteger((int)o);
            }
            else if (o is UnityEngine.Vector3)
            {
                UnityEngine.Vector3 v = (UnityEngine.Vector3)o;
                lua.CreateTable(0, 3);
                lua.PushNumber(v.x);
                lua.SetField(-2, "x");
                lua.PushNumber(v.y);
                lua.SetField(-2, "y");
                lua.PushNumber(v.z);
                lua.SetField(-2, "z");
            }
            else if (o is LuaTable)
            {
                LuaState.Get(L).PushRef(lua, ((LuaTable)o).reference);
            }
            else
            {
                LuaState.Get(L).PushUserdata(lua, o);
            }
        }

        /// <summary>
        /// Pushes o as Push does.
        /// </summary>
        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        /// <summary>
        /// Pushes a copy of a struct as Push does.
        /// </summary>
        public static void PushValue(IntPtr L, ValueType o)
        {
            Push(L, o);
        }

        /// <summary>
        /// A table {x, y} as a Vector2.
        /// </summary>
        public static UnityEngine.Vector2 ToVector2(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            int table = VectorTable(L, lua, stackPos, "Vector2");
            return new UnityEngine.Vector2(Field(lua, table, "x"), Field(lua, table, "y"));
        }

        /// <summary>
        /// A table {x, y, z} as a Vector3.
        /// </summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua lua = LuaState.LuaOf(L);
            int table = VectorTable(L, lua, stackPos, "Vector3");
            return new UnityEngine.Vector3(Field(lua, table, "x"), Field(lua, table, "y"), Field(lua, table, "z"));
        }

        /// <summary>
        /// __tostring: the C# object's ToString.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                LuaDLL.lua_pushstring(L, ToObject(L, 1).ToString());
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        internal static LuaException BadArgument(IntPtr L, int stackPos, string expected)
        {
            Lua lua = LuaState.LuaOf(L);
            object o = LuaState.Get(L).ToUserdata(lua, stackPos);
            string got = o != null ? o.GetType().Name : lua.TypeName(lua.Type(stackPos));
            return new LuaException("bad argument #" + stackPos + " (" + expected + " expected, got " + got + ")");
        }

        private static int VectorTable(IntPtr L, Lua lua, int stackPos, string expected)
        {
            if (lua.Type(stackPos) != LuaType.Table)
            {
                throw BadArgument(L, stackPos, expected);
            }
            return lua.AbsIndex(stackPos);
        }

        private static float Field(Lua lua, int table, string key)
        {
            lua.PushString(key);
            lua.RawGet(table);
            float value = (float)lua.ToNumber(-1);
            lua.Pop(1);
            return value;
        }
    }
}
