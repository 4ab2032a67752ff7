// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject), not Unity: a class name is
// looked up among the stand-in classes of this assembly (stubs/UnityEngine/UnityPlayer.cs).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public virtual void Call(string methodName, params object[] args)
        {
            throw new NotSupportedException("no Java object stands behind " + GetType().Name);
        }

        public virtual T Call<T>(string methodName, params object[] args)
        {
            throw new NotSupportedException("no Java object stands behind " + GetType().Name);
        }

        /// <summary>
        /// Releases nothing here; Unity frees the Java reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaClass(string className)
        {
            type = Type.GetType(className, true);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)type.GetField(fieldName).GetValue(null);
        }
    }
}
