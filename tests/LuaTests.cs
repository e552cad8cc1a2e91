// Tests of the Lua side: the start running lua/Main.lua, and each wrap as a Lua script uses
// it, through a Lua state bound as LuaManager binds it.
using System;
using System.IO;
using System.Linq;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tests run Lua scripts against C# objects, then check from C# that the script's assignments
/// and calls reached those objects.
/// </summary>
public class LuaTests
{
    /// <summary>
    /// Binds a state as LuaManager does, runs script in it, then the script's function test with
    /// args. Scripts check with assert and with fails(msg, f, ...): f(...) raises an error holding msg.
    /// </summary>
    static LuaState Run(string script, params object[] args)
    {
        // Each call gets a fresh state, so globals set by one test's script are not seen by
        // another.
        LuaState L = new LuaState();
        LuaBinder.Bind(L);
        DelegateFactory.Init();
        // fails searches with plain find (fourth argument true), so messages containing
        // parentheses, '#' or '.' match literally instead of as Lua patterns.
        L.DoString(@"function fails(msg, f, ...)
            local ok, err = pcall(f, ...)
            assert(not ok, 'no error: ' .. msg)
            assert(string.find(err, msg, 1, true), err)
        end");
        L.DoString(script);
        // The arguments reach test in order. The state is returned so a test can call functions
        // such as check after running frames.
        L.GetFunction("test").Call(args);
        return L;
    }

    [Fact]
    public void StartRunsMainLuaWhoseMainSeesTheBindings()
    {
        GameContent.Prepare();
        Directory.CreateDirectory(Path.Combine(Application.dataPath, "lua"));
        // Replaces the example's Main.lua with one whose Main copies a string built from the
        // channel id.
        File.WriteAllText(Path.Combine(Application.dataPath, "lua", "Main.lua"),
            "function Main() DORSALIO_Clipboard.CopyToClipboard('Main ' .. Channel.instance:GetChannelID()) end");
        // The channel id reply is set before start, so Main's string becomes "Main 7".
        AndroidJavaObject.answers["GetChannelID"] = 7;

        // Two frames are enough for Main.lua's Main to have run, as the final assertion requires.
        GameContent.Start(2);

        Assert.NotNull(AppFacade.Instance.GetManager<LuaManager>("LuaManager"));
        // The copy buffer holding "Main 7" shows Main ran with both the clipboard and channel
        // bindings in place.
        Assert.Equal("Main 7", GUIUtility.systemCopyBuffer);
    }

    [Fact]
    public void DelegateFactoryRefusesATypeItDoesNotKnow()
    {
        DelegateFactory.Init();
        // Action<int> is not among the factory's types, and the error names the type by its
        // runtime name, System.Action`1.
        LuaException e = Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Action<int>), null));
        Assert.Contains("System.Action`1", e.Message);
    }

    [Fact]
    public void TriggerListenerFromLua()
    {
        EngineLoop.Reset();
        GameObject door = new GameObject("Door");
        Collider player = new GameObject("Player").AddComponent<Collider>();

        // Get must return the same component each time. A plain Lua function is accepted as
        // onEnter. VoidDelegate(f, self) binds a table as f's first argument, so f receives (s, g,
        // c). Because stay and exit share that delegate, n becomes 2, and exit clears isTriggerOn.
        // Argument numbers in the errors count self as #1, and a dot call loses self, so it
        // reports one argument given.
        Run(@"function test(go, other)
            local tl = TriggerListener.Get(go)
            assert(tl == TriggerListener.Get(go) and tostring(tl):find('TriggerListener'))
            local entered
            tl.onEnter = function(g, c) entered = g == go and c == other end
            tl:OnTriggerEnter(other)
            assert(entered and tl.isTriggerOn)
            local self = { n = 0 }
            tl.onExit = TriggerListener.VoidDelegate(function(s, g, c) s.n = s.n + 1 end, self)
            tl.onStay = tl.onExit
            tl:OnTriggerStay(other)
            tl:OnTriggerExit(other)
            assert(self.n == 2 and tl.isTriggerOn == false)
            fails('wrong number of arguments: 2 expected, 1 given', function() tl.OnTriggerEnter(other) end)
            fails('bad argument #2 (Collider expected, got nil)', tl.OnTriggerEnter, tl, nil)
            fails('bad argument #1 (GameObject expected, got TriggerListener)', TriggerListener.Get, tl)
            fails('bad argument #2 (boolean expected, got number)', function() tl.isTriggerOn = 1 end)
            fails('bad argument #2 (VoidDelegate expected, got table)', function() tl.onEnter = {} end)
            fails('bad argument #2 (table expected, got number)', TriggerListener.VoidDelegate, print, 1)
            fails('attempt to index onEnter on a nil value', function() return TriggerListener.onEnter end)
            tl.onEnter = function() error('thrown in Lua') end
            fails('thrown in Lua', tl.OnTriggerEnter, tl, other)
        end", door, player);

        // The last onEnter still raises. Called from C#, the Lua error surfaces as a LuaException
        // carrying the Lua message.
        TriggerListener listener = door.GetComponent<TriggerListener>();
        Assert.Contains("thrown in Lua", Assert.Throws<LuaException>(() => listener.OnTriggerEnter(player)).Message);
    }

    [Fact]
    public void ChannelAndChannelDataFromLua()
    {
        EngineLoop.Reset();

        // A number assigned to the string token reads back as '12'. The change made through d
        // shows through c.channelData, so both refer to one object. A fresh ChannelData has a nil
        // token. OnLogin receives 2.9, and OnPay receives mixed numbers and numeric strings, which
        // the C# side checks afterwards.
        Run(@"function test()
            local c = Channel.instance
            assert(c == Channel.instance and tostring(c) == 'Channel')
            c:Initialize()
            local d = c.channelData
            d.token = 12
            assert(c.channelData.token == '12')
            c.channelData = ChannelData.New()
            assert(c.channelData.token == nil)
            c:OnLogin(2.9)
            c:OnPay('o1', 'p1', 1.5, 'gem', 'desc', '', '3', 1)
            assert(c:IsChannel() == false and math.type(c:GetChannelID()) == 'integer')
            fails('invalid arguments to ctor method: Channel.New', Channel.New, 1)
            fails('invalid arguments to ctor method: ChannelData.New', ChannelData.New, {})
            fails('property instance is read-only', function() Channel.instance = c end)
            fails('bad argument #2 (ChannelData expected, got nil)', function() c.channelData = nil end)
            fails('bad argument #2 (string expected, got boolean)', function() d.APP_ID = true end)
            fails('bad argument #2 (number expected, got string)', c.OnLogin, c, 'two')
            fails('bad argument #1 (Channel expected, got ChannelData)', c.Initialize, d)
            fails('wrong number of arguments: 8 expected, 2 given', c.OnRoleInfo, c, 'r')
            fails('attempt to index token on a nil value', function() return ChannelData.token end)
        end");

        // Single requires exactly one recorded Java call of each method.
        object[] login = AndroidJavaObject.calls.Single(c => c.method == "OnLogin").args;
        object[] pay = AndroidJavaObject.calls.Single(c => c.method == "OnPay").args;
        // The 2.9 passed from Lua arrives as 2, with the fraction dropped.
        Assert.Equal(new object[] { 2 }, login);
        Assert.Equal(1.5, pay[2]);
        // The third OnPay argument stays the double 1.5, while the seventh, the string '3' in Lua,
        // arrives as the integer 3.
        Assert.Equal(3, pay[6]);
    }

    [Fact]
    public void ClipboardDataCleanAndDownloadHelperFromLua()
    {
        GameContent.Prepare();
        // This file sits under the persistent data folder, and cleanFiles is expected to delete
        // it.
        string downloaded = Path.Combine(Application.persistentDataPath, "windows", "a.unity3d");
        Directory.CreateDirectory(Path.GetDirectoryName(downloaded));
        File.WriteAllText(downloaded, "Sprite a\n");

        // CopyToClipboard is given the number 42 and must accept it as a string. Instance must
        // return the same helper each time, and Awake needs self, so the dot call reports zero
        // arguments.
        Run(@"function test()
            DORSALIO_Clipboard.CopyToClipboard(42)
            DORSALIO_DataClean.cleanFiles()
            assert(tostring(DORSALIO_Clipboard.New()) == 'DORSALIO_Clipboard' and DORSALIO_DataClean.New() ~= nil)
            fails('invalid arguments to ctor method: DORSALIO_Clipboard.New', DORSALIO_Clipboard.New, 1)
            fails('invalid arguments to ctor method: DORSALIO_DataClean.New', DORSALIO_DataClean.New, 1)
            fails('bad argument #1 (string expected, got nil)', DORSALIO_Clipboard.CopyToClipboard, nil)
            fails('wrong number of arguments: 0 expected, 1 given', DORSALIO_DataClean.cleanFiles, true)
            local h = UnitySingleton_DownloadHelper.Instance
            assert(h == UnitySingleton_DownloadHelper.Instance and tostring(h):find('DownloadHelper'))
            h:Awake()
            fails('wrong number of arguments: 1 expected, 0 given', h.Awake)
            fails('property Instance is read-only', function() UnitySingleton_DownloadHelper.Instance = h end)
        end");

        // The number reached the copy buffer as the text "42".
        Assert.Equal("42", GUIUtility.systemCopyBuffer);
        Assert.False(File.Exists(downloaded));
        // Using the helper from Lua leaves a DownloadHelper in the scene.
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<DownloadHelper>());
    }

    [Fact]
    public void ResourceManagerAndItsBasesFromLua()
    {
        GameContent.Prepare();
        GameContent.WriteBundle("ui/icons.unity3d", "Sprite icon\n");
        ResourceManager rm = GameContent.Start();
        // This Base is destroyed before the script runs and must arrive in Lua as nil.
        Base destroyed = new GameObject("Gone").AddComponent<Base>();
        UnityEngine.Object.DestroyImmediate(destroyed);

        // The LuaManager is expected to carry the Manager metatable. GetFilePath with one argument
        // must equal the two-argument form with 'PLATFROM_'. The stay-asset callback and the
        // loaded item are stored in globals, which check reads after frames have run.
        LuaState L = Run(@"function test(rm, lm, base, destroyed)
            assert(getmetatable(rm) == LuaFramework.ResourceManager and getmetatable(lm) == Manager)
            assert(getmetatable(base) == Base and destroyed == nil)
            assert(rm == rm and lm ~= rm and tostring(lm):find('LuaManager'))
            assert(rm.preloaded and LuaFramework.ResourceManager.ExtName == '.unity3d')
            assert(rm:GetFilePath('ui/icons.unity3d') == rm:GetFilePath('PLATFROM_', 'ui/icons.unity3d'))
            rm:InitializeAsset(print)
            rm:InitializeStayAsset(function() initialized = true end)
            rm:LoadAssetBundle('ui/icons.unity3d', function(item) loaded = item end, false)
            rm.necessaryAssets = rm.stayAssets
            fails('invalid arguments to method: LuaFramework.ResourceManager.GetFilePath', rm.GetFilePath, rm, 7)
            fails('invalid arguments to method: LuaFramework.ResourceManager.GetFilePath', rm.GetFilePath, rm)
            fails('property preloaded is read-only', function() rm.preloaded = false end)
            fails('bad argument #4 (boolean expected, got nil)', rm.LoadAssetBundle, rm, 'x', print, nil)
            fails('bad argument #2 (Action expected, got number)', rm.InitializeAsset, rm, 1)
        end
        function check()
            assert(initialized and tostring(loaded) == 'LoadAssetBundleItem')
        end", rm, AppFacade.Instance.GetManager<LuaManager>("LuaManager"), new GameObject("B").AddComponent<Base>(), destroyed);
        // Assigning necessaryAssets from Lua stores the very same object as stayAssets.
        Assert.Same(rm.stayAssets, rm.necessaryAssets);
        // Loading and the stay-asset callback complete only across frames, so check runs after
        // them.
        EngineLoop.RunFrames(5);

        L.DoString("check()");
        // LoadAssetBundle with false leaves one reference on the bundle.
        Assert.Equal(1, rm.m_LoadedAssetBundles["ui/icons.unity3d"].m_ReferencedCount);
    }

    [Fact]
    public void PreloadConfirmAndTheSingletonsFromLua()
    {
        GameContent.Prepare();
        GameContent.Start();

        // PreloadConfirm.Instance is reached through two names and must be one object, while New
        // must build a different one. Confirm must pass its own button and event to the Lua
        // callback given to ShowConfirm. ShowStayTips sets the text that the C# side checks.
        Run(@"function test(button, click)
            local pc = Singleton_PreloadConfirm.Instance
            assert(pc == PreloadConfirm.Instance and PreloadConfirm.New() ~= pc)
            assert(tostring(Singleton_Loading.Instance) == 'Loading')
            local said
            pc:ShowConfirm('更新?', function(go, e) said = go == button and e == click end, print)
            pc:Confirm(button, click)
            assert(said == true)
            pc:ShowStayTips('等待')
            fails('invalid arguments to ctor method: PreloadConfirm.New', PreloadConfirm.New, 1)
            fails('bad argument #2 (GameObject expected, got nil)', pc.Cancel, pc, nil, click)
            fails('bad argument #3 (PointerEventData expected, got GameObject)', pc.Confirm, pc, button, button)
            fails('bad argument #3 (VoidDelegate expected, got string)', pc.ShowTips, pc, 'x', 'y')
            fails('property Instance is read-only', function() Singleton_Loading.Instance = pc end)
        end", new GameObject("Button"), new PointerEventData());

        // The dialog is a child named PreloadConfirm under the UI root. After ShowStayTips it must
        // be active, with its Text child holding the tips string.
        Transform dialog = UIRoot.Instance.GetRoot().transform.Find("PreloadConfirm");
        Assert.True(dialog.gameObject.activeSelf);
        Assert.Equal("等待", dialog.Find("Text").GetComponent<Text>().text);
    }

    [Fact]
    public void JointAndCharacterJointFromLua()
    {
        EngineLoop.Reset();
        GameObject arm = new GameObject("Arm");
        CharacterJoint joint = arm.AddComponent<CharacterJoint>();
        // Set from C#; the script copies this limit to highTwistLimit.
        joint.lowTwistLimit = new SoftJointLimit { limit = -20 };
        Rigidbody body = arm.AddComponent<Rigidbody>();

        // Lua tables with x, y and z fields convert to Vector3, and the string '2.5' converts to a
        // float. SoftJointLimit and SoftJointLimitSpring are distinct types, so assigning one to
        // the other fails.
        Run(@"function test(cj, body)
            local j = UnityEngine.Joint.New()
            j.axis = { x = 1, y = 2, z = 3 }
            local a = j.axis
            assert(a.x == 1 and a.y == 2 and a.z == 3)
            j.breakForce = '2.5'
            assert(j.breakForce == 2.5 and j.currentForce.x == 0 and UnityEngine.CharacterJoint.New() ~= nil)
            cj.highTwistLimit = cj.lowTwistLimit
            cj.connectedBody = body
            cj.swingAxis = { x = 0, y = 1, z = 0 }
            cj.anchor = { x = 5, y = 0, z = 0 }
            assert(cj == cj and tostring(cj):find('CharacterJoint'))
            fails('invalid arguments to ctor method: UnityEngine.Joint.New', UnityEngine.Joint.New, 1)
            fails('invalid arguments to ctor method: UnityEngine.CharacterJoint.New', UnityEngine.CharacterJoint.New, 1)
            fails('property currentForce is read-only', function() j.currentForce = a end)
            fails('bad argument #2 (SoftJointLimit expected, got SoftJointLimitSpring)', function() cj.swing1Limit = cj.twistLimitSpring end)
            fails('bad argument #2 (Rigidbody expected, got CharacterJoint)', function() cj.connectedBody = cj end)
            fails('bad argument #2 (Vector3 expected, got nil)', function() cj.swingAxis = nil end)
            fails('bad argument #2 (number expected, got table)', function() j.breakTorque = {} end)
        end", joint, body);

        // Because the limit is a struct, the copy carries the value -20 rather than a link to
        // lowTwistLimit.
        Assert.Equal(-20f, joint.highTwistLimit.limit);
        Assert.Same(body, joint.connectedBody);
        // Each Lua table assignment must reach the joint as the same Vector3.
        Assert.Equal(new Vector3(0, 1, 0), joint.swingAxis);
        Assert.Equal(5f, joint.anchor.x);
    }

    [Fact]
    public void AssetLoaderFromLua()
    {
        GameContent.Prepare();
        GameContent.WriteBundle("ui/icons.unity3d", "Sprite icon\nGameObject Button\n");
        ResourceManager rm = GameContent.Start();
        // The assets are initialized and frames run before any loader is made.
        rm.InitializeAsset(null);
        EngineLoop.RunFrames(3);

        // LoadedSpriteFunc(f, holder) binds holder as f's self, so the sprite is stored on holder.
        // check later compares the loaded object with the one passed in.
        LuaState L = Run(@"function test()
            local loader = AssetLoader.New('ui/icons.unity3d', 'Button')
            assert(loader.assetName == 'Button' and loader.resourceManager ~= nil)
            loader:LoadGameObject(function(go) got = go end, false)
            holder = {}
            AssetLoader.New('ui/icons.unity3d', 'icon'):LoadSprite(AssetLoader.LoadedSpriteFunc(function(self, s) self.sprite = s end, holder), false)
            fails('invalid arguments to ctor method: AssetLoader.New', AssetLoader.New, 'ui/icons.unity3d')
            fails('bad argument #3 (boolean expected, got nil)', loader.LoadAll, loader, print, nil)
            fails('bad argument #2 (LoadedShaderFunc expected, got number)', loader.LoadShader, loader, 1, false)
            fails('bad argument #1 (function expected, got no value)', AssetLoader.LoadedAllFunc)
            fails('bad argument #2 (ResourceManager expected, got nil)', function() loader.resourceManager = nil end)
        end
        function check(go)
            assert(got == go and tostring(holder.sprite):find('icon'))
        end");
        // Both loads complete only across these frames.
        EngineLoop.RunFrames(5);

        // The Button is taken straight from the loaded bundle, so check asserts the callback gave
        // that same object.
        GameObject button = rm.m_LoadedAssetBundles["ui/icons.unity3d"].m_AssetBundle.assetBundle.LoadAsset<GameObject>("Button");
        L.GetFunction("check").Call(button);
    }

    [Fact]
    public void UIRectContentFromLua()
    {
        EngineLoop.Reset();
        GameObject go = new GameObject("List");
        // The component is wired to a scroll area, content and item prefab in C# before Lua
        // configures it.
        UIRectContent list = go.AddComponent<UIRectContent>();
        list.scrollRect = go.AddComponent<ScrollRect>();
        list.content = new GameObject("Content").AddComponent<RectTransform>();
        list.goItemPrefab = new GameObject("Item");

        // With 2 per line, 3 lines shown and 1 cached, Init(20) fills (3 + 1) × 2 = 8 items, with
        // indices 0 to 7. Index 5 is row 2, column 1, so x = 1 × 100 = 100 and y = -2 × (50 + 10)
        // = -120. TargetJump(19) disposes some items and fills index 19. The string '50' becomes
        // the number 50.
        LuaState L = Run(@"function test(list)
            list.maxPerLine, list.displayLine, list.cacheLine = 2, 3, 1
            list.cellWidth, list.cellHeight, list.cellHeightSpace = 100, '50', 10
            assert(list.cellHeight == 50 and math.type(list.maxPerLine) == 'integer')
            list.arrangement = list.arrangement
            filled = {}
            list.onInitializeItem = function(item, index) filled[#filled + 1] = index end
            disposed = {}
            list.onDisposeItem = UIRectContent.OnDisposeItem(function(self, item, index) self[#self + 1] = index end, disposed)
            list.onMoveEnd = UIRectContent.OnViodDelegate(function() moved = true end)
            list.onMoveToMaxPos = function(atMax) atEnd = atMax end
            list:Init(20)
            assert(#filled == 8 and filled[1] == 0 and filled[8] == 7)
            local p = list:GetLocalPositionByIndex(5)
            assert(p.x == 100 and p.y == -120)
            list:TargetJump(19)
            assert(#disposed > 0 and filled[#filled] == 19)
            list:InitMoveData()
            list:OnRightClick()
            fails('wrong number of arguments: 2 expected, 1 given', list.Init, 20)
            fails('bad argument #1 (UIRectContent expected, got number)', list.Init, 20, 20)
            fails('bad argument #2 (Arrangement expected, got number)', function() list.arrangement = 1 end)
            fails('attempt to index cellWidth on a nil value', function() return UIRectContent.cellWidth end)
        end
        function check()
            assert(moved and atEnd == false)
        end", list);
        // The move callbacks fire only during frames, so check runs after them.
        EngineLoop.RunFrames(12);

        L.DoString("check()");
        // The value set from Lua is visible on the C# component.
        Assert.Equal(2, list.maxPerLine);
    }
}
