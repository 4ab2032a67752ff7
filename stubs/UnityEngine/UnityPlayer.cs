// Stand-in for the phone's side of Unity's Android bridge, not Unity nor the ad SDK: com.unity3d.player.UnityPlayer
// and its activity with the ad SDK. It shows no ad: it prints and records each call, and answers a query with
// what its caller set for that call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        /// <summary>
        /// Hands an SDK message to the object of that name, as the phone does.
        /// </summary>
        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            // Delivered at once here; Unity queues the message and delivers it on its main thread.
            GameObject target = GameObject.Find(gameObjectName);
            if (target != null)
            {
                target.SendMessage(methodName, message);
            }
        }
    }

    public class UnityPlayerActivity : AndroidJavaObject
    {
        /// <summary>Each call as text, e.g. <c>UShowReward(10)</c>.</summary>
        public readonly List<string> Calls = new List<string>();

        /// <summary>The answer to a call, by its text, e.g. <c>Answers["UChannel()"] = "oppo"</c>.</summary>
        public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public override void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public override T Call<T>(string methodName, params object[] args)
        {
            object answer;
            return Answers.TryGetValue(Record(methodName, args), out answer) ? (T)answer : default(T);
        }

        string Record(string methodName, object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args.Select(Format)) + ")";
            Debug.Log("activity: " + call);
            Calls.Add(call);
            return call;
        }

        static string Format(object arg)
        {
            if (arg is string[])
            {
                return "[" + string.Join(", ", ((string[])arg).Select(Format)) + "]";
            }
            if (arg is string)
            {
                return "\"" + arg + "\"";
            }
            return arg == null ? "null" : arg is UnityPlayerActivity ? "activity" : arg.ToString();
        }
    }
}
