using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>Get individual instance.</summary>
    public class Instance
    {
        /// <summary>
        /// Create individual instance.
        /// </summary>
        /// <param name="name">Target instance information to create.</param>
        /// <returns>Instance information.</returns>
        public Object Create(string name)
        {
            try
            {
                // Without an assembly-qualified name, only the calling assembly and mscorlib are
                // searched, so types from other assemblies come back null.
                Type type = Type.GetType(name);

                if (type == null)
                {
                    return null;
                }

                // CreateInstance with no arguments needs a parameterless constructor.
                return type.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance, null, null, null);
            }
            catch
            {
                // Any failure to create, such as a missing constructor or a throwing one, yields
                // null like an unknown type.
                return null;
            }
        }

        /// <summary>
        /// Separate the individual instances.
        /// </summary>
        /// <param name="obj">Target instance information to create.</param>
        /// <returns>Array of instance information.</returns>
        public Object[] Separate(Object obj)
        {
            if (obj == null) 
            { 
                return null; 
            }

            // Non-array values return null rather than a one-element array.
            if (!obj.GetType().IsArray)
            { 
                return null; 
            }

            if (obj is Object[])
            {
                return (Object[])obj;
            }
            Object[] items = new Object[((Array)obj).Length];
            Array.Copy((Array)obj, items, items.Length);
            return items;
        }
    }
}
