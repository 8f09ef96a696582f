/*
 * Builds objects from a type name by reflection and turns any one-dimensional array into an object
 * array. Both methods return null instead of throwing when the input cannot be used.
 */
using System;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library
{
    public class Instance
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public Instance()
        {
        }

        /// <summary>
        /// インスタンスを生成するメソッドです
        /// </summary>
        /// <param name="name">生成したいクラスの名前</param>
        /// <returns>生成したインスタンス</returns>
        public Object Create(string name)
        {
            try
            {
                // An unqualified name is looked up only in this assembly and the core library, and
                // an unknown name gives null rather than an exception.
                Type type = Type.GetType(name);

                if (type == null)
                {
                    return null;
                }

                Object obj;

                // With CreateInstance and no arguments, the public parameterless constructor runs.
                // If that constructor is missing or throws, control falls to the catch below.
                obj = type.InvokeMember(
                    null
                    , BindingFlags.CreateInstance
                    , null
                    , null
                    , null
                    );

                return obj;
            }
            catch
            {
                return null;
            }
        }

        public Object[] Separate(Object obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (!(obj.GetType().IsArray))
            {
                return null;
            }

            // Reference-type arrays such as string[] pass this cast through array covariance and
            // come back as the same array, not a copy.
            Object[] objArray = obj as Object[];
            if (objArray == null)
            {
                // Value-type arrays such as int[] fail the cast, so their elements are boxed into
                // a new array: {1, 2} becomes object[] {1, 2}.
                objArray = new Object[((Array)obj).Length];
                Array.Copy((Array)obj, objArray, objArray.Length);
            }

            return (objArray);
        }
    }
}
