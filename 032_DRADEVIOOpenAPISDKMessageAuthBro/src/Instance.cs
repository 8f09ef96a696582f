using System;
using System.Reflection;
using DRADEVIO.SDKCommonLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library
{
    public class Instance
    {
        public Instance()
        {
        }

        /// <summary>
        ///create an instance object from a type name
        /// </summary>
        /// <param name="name">Instance class</param>
        /// <returns> instance object, or null if it can not be created</returns>
        public object Create(string name)
        {
            try
            {
                // A name that is not assembly-qualified is looked up only in this assembly and
                // mscorlib; an unknown name gives null here rather than throwing.
                Type instance = Type.GetType(name);

                if (instance is null)
                {
                    return null;
                }
                // Passing no arguments selects the parameterless constructor. If it is missing or
                // it throws, control goes to the catch.
                object obj = instance.InvokeMember(null, BindingFlags.CreateInstance, null, null, null);
                return obj;
            }
            catch
            {
                // Every failure becomes null, so callers only need a null check.
                return null;
            }
        }

        /// <summary>
        ///return the object as an array if it is one, otherwise null
        /// </summary>
        /// <param name="obj">instance object</param>
        /// <returns> array of instanced object</returns>
        public object[] Separate(object obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (!obj.GetType().IsArray)
            {

                return null;
            }

            if (obj is object[])
            {
                return (object[])obj;
            }
            object[] items = new object[((Array)obj).Length];
            Array.Copy((Array)obj, items, items.Length);
            return items;
        }

    }
}
