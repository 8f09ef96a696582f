// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: copies an SDK-side setting into the message library's type of the same shape, member by member.
using System;
using System.Collections;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    internal static class StandInCopy
    {
        public static T Copy<T>(object source) where T : class
        {
            return (T)Copy(source, typeof(T));
        }

        private static object Copy(object value, Type type)
        {
            if (value == null) return null;
            Type vt = value.GetType();
            if (type == typeof(object) || (type.IsAssignableFrom(vt) && (vt.IsValueType || vt == typeof(string)))) return value;
            if (type == typeof(string)) return value.ToString();
            if (type.IsEnum) return Enum.Parse(type, value.ToString());
            if (type.IsValueType) return System.Convert.ChangeType(value, type);
            if (type.IsArray)
            {
                ArrayList list = new ArrayList();
                foreach (object item in (IEnumerable)value) list.Add(Copy(item, type.GetElementType()));
                Array array = Array.CreateInstance(type.GetElementType(), list.Count);
                list.CopyTo(array);
                return array;
            }
            object result = Activator.CreateInstance(type);
            foreach (PropertyInfo tp in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!tp.CanWrite || tp.GetIndexParameters().Length != 0) continue;
                PropertyInfo sp = vt.GetProperty(tp.Name, BindingFlags.Public | BindingFlags.Instance);
                if (sp == null || !sp.CanRead || sp.GetIndexParameters().Length != 0) continue;
                tp.SetValue(result, Copy(sp.GetValue(value, null), tp.PropertyType), null);
            }
            return result;
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    // Grows the IF message arrays one element at a time, as their Add methods do.
    internal static class StandInArray
    {
        public static T[] Append<T>(T[] items, T item)
        {
            T[] result = new T[items == null ? 1 : items.Length + 1];
            if (items != null) items.CopyTo(result, 0);
            result[result.Length - 1] = item;
            return result;
        }
    }
}
