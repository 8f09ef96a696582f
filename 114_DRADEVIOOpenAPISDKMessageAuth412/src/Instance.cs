using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library
{
    /// <summary>
    /// Instanceクラス
    /// </summary>
    public class Instance
    {
        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public Instance()
        {
        }
        /// <summary>
        /// 指定したクラスのInstanceを作成します。
        /// </summary>
        /// <param name="name">クラスの名前空間付き名称</param>
        /// <returns>Instanceオブジェクト。</returns>
        public object Create(string name)
        {
            object instance;
            try
            {
                // Without an assembly-qualified name, this resolves only types in the calling
                // assembly or mscorlib; otherwise it gives null.
                Type type = Type.GetType(name);
                if (type == null)
                {
                    return null;
                }
                // With no arguments, this uses the public parameterless constructor. A missing
                // constructor or one that throws is caught below and gives null.
                instance = type.InvokeMember(null,
                                             System.Reflection.BindingFlags.CreateInstance,
                                             null,
                                             null,
                                             null);
            }
            catch
            {
                return null;
            }
            return instance;
        }
        /// <summary>
        /// 指定したInstanceに格納されている配列を分割し、1要素ずつ配列として保持するオブジェクトに切り分けます。
        /// </summary>
        /// <param name="obj">配列を格納したオブジェクト</param>
        /// <returns>指定したInstanceに格納されている配列。<para>配列ではない場合は、nullを返却します。</para></returns>
        public object[] Separate(object obj)
        {
            if (null == obj)
            {
                return null;
            }
            // Any non-array object, including a string, returns null rather than throwing.
            if (!obj.GetType().IsArray)
            {
                return null;
            }
            // An array of reference-type elements is returned as the same instance, not a copy, so
            // changes to its elements are seen by the caller. Other arrays are copied as boxed elements.
            object[] objects = obj as object[];
            if (objects != null)
            {
                return objects;
            }
            Array array = (Array)obj;
            object[] result = new object[array.Length];
            int index = 0;
            foreach (object item in array)
            {
                result[index++] = item;
            }
            return result;
        }
    }
}
