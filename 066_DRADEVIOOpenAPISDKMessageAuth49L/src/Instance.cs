/*
 * Builds an object from a type name and turns any array into an object[], returning null instead
 * of throwing when the type, the constructor or the array is missing.
 */
using System;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library
{
    public class Instance
    {
        public Instance()
        {
        }
        public object Create(string name)
        {
            try
            {
                // Unless the name is assembly-qualified, GetType only finds types in the calling
                // assembly or the core library and otherwise returns null.
                Type type = Type.GetType(name);
                if (type == null)
                {
                    return null;
                }
                // A null member name with no arguments makes InvokeMember run the parameterless
                // constructor.
                return type.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance, null, null, null);
            }
            catch
            {
                // Any exception, such as one from a missing or throwing constructor, also yields
                // null.
                return null;
            }
        }
        public object[] Separate(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            if (!obj.GetType().IsArray)
            {
                return null;
            }
            // Through array covariance, reference-type arrays such as string[] pass this test and
            // come back as the same array, not a copy.
            if (obj is object[])
            {
                return (object[])obj;
            }
            // Value-type arrays are copied with boxing, so int[] {1, 2} becomes a new object[]
            // holding boxed 1 and 2.
            object[] items = new object[((Array)obj).Length];
            Array.Copy((Array)obj, items, items.Length);
            return items;
        }
    }
}
