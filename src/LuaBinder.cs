// Registers the game's Lua bindings (the *Wrap.cs files) in a Lua state.
using LuaInterface;

public static class LuaBinder
{
    /// <summary>
    /// Registers every wrap: UnityEngine_* in the module UnityEngine, LuaFramework_* in
    /// LuaFramework, the rest as globals.
    /// </summary>
    public static void Bind(LuaState L)
    {
        AssetLoaderWrap.Register(L);
        BaseWrap.Register(L);
        ChannelDataWrap.Register(L);
        ChannelWrap.Register(L);
        DORSALIO_ClipboardWrap.Register(L);
        DORSALIO_DataCleanWrap.Register(L);
        ManagerWrap.Register(L);
        PreloadConfirmWrap.Register(L);
        Singleton_LoadingWrap.Register(L);
        Singleton_PreloadConfirmWrap.Register(L);
        TriggerListenerWrap.Register(L);
        UIRectContentWrap.Register(L);
        UnitySingleton_DownloadHelperWrap.Register(L);
        L.BeginModule("UnityEngine");
        UnityEngine_JointWrap.Register(L);
        UnityEngine_CharacterJointWrap.Register(L);
        L.EndModule();
        L.BeginModule("LuaFramework");
        LuaFramework_ResourceManagerWrap.Register(L);
        L.EndModule();
    }
}
