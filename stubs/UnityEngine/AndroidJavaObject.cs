// Stands in for the Unity engine's Java bridge to the channel sign-in/payment SDK. It records
// every call and answers as an SDK with nobody signed in that never takes a payment.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A Java object. Each call is kept in calls; the answer is answers[method] when a test set
    /// one, otherwise default(T) (false, 0), "" for a string, a new object for an object.
    /// </summary>
    public class AndroidJavaObject
    {
        /// <summary>
        /// One call received: the method (or static field) and its arguments.
        /// </summary>
        public class CallRecord
        {
            public string method;
            public object[] args;
        }

        public static List<CallRecord> calls = new List<CallRecord>();

        public static Dictionary<string, object> answers = new Dictionary<string, object>();

        internal AndroidJavaObject()
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return Answer<T>(fieldName, new object[0]);
        }

        public void Call(string methodName, params object[] args)
        {
            Answer<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Answer<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, args);
        }

        private static T Answer<T>(string method, object[] args)
        {
            calls.Add(new CallRecord { method = method, args = args });
            object answer;
            if (answers.TryGetValue(method, out answer))
            {
                return (T)answer;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)"";
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject();
            }
            return default(T);
        }
    }

    /// <summary>
    /// A Java class, for its static fields and methods.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
