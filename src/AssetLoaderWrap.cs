/*
 * Registers AssetLoader with a ToLua state so Lua scripts can construct it, call its seven load
 * methods, read and write three of its fields, and turn Lua functions into its seven callback
 * delegate types. Each registered entry is a static callback that reads its arguments from the Lua
 * stack by position, converts and type-checks them, calls the matching AssetLoader member, and
 * returns how many values it pushed back. For methods and field accessors, stack index 1 holds the
 * loader instance. Every callback catches exceptions and reports them as Lua errors, so no C#
 * exception crosses back into native Lua.
 */
using System;
using LuaInterface;

public class AssetLoaderWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must come between BeginClass and EndClass so that it
		// is attached to the AssetLoader class table.
		L.BeginClass(typeof(AssetLoader), typeof(System.Object));
		L.RegFunction("LoadSprite", LoadSprite);
		L.RegFunction("LoadAudio", LoadAudio);
		L.RegFunction("LoadGameObject", LoadGameObject);
		L.RegFunction("LoadAssetBundle", LoadAssetBundle);
		L.RegFunction("LoadMaterial", LoadMaterial);
		L.RegFunction("LoadShader", LoadShader);
		L.RegFunction("LoadAll", LoadAll);
		// Lua constructs instances with AssetLoader.New(...), and __tostring uses ToLua's shared
		// string conversion for printing.
		L.RegFunction("New", _CreateAssetLoader);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so Lua reads and assigns these as plain fields, for
		// example loader.assetName = "x".
		L.RegVar("assetBundleName", get_assetBundleName, set_assetBundleName);
		L.RegVar("assetName", get_assetName, set_assetName);
		L.RegVar("resourceManager", get_resourceManager, set_resourceManager);
		// These entries reuse the delegate type names: calling AssetLoader.LoadedSpriteFunc(f)
		// from Lua returns a C# delegate that wraps f.
		L.RegFunction("LoadedSpriteFunc", AssetLoader_LoadedSpriteFunc);
		L.RegFunction("LoadedAudioFunc", AssetLoader_LoadedAudioFunc);
		L.RegFunction("LoadedGameObjectFunc", AssetLoader_LoadedGameObjectFunc);
		L.RegFunction("LoadedAssetBundleFunc", AssetLoader_LoadedAssetBundleFunc);
		L.RegFunction("LoadedMaterialFunc", AssetLoader_LoadedMaterialFunc);
		L.RegFunction("LoadedShaderFunc", AssetLoader_LoadedShaderFunc);
		L.RegFunction("LoadedAllFunc", AssetLoader_LoadedAllFunc);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled platforms require for Lua callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetLoader(IntPtr L)
	{
		try
		{
			// Only two arguments are accepted. AssetLoader.New("a", "b") gives a count of 2 and
			// builds an instance, while New("a") or New() falls through to the Lua error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				AssetLoader obj = new AssetLoader(arg0, arg1);
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack as the
				// call's result.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssetLoader.New");
			}
		}
		catch (Exception e)
		{
			// The C# exception is converted into a Lua error raised in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A colon call such as loader:LoadSprite(cb, flag) puts the loader at index 1, the callback at
	/// 2 and the flag at 3, which is why exactly three arguments are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedSpriteFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// A Lua function passed as argument 2 is wrapped into a new delegate through
			// DelegateFactory. Any other value must already be a LoadedSpriteFunc object, or
			// CheckObject raises an error.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedSpriteFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedSpriteFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedSpriteFunc), func) as AssetLoader.LoadedSpriteFunc;
			}

			// Argument 3 must be a Lua boolean and is passed to LoadSprite as its second
			// parameter.
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadSprite(arg0, arg1);
			// The wrapper pushes nothing, so the Lua call has no return value. Any loaded result
			// reaches Lua through the callback delegate.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedAudioFunc
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedAudioFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedAudioFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedAudioFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAudioFunc), func) as AssetLoader.LoadedAudioFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadAudio(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedGameObjectFunc
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedGameObjectFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedGameObjectFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedGameObjectFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedGameObjectFunc), func) as AssetLoader.LoadedGameObjectFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadGameObject(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedAssetBundleFunc
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedAssetBundleFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedAssetBundleFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedAssetBundleFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAssetBundleFunc), func) as AssetLoader.LoadedAssetBundleFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadAssetBundle(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedMaterialFunc
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedMaterialFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedMaterialFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedMaterialFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedMaterialFunc), func) as AssetLoader.LoadedMaterialFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadMaterial(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedShaderFunc
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedShaderFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedShaderFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedShaderFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedShaderFunc), func) as AssetLoader.LoadedShaderFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadShader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This follows the same three-argument pattern as LoadSprite, using a LoadedAllFunc callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetLoader obj = (AssetLoader)ToLua.CheckObject(L, 1, typeof(AssetLoader));
			AssetLoader.LoadedAllFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (AssetLoader.LoadedAllFunc)ToLua.CheckObject(L, 2, typeof(AssetLoader.LoadedAllFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAllFunc), func) as AssetLoader.LoadedAllFunc;
			}

			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.LoadAll(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetBundleName(IntPtr L)
	{
		// o is declared outside the try block so that the catch can tell a nil receiver apart from
		// other failures. If index 1 yields null, reading the field throws, and the error is
		// reported as indexing a nil value rather than with the raw exception message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			System.String ret = obj.assetBundleName;
			// Lua receives the field's current string value as the single result.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetBundleName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This works like get_assetBundleName, reading the assetName field instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			System.String ret = obj.assetName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This works like the other getters, but ToLua.Push is used because the value is a
	/// ResourceManager object rather than a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resourceManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			LuaFramework.ResourceManager ret = obj.resourceManager;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resourceManager on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters receive the instance at index 1 and the new value at index 2, as Lua passes them for
	/// loader.field = value. They return 0 because an assignment produces no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetBundleName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			// CheckString raises a Lua error if the assigned value is not a string, and the field
			// is then left unchanged.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.assetBundleName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetBundleName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.assetName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This works like the other setters, but the value must pass ToLua's Unity object check for
	/// ResourceManager before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resourceManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoader obj = (AssetLoader)o;
			LuaFramework.ResourceManager arg0 = (LuaFramework.ResourceManager)ToLua.CheckUnityObject(L, 2, typeof(LuaFramework.ResourceManager));
			obj.resourceManager = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resourceManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedSpriteFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function is checked before the count is examined, so a call with no arguments
			// fails here with a type error.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedSpriteFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedSpriteFunc), func, self);
				ToLua.Push(L, arg0);
			}

			// Exactly one value, the new delegate, is returned to Lua on both paths.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedAudioFunc delegate from one function, or from a function and a self
	/// table, in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedAudioFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAudioFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAudioFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedGameObjectFunc delegate from one function, or from a function and a self
	/// table, in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedGameObjectFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedGameObjectFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedGameObjectFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedAssetBundleFunc delegate from one function, or from a function and a
	/// self table, in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedAssetBundleFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAssetBundleFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAssetBundleFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedMaterialFunc delegate from one function, or from a function and a self
	/// table, in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedMaterialFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedMaterialFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedMaterialFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedShaderFunc delegate from one function, or from a function and a self
	/// table, in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedShaderFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedShaderFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedShaderFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This builds a LoadedAllFunc delegate from one function, or from a function and a self table,
	/// in the same way as above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoader_LoadedAllFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAllFunc), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AssetLoader.LoadedAllFunc), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
