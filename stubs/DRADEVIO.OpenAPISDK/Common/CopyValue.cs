// Stand-in for DRADEVIO.OpenAPISDK: copies values between message and SDK objects along a table of "Type.Property.Sub" paths, matching members by name.
using System;
using System.Collections;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.Common
{
    public class CopyValue
    {
        /// <summary>
        /// For each row, reads the path in column 0 (bTo false) or column 1 (bTo true) from input
        /// and writes a converted copy to the other column's path on output.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            if (input == null) throw new ArgumentNullException("input");
            if (output == null) throw new ArgumentNullException("output");
            int from = bTo ? 1 : 0;
            int to = bTo ? 0 : 1;
            for (int i = 0; i < table.GetLength(0); i++)
            {
                string[] src = table[i, from].Split('.');
                string[] dst = table[i, to].Split('.');
                object value = input;
                for (int j = 1; j < src.Length && value != null; j++)
                {
                    PropertyInfo p = value.GetType().GetProperty(src[j]);
                    value = p == null ? null : p.GetValue(value, null);
                }
                if (value == null) continue;
                object target = output;
                for (int j = 1; j < dst.Length - 1; j++)
                {
                    PropertyInfo p = target.GetType().GetProperty(dst[j]);
                    if (p == null) { target = null; break; }
                    object next = p.GetValue(target, null);
                    if (next == null)
                    {
                        next = Activator.CreateInstance(p.PropertyType);
                        p.SetValue(target, next, null);
                    }
                    target = next;
                }
                if (target == null || dst.Length < 2) continue;
                PropertyInfo last = target.GetType().GetProperty(dst[dst.Length - 1]);
                if (last != null && last.CanWrite)
                {
                    last.SetValue(target, Convert(value, last.PropertyType), null);
                }
            }
        }

        private static object Convert(object value, Type type)
        {
            if (value == null) return null;
            Type vt = value.GetType();
            if (type == typeof(object) || (type.IsAssignableFrom(vt) && (vt.IsValueType || vt == typeof(string) || value is System.IO.Stream)))
            {
                return value;
            }
            if (type == typeof(string)) return value.ToString();
            if (type.IsEnum) return Enum.Parse(type, value.ToString());
            if (type.IsValueType) return System.Convert.ChangeType(value, type);
            if (type.IsArray)
            {
                IEnumerable items = value as IEnumerable;
                if (items == null) return null;
                ArrayList list = new ArrayList();
                foreach (object item in items) list.Add(Convert(item, type.GetElementType()));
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
                tp.SetValue(result, Convert(sp.GetValue(value, null), tp.PropertyType), null);
            }
            return result;
        }
    }
}
