// Stand-in for the Unity engine: UnityScript's runtime (its dynamic Array and parseInt).
using System;
using System.Collections;

namespace UnityScript.Lang
{
    // UnityScript's growable list of any values.
    public class Array
    {
        readonly ArrayList list = new ArrayList();

        public Array() { }
        public Array(params object[] items) { list.AddRange(items); }

        public int length { get { return list.Count; } }

        public object this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }
        }

        // Appends and returns the new length.
        public int push(object value) { return list.Add(value) + 1; }

        public void Clear() { list.Clear(); }

        // A typed .NET array of the elements, e.g. int[] for typeof(int).
        public System.Array ToBuiltin(Type type) { return list.ToArray(type); }
    }

    public static class UnityBuiltins
    {
        // Drops the fraction: 28.9 gives 28.
        public static int parseInt(float value) { return (int)value; }
        public static int parseInt(string value) { return int.Parse(value); }
    }
}
