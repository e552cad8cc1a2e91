/*
 * Carries a string key and a list of untyped parameters.
 */
using System.Collections.Generic;

public class ThreadEvent {
    public ThreadEvent() {
    }
    public string Key;
    public List<object> evParams = new List<object>();
}
