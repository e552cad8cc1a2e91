/// <summary>
/// The game hides its asset bundles from a reader. No cipher is written here: the bundle's bytes
/// are handed back as they are.
/// </summary>
public class Encrypt
{
    public static byte[] EncyptOrDesAssetBunlde(byte[] bytes)
    {
        return bytes;
    }
}
