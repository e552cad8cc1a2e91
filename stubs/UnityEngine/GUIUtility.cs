// Stands in for the Unity engine's GUIUtility: the system clipboard, kept in memory.
namespace UnityEngine
{
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
