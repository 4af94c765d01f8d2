// Stand-in for the engine's bridge to the phone (UnityEngine.AndroidJavaClass, AndroidJavaObject):
// there is no phone here, so the activity prints each call that it is handed.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Runner.Print(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        /// <summary>"currentActivity" gives the phone's activity.</summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(fieldName);
        }
    }
}
