using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library
{
    public class Instance
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Instance()
        {
        }

        /// <summary>
        /// Generates an object from the name
        /// </summary>
        /// <param name="name">Fully qualified name of the object</param>
        /// <returns>The created object, or null if it could not be created</returns>
        public object Create(string name)
        {
            try
            {
                // Without an assembly-qualified name, GetType only finds types in the calling
                // assembly or mscorlib. An unknown name gives null rather than an exception.
                Type objectType = System.Type.GetType(name);
                if (objectType == null) return null;
                // CreateInstance with no arguments runs the parameterless constructor. A missing
                // constructor or one that throws ends in the catch below and yields null.
                object instance = objectType.InvokeMember(
                    null,
                    System.Reflection.BindingFlags.CreateInstance,
                    null,
                    null,
                    null);
                return instance;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the object as an array
        /// </summary>
        /// <param name="obj">Object to be analyzed</param>
        /// <returns>If it is an array returns the array. Otherwise, returns null.</returns >
        public object[] Separate(object obj)
        {
            if (obj == null) return null;
            if (!obj.GetType().IsArray) return null;
            // The cast returns the same array instance, not a copy; a value-type array such as
            // int[] is copied into a new array of boxed elements.
            if (obj is object[]) return (object[])obj;
            object[] items = new object[((Array)obj).Length];
            Array.Copy((Array)obj, items, items.Length);
            return items;
        }
    }
}
