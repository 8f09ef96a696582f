/*
 * Creates objects from type names by reflection and converts arrays to object arrays, returning
 * null instead of throwing when either fails.
 */
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    public class Instance
    {
        public Instance()
        {
        }
        public System.Object Create(string name)
        {
            try
            {
                Type type = System.Type.GetType(name);
                if (type == null)
                {
                    return null;
                }
                // A null member name with CreateInstance runs the public parameterless
                // constructor.
                System.Object ocx = type.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance, null, null, null);
                return ocx;
            }
            catch
            {
                return null;
            }
        }

        public System.Object[] Separate(System.Object obj)
        {
            if (obj == null)
            {
                return null;
            }
            if (!obj.GetType().IsArray)
            {
                return null;
            }
            // Reference-type arrays like string[] match through covariance and are returned
            // without copying.
            if (obj is System.Object[])
            {
                return (System.Object[])obj;
            }
            // Value-type arrays such as int[] {1,2} are copied, boxing each element.
            System.Object[] items = new System.Object[((System.Array)obj).Length];
            System.Array.Copy((System.Array)obj, items, items.Length);
            return items;
        }
    }
}
