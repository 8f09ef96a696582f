/*
 * Creates objects from a type name through reflection and flattens any array into an object array.
 * Both methods return null instead of throwing when the type can't be built or the input isn't an
 * array.
 */
using System;
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    public class Instance
    {
        public Instance()
        { }

        public Object Create(String name)
        {
            try
            {
                Type obj = Type.GetType(name);
                if (obj == null)
                {
                    return null;
                }

                // CreateInstance with no arguments calls a public parameterless constructor; a
                // type without one throws and lands in the catch.
                return (Object)obj.InvokeMember(null,
                                                System.Reflection.BindingFlags.CreateInstance,
                                                null,
                                                null,
                                                null);
            }
            catch
            {
                return null;
            }
        }  // public Object Create(String name)

        public Object[] Separate(Object obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.GetType().IsArray == false)
            {
                return null;
            }
            // Reference-type arrays such as string[] pass this cast through array covariance and
            // are returned without copying.
            Object[] items = obj as Object[];
            if (items != null)
            {
                return items;
            }

            // Arrays of value types are boxed element by element.
            Array array = (Array)obj;
            items = new Object[array.Length];
            int index = 0;
            // foreach also walks multi-dimensional arrays in row-major order, and Length counts
            // every element, so they flatten cleanly.
            foreach (Object item in array)
            {
                items[index++] = item;
            }
            return items;
        }
    }
}
