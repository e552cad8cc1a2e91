// Stands in for the Lua binding runtime's LuaFunction and LuaTable, on KeraLua's Lua 5.4: a Lua
// function or table kept for C#, by a reference in the state's registry.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A Lua function C# can call, e.g. from a delegate DelegateFactory made.
    /// </summary>
    public class LuaFunction
    {
        private readonly LuaState state;
        private readonly int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        /// <summary>
        /// Calls the function with args (pushed as ToLua.Push does); a Lua error in it throws a
        /// LuaException with its message.
        /// </summary>
        public void Call(params object[] args)
        {
            Lua lua = state.lua;
            lua.CheckStack(args.Length + 8);
            state.PushRef(lua, reference);
            foreach (object arg in args)
            {
                ToLua.Push(lua.Handle, arg);
            }
            if (lua.PCall(args.Length, 0, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }
    }

    /// <summary>
    /// A Lua table held by C#, e.g. the self a delegate passes first.
    /// </summary>
    public class LuaTable
    {
        internal readonly int reference;

        internal LuaTable(int reference)
        {
            this.reference = reference;
        }
    }
}
