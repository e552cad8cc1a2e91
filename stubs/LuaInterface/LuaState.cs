// Stands in for the Lua binding runtime's LuaState, on KeraLua's Lua 5.4: one Lua state, the
// modules and classes the wraps register in it, and the C# objects handed to its scripts.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A Lua state with the standard libraries. Each registered class is a table: its functions,
    /// then its getters and setters, then its base class are searched for a member, both for the
    /// class's statics and for its objects, whose metatable it is.
    /// </summary>
    public class LuaState
    {
        // Marks the userdata this state makes: this int, then the handle of the C# object.
        private const int Magic = 0x4C554143;

        // Lua side of the runtime. A C# function reports an error by returning ERR and the message,
        // and pass raises it as a Lua error, after the C# frame has returned.
        private const string Prelude = @"
local gc, tostr, log = ...
local ERR = {}
local gets, sets, bases = {}, {}, {}

local function pass(first, ...)
    if rawequal(first, ERR) then
        error((...), 2)
    end
    return first, ...
end

local function wrap(raw)
    return function(...)
        return pass(raw(...))
    end
end

local function index(cls, obj, k)
    repeat
        local v = rawget(cls, k)
        if v ~= nil then
            return v
        end
        local get = gets[cls][k]
        if get ~= nil then
            return pass(get(obj))
        end
        cls = bases[cls]
    until cls == nil
end

local function newindex(cls, obj, k, v)
    repeat
        local set = sets[cls][k]
        if set ~= nil then
            return pass(set(obj, v))
        end
        if gets[cls][k] ~= nil then
            error('property ' .. tostring(k) .. ' is read-only', 2)
        end
        cls = bases[cls]
    until cls == nil
    error('field or property ' .. tostring(k) .. ' does not exist', 2)
end

local function newclass()
    local cls, get, set = {}, {}, {}
    gets[cls], sets[cls] = get, set
    cls.__index = function(obj, k) return index(cls, obj, k) end
    cls.__newindex = function(obj, k, v) return newindex(cls, obj, k, v) end
    cls.__gc = gc
    setmetatable(cls, { __index = cls.__index, __newindex = cls.__newindex })
    return cls, get, set
end

local function setbase(cls, base)
    bases[cls] = base
end

print = function(...)
    local t = table.pack(...)
    for i = 1, t.n do
        t[i] = tostring(t[i])
    end
    log(table.concat(t, '\t'))
end

local root = { __gc = gc, __tostring = wrap(tostr) }
return wrap, newclass, setbase, ERR, root, setmetatable({}, { __mode = 'v' })
";

        private static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        private static readonly KeraLua.LuaFunction collect = Collect;
        private static readonly KeraLua.LuaFunction log = Log;
        private static readonly KeraLua.LuaFunction toString = ToLua.op_ToString;

        internal readonly Lua lua;

        // The C# objects handed to Lua by handle, and each one's handle.
        private readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        private readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        private int lastHandle;

        // Each registered type's class table (a registry reference), and the base type it named.
        private readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        private readonly Dictionary<Type, Type> baseTypes = new Dictionary<Type, Type>();

        // Keeps alive the delegates behind the C functions Lua holds.
        private readonly List<KeraLua.LuaFunction> functions = new List<KeraLua.LuaFunction>();

        private readonly Stack<int> modules = new Stack<int>();

        // Stack index of the class table being registered; its getters and setters tables follow.
        private int classIndex;

        private readonly int wrapRef;
        private readonly int newClassRef;
        private readonly int setBaseRef;
        private readonly int errRef;
        private readonly int rootRef;
        private readonly int cacheRef;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;

            lua.LoadString(Prelude, "LuaInterface");
            lua.PushCFunction(collect);
            lua.PushCFunction(toString);
            lua.PushCFunction(log);
            lua.Call(3, 6);
            cacheRef = lua.Ref(LuaRegistry.Index);
            rootRef = lua.Ref(LuaRegistry.Index);
            errRef = lua.Ref(LuaRegistry.Index);
            setBaseRef = lua.Ref(LuaRegistry.Index);
            newClassRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
        }

        /// <summary>
        /// Opens the table name in the open module (or the globals), made if missing; the classes
        /// registered until EndModule go in it.
        /// </summary>
        public void BeginModule(string name)
        {
            PushContainer();
            if (lua.GetField(-1, name) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushCopy(-1);
                lua.SetField(-3, name);
            }
            modules.Push(lua.Ref(LuaRegistry.Index));
            lua.Pop(1);
        }

        public void EndModule()
        {
            lua.Unref(LuaRegistry.Index, modules.Pop());
        }

        /// <summary>
        /// Makes type's class table, named name or the type's own name, in the open module or the
        /// globals. Members it lacks are looked up in the nearest registered type from baseType up.
        /// </summary>
        public void BeginClass(Type type, Type baseType, string name = null)
        {
            lua.RawGetInteger(LuaRegistry.Index, newClassRef);
            lua.Call(0, 3);
            classIndex = lua.GetTop() - 2;
            PushContainer();
            lua.PushCopy(classIndex);
            lua.SetField(-2, name ?? type.Name);
            lua.Pop(1);
            lua.PushCopy(classIndex);
            classes[type] = lua.Ref(LuaRegistry.Index);
            baseTypes[type] = baseType;
        }

        /// <summary>
        /// A function of the class (a method, a static, New, a metamethod such as __eq).
        /// </summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            PushCFunction(func);
            lua.Call(1, 1);
            lua.RawSet(classIndex);
        }

        /// <summary>
        /// A field read through get and written through set; read-only when set is null.
        /// </summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            lua.PushString(name);
            PushCFunction(get);
            lua.RawSet(classIndex + 1);
            if (set != null)
            {
                lua.PushString(name);
                PushCFunction(set);
                lua.RawSet(classIndex + 2);
            }
        }

        /// <summary>
        /// Closes the class, and links every class registered so far to its nearest registered base.
        /// </summary>
        public void EndClass()
        {
            lua.Pop(3);
            foreach (KeyValuePair<Type, Type> pair in baseTypes)
            {
                lua.RawGetInteger(LuaRegistry.Index, setBaseRef);
                lua.RawGetInteger(LuaRegistry.Index, classes[pair.Key]);
                int baseRef = ClassOf(pair.Value);
                if (baseRef == 0)
                {
                    lua.PushNil();
                }
                else
                {
                    lua.RawGetInteger(LuaRegistry.Index, baseRef);
                }
                lua.Call(2, 0);
            }
        }

        /// <summary>
        /// Runs a Lua file; a Lua error in it throws a LuaException.
        /// </summary>
        public void DoFile(string fileName)
        {
            Run(lua.LoadFile(fileName));
        }

        /// <summary>
        /// Runs a chunk of Lua; a Lua error in it throws a LuaException.
        /// </summary>
        public void DoString(string chunk, string chunkName = "chunk")
        {
            Run(lua.LoadString(chunk, chunkName));
        }

        /// <summary>
        /// The global function name, or null when there is none.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            if (lua.GetGlobal(name) != LuaType.Function)
            {
                lua.Pop(1);
                return null;
            }
            return new LuaFunction(this, lua.Ref(LuaRegistry.Index));
        }

        private void Run(LuaStatus loaded)
        {
            if (loaded != LuaStatus.OK || lua.PCall(0, 0, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }

        private void PushContainer()
        {
            if (modules.Count == 0)
            {
                lua.PushGlobalTable();
            }
            else
            {
                lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
            }
        }

        private void PushCFunction(LuaCSFunction func)
        {
            KeraLua.LuaFunction function = new KeraLua.LuaFunction(func);
            functions.Add(function);
            lua.PushCFunction(function);
        }

        // The class table of type or of its nearest registered base type, 0 when none is.
        private int ClassOf(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                int reference;
                if (classes.TryGetValue(type, out reference))
                {
                    return reference;
                }
            }
            return 0;
        }

        /// <summary>
        /// The state L belongs to (L may be one of its coroutines).
        /// </summary>
        internal static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (!states.TryGetValue(L, out state))
            {
                state = states[Lua.FromIntPtr(L).MainThread.Handle];
            }
            return state;
        }

        /// <summary>
        /// The KeraLua view of L.
        /// </summary>
        internal static Lua LuaOf(IntPtr L)
        {
            LuaState state;
            if (states.TryGetValue(L, out state))
            {
                return state.lua;
            }
            Lua thread = Lua.FromIntPtr(L);
            thread.Encoding = Encoding.UTF8;
            return thread;
        }

        /// <summary>
        /// Leaves ERR and the message on the stack for the Lua wrapper of the C# function to raise.
        /// </summary>
        internal int Report(Lua L, string message)
        {
            L.RawGetInteger(LuaRegistry.Index, errRef);
            L.PushString(message);
            return 2;
        }

        internal void PushRef(Lua L, int reference)
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>
        /// Pushes o as a userdata with the class table of its nearest registered type (or a plain
        /// one), the same userdata while Lua still holds it.
        /// </summary>
        internal void PushUserdata(Lua L, object o)
        {
            int handle;
            if (handles.TryGetValue(o, out handle))
            {
                L.RawGetInteger(LuaRegistry.Index, cacheRef);
                if (L.RawGetInteger(-1, handle) == LuaType.UserData)
                {
                    L.Remove(-2);
                    return;
                }
                L.Pop(2);
            }
            handle = ++lastHandle;
            objects[handle] = o;
            handles[o] = handle;
            IntPtr block = L.NewUserData(8);
            Marshal.WriteInt32(block, Magic);
            Marshal.WriteInt32(block, 4, handle);
            int meta = ClassOf(o.GetType());
            L.RawGetInteger(LuaRegistry.Index, meta == 0 ? rootRef : meta);
            L.SetMetaTable(-2);
            L.RawGetInteger(LuaRegistry.Index, cacheRef);
            L.PushCopy(-2);
            L.RawSetInteger(-2, handle);
            L.Pop(1);
        }

        /// <summary>
        /// The C# object behind a userdata this state made, else null.
        /// </summary>
        internal object ToUserdata(Lua L, int index)
        {
            int handle = HandleOf(L, index);
            return handle == -1 ? null : objects[handle];
        }

        // The handle in a userdata this state made, else -1.
        private static int HandleOf(Lua L, int index)
        {
            if (L.Type(index) != LuaType.UserData || L.RawLen(index) != 8)
            {
                return -1;
            }
            IntPtr block = L.ToUserData(index);
            return Marshal.ReadInt32(block) == Magic ? Marshal.ReadInt32(block, 4) : -1;
        }

        // __gc of the userdata: the C# object is let go.
        private static int Collect(IntPtr L)
        {
            try
            {
                LuaState state = Get(L);
                int handle = HandleOf(LuaOf(L), 1);
                object o;
                if (handle != -1 && state.objects.Remove(handle, out o))
                {
                    int current;
                    if (state.handles.TryGetValue(o, out current) && current == handle)
                    {
                        state.handles.Remove(o);
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        // Lua's print goes to the engine's log.
        private static int Log(IntPtr L)
        {
            try
            {
                UnityEngine.Debug.Log(LuaOf(L).ToString(1, false));
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
