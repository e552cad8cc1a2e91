public static partial class DelegateFactory
{
    /// <summary>
    /// Holds one DelegateValue per type key, shared process-wide as static state.
    /// </summary>
    public static System.Collections.Generic.Dictionary<System.Type, DelegateFactory.DelegateValue> dict;
}
