/*
 * Creates objects from a type name by reflection and turns any array into an object array,
 * returning null rather than throwing on unusable input.
 */
using System;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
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
                Type t = Type.GetType(name);

                if (t == null)
                {
                    return null;
                }

                // An empty name with CreateInstance calls the public parameterless constructor; a
                // missing or throwing constructor lands in the catch.
                object obj = t.InvokeMember("", BindingFlags.CreateInstance, null, null, null);

                return obj;
            }
            catch
            {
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

            // One-dimensional reference-element arrays cast by covariance and are returned
            // uncopied; int[] or multi-dimensional arrays give null and get copied in enumeration
            // order.
            object[] objArray = obj as object[];

            if (objArray == null)
            {
                Array source = (Array)obj;
                objArray = new object[source.Length];
                int i = 0;
                foreach (object item in source)
                {
                    objArray[i++] = item;
                }
            }

            return objArray;
        }
    }
}
