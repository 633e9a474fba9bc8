// A plain stand-in for Unity's engine assembly (UnityEngine), not the engine itself: it holds only
// the members this code calls, so that the code builds and runs with .NET outside the editor.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class MonoBehaviour
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
