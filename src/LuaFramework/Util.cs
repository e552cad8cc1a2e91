using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Where a resource type's files are: the downloaded (hot-update) copies and the shipped ones.
    /// </summary>
    public class Util {
        /// <summary>
        /// The folder of the downloaded copies of that resource type's files.
        /// </summary>
        public static string GetDataPath(string resourceType) {
            return Application.persistentDataPath + "/" + resourceType + "/";
        }

        /// <summary>
        /// The folder of the shipped files of that resource type; on Android it is already a
        /// jar:file:// URL.
        /// </summary>
        public static string AppContentPath(string resourceType) {
            return Application.streamingAssetsPath + "/" + resourceType + "/";
        }
    }
}
