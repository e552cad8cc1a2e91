// The delegate factory's makers: for each delegate type a wrap hands a Lua function to, how to
// make a delegate of that type that calls the Lua function.
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public static partial class DelegateFactory
{
    /// <summary>
    /// Makes a delegate that calls func with its own arguments, self first when self isn't null.
    /// </summary>
    public delegate Delegate DelegateValue(LuaFunction func, LuaTable self);

    /// <summary>
    /// Fills dict with a maker for every delegate type the wraps take from Lua.
    /// </summary>
    public static void Init()
    {
        dict = new Dictionary<Type, DelegateValue>();
        dict[typeof(Action)] = (func, self) => new Action(() => Call(func, self));
        dict[typeof(LoadAssetBundleItem.LoadedAssetBundleFunc)] = (func, self) => new LoadAssetBundleItem.LoadedAssetBundleFunc(assetBundle => Call(func, self, assetBundle));
        dict[typeof(TriggerListener.VoidDelegate)] = (func, self) => new TriggerListener.VoidDelegate((go, other) => Call(func, self, go, other));
        dict[typeof(EventTriggerListener.VoidDelegate)] = (func, self) => new EventTriggerListener.VoidDelegate((go, eventData) => Call(func, self, go, eventData));
        dict[typeof(AssetLoader.LoadedSpriteFunc)] = (func, self) => new AssetLoader.LoadedSpriteFunc(sprite => Call(func, self, sprite));
        dict[typeof(AssetLoader.LoadedAudioFunc)] = (func, self) => new AssetLoader.LoadedAudioFunc(audioClip => Call(func, self, audioClip));
        dict[typeof(AssetLoader.LoadedGameObjectFunc)] = (func, self) => new AssetLoader.LoadedGameObjectFunc(gameObject => Call(func, self, gameObject));
        dict[typeof(AssetLoader.LoadedAssetBundleFunc)] = (func, self) => new AssetLoader.LoadedAssetBundleFunc(assetBundle => Call(func, self, assetBundle));
        dict[typeof(AssetLoader.LoadedMaterialFunc)] = (func, self) => new AssetLoader.LoadedMaterialFunc(material => Call(func, self, material));
        dict[typeof(AssetLoader.LoadedShaderFunc)] = (func, self) => new AssetLoader.LoadedShaderFunc(shader => Call(func, self, shader));
        dict[typeof(AssetLoader.LoadedAllFunc)] = (func, self) => new AssetLoader.LoadedAllFunc(assets => Call(func, self, assets));
        dict[typeof(UIRectContent.OnInitializeItem)] = (func, self) => new UIRectContent.OnInitializeItem((go, dataIndex) => Call(func, self, go, dataIndex));
        dict[typeof(UIRectContent.OnDisposeItem)] = (func, self) => new UIRectContent.OnDisposeItem((go, dataIndex) => Call(func, self, go, dataIndex));
        dict[typeof(UIRectContent.OnBoolDelegate)] = (func, self) => new UIRectContent.OnBoolDelegate(state => Call(func, self, state));
        dict[typeof(UIRectContent.OnViodDelegate)] = (func, self) => new UIRectContent.OnViodDelegate(() => Call(func, self));
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    /// <summary>
    /// A delegate of type t that calls func, self first; a type Init didn't register is an error.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateValue create;
        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException("no delegate factory for " + t.FullName);
        }
        return create(func, self);
    }

    private static void Call(LuaFunction func, LuaTable self, params object[] args)
    {
        if (self == null)
        {
            func.Call(args);
            return;
        }
        object[] withSelf = new object[args.Length + 1];
        withSelf[0] = self;
        args.CopyTo(withSelf, 1);
        func.Call(withSelf);
    }
}
