// Stands in for the Lua binding runtime's TypeChecker, on KeraLua's Lua 5.4: how a wrap with
// overloads tells them apart.
using System;

namespace LuaInterface
{
    public static class TypeChecker
    {
        /// <summary>
        /// Whether the values from begin on are, one by one, of types: strictly, so a string slot
        /// takes only a string and any other slot only a userdata of that type.
        /// </summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                int stackPos = begin + i;
                bool match = types[i] == typeof(string)
                    ? LuaDLL.lua_type(L, stackPos) == LuaTypes.LUA_TSTRING
                    : LuaDLL.lua_type(L, stackPos) == LuaTypes.LUA_TUSERDATA && types[i].IsInstanceOfType(ToLua.ToObject(L, stackPos));
                if (!match)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
