using UnityEngine;

/// <summary>
/// Copies text to the system clipboard through the engine.
/// </summary>
public class DORSALIO_Clipboard
{
    public static void CopyToClipboard(string text)
    {
        GUIUtility.systemCopyBuffer = text;
    }
}
