/*
 * Registers Base with a Lua state as a subclass of MonoBehaviour, giving Lua scripts an equality
 * metamethod and a string conversion.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BaseWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Base), typeof(MonoBehaviour));
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Uses Unity's overloaded == on UnityEngine.Object, so a destroyed object compares
            // equal to nil; one boolean result is returned.
            LuaDLL.lua_pushboolean(L, left == right);
            return 1;
        }
        catch (Exception e)
        {
            // Any failure, including a cast of a non-Unity object, is reported to Lua as an error.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
