// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): no Java runs here, so
// each call prints as [android] Class.method(args). A static string field reads as its own
// qualified name, and a call that returns an object hands back the object it was made on.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) => this.className = className;

        public void Call(string methodName, params object[] args) => Print(methodName, args);

        public T Call<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            return (T)(object)this;
        }

        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(string) ? (T)(object)(className + "." + fieldName) : (T)(object)new AndroidJavaObject(className + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            return (T)(object)new AndroidJavaObject(className + "." + methodName);
        }

        void Print(string methodName, object[] args) =>
            Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a.ToString())) + ")");

        public override string ToString() => className;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
