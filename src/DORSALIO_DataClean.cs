using System.IO;
using UnityEngine;

/// <summary>
/// Deletes what the game downloaded, so that the shipped content is used again.
/// </summary>
public class DORSALIO_DataClean
{
    public static void cleanFiles()
    {
        DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath);
        if (!dir.Exists)
        {
            return;
        }
        foreach (FileInfo file in dir.GetFiles())
        {
            file.Delete();
        }
        foreach (DirectoryInfo sub in dir.GetDirectories())
        {
            sub.Delete(true);
        }
    }
}
