// Stand-in for Unity's bridge to Java and for the game's Android activity: a plain replacement. The
// activity's ad, billing, analytics, gift, rank and vibration services are not rebuilt; it only
// records what the scripts ask of it, and it never reports a payment.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;
        /// <summary>Each Java call made on this object, as "method(arg, arg)", for the host to read.</summary>
        public readonly List<string> calls = new List<string>();
        /// <summary>What Call&lt;T&gt; answers for a method name; 0, false or null where none is set.</summary>
        public readonly Dictionary<string, object> answers = new Dictionary<string, object>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Console.WriteLine(className + ": " + call);
            calls.Add(call);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return answers.TryGetValue(methodName, out object answer) ? (T)answer : default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>The one stand-in of the game's activity.</summary>
        public static readonly AndroidJavaObject currentActivity = new AndroidJavaObject("activity");

        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)currentActivity : default;
        }
    }
}
