/// <summary>
/// Pairs an event name with one untyped parameter object.
/// </summary>
public class NotiData {
    public NotiData(string name, object param) {
        this.evName = name;
        this.evParam = param;
    }

    public string evName;
    public object evParam;
}
