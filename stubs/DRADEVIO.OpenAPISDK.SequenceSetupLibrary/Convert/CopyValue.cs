// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: copies the listed members between a sequence-layer model and a version's message by name.
using System;
using System.Collections;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    public class CopyValueBase
    {
        public void CopyTo(bool toMessage, string[,] members, object input, object output)
        {
            for (int i = 0; i < members.GetLength(0); i++)
            {
                string from = toMessage ? members[i, 1] : members[i, 0];
                string to = toMessage ? members[i, 0] : members[i, 1];
                PropertyInfo source = input.GetType().GetProperty(from.Substring(from.IndexOf('.') + 1));
                PropertyInfo target = output.GetType().GetProperty(to.Substring(to.IndexOf('.') + 1));
                if (source != null && target != null && target.CanWrite)
                {
                    target.SetValue(output, Copy(source.GetValue(input, null), target.PropertyType), null);
                }
            }
        }

        public static object Copy(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) && (type.IsValueType || value is string))
            {
                return value;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value.ToString());
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
            {
                return Convert.ChangeType(value, type);
            }
            if (type.IsArray && value is IEnumerable)
            {
                ArrayList items = new ArrayList();
                foreach (object item in (IEnumerable)value)
                {
                    items.Add(Copy(item, type.GetElementType()));
                }
                return items.ToArray(type.GetElementType());
            }
            object result = Activator.CreateInstance(type);
            foreach (PropertyInfo target in type.GetProperties())
            {
                PropertyInfo source = value.GetType().GetProperty(target.Name);
                if (source != null && target.CanWrite && source.GetIndexParameters().Length == 0)
                {
                    target.SetValue(result, Copy(source.GetValue(value, null), target.PropertyType), null);
                }
            }
            return result;
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_2.Convert { public class CopyValue : CopyValueBase { } }
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_5.Convert { public class CopyValue : CopyValueBase { } }
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_6.Convert { public class CopyValue : CopyValueBase { } }
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_7.Convert { public class CopyValue : CopyValueBase { } }
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_8.Convert { public class CopyValue : CopyValueBase { } }
