// Test helper: a content folder of this machine copied from the example's (its placeholder bundles
// and lua/Main.lua), the engine's paths pointed at it, and the game started as the engine starts it.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using LuaFramework;
using UnityEngine;

static class GameContent
{
    public static string Root;

    /// <summary>
    /// Empties the scene and points the engine at a fresh copy of the example's content.
    /// </summary>
    public static void Prepare()
    {
        EngineLoop.Reset();
        Root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Copy(ExampleContent(), Root);
        Application.dataPath = Root;
        Application.streamingAssetsPath = Path.Combine(Root, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(Root, "persistent");
        Directory.CreateDirectory(Application.persistentDataPath);
    }

    /// <summary>
    /// Writes a shipped bundle of the stand-in's text format under the Windows platform folder.
    /// </summary>
    public static void WriteBundle(string name, string text)
    {
        string path = Path.Combine(Application.streamingAssetsPath, "PLATFROM_", "windows", name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// Creates the GameObject with Main, as the engine does, and runs frames.
    /// </summary>
    public static ResourceManager Start(int frames = 10)
    {
        new GameObject("Main").AddComponent<Main>();
        EngineLoop.RunFrames(frames);
        return AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
    }

    private static string ExampleContent([CallerFilePath] string self = "")
    {
        return Path.Combine(Path.GetDirectoryName(self), "..", "examples", "Start", "content");
    }

    private static void Copy(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }
}
