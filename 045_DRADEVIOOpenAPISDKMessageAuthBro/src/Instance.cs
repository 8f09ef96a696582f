using System;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library
{
    /// <summary>
    /// インスタンスの生成ライブラリ
    /// </summary>
    public class Instance
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Instance()
        {
        }
        #endregion

        #region コンストラクタインスタンス作成
        /// <summary>
        /// コンストラクタインスタンス作成
        /// </summary>
        /// <param name="name">クラス名</param>
        /// <returns>インスタンス</returns>
        public object Create(string name)
        {
            // Any failure in lookup or construction becomes null, including a type with no public
            // parameterless constructor or a constructor that throws.
            try
            {
                Type objType;

                // クラス名からクラスを取得します。
                objType = Type.GetType(name);
                // Type.GetType returns null for an unknown name. Without an assembly-qualified
                // name, only the calling assembly and mscorlib are searched.
                if (objType == null)
                {
                    return null;
                }

                // コンストラクタ にてインスタンスを作成します。このインスタンスによるメソッドへのアクセスが可能になります。
                return objType.InvokeMember(
                    null,
                    BindingFlags.CreateInstance,
                    null,
                    null,
                    null);
            }
            catch
            {
                //生成に失敗しました。
                return null;
            }
        }
        #endregion

        #region 配列分解
        /// <summary>
        /// 配列の要素を分解する
        /// </summary>
        /// <param name="obj">配列</param>
        /// <returns>分解した配列</returns>
        public object[] Separate(object obj)
        {
            // 引数チェック
            if (obj == null)
            {
                return null;
            }

            // 配列以外
            if (!(obj.GetType().IsArray))
            {
                return null;
            }

            // Reference-type arrays pass through this cast by array covariance and are not copied.
            // A value-type array such as int[] is copied into a new array of boxed elements.
            if (obj is object[])
            {
                return (object[])obj;
            }

            Array source = (Array)obj;
            object[] items = new object[source.Length];
            Array.Copy(source, items, source.Length);
            return items;
        }
        #endregion
    }
}
