/*
 * Creates objects from a type name through reflection and turns any array into an object array,
 * returning null instead of throwing when the input does not fit. The two methods share no state
 * and can be called in any order.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library {
    /// <summary>
    /// アプリケーションで使用するインスタンスの生成等を担当するクラス。
    /// </summary>
    public class Instance {
        /// <summary>
        /// Instanceクラスのインスタンスを初期化するクラス。
        /// </summary>
        public Instance() {
        }

        /// <summary>
        ///　デフォルトコンストラクタでインスタンスを生成します。
        /// </summary>
        public object Create(string name) {
            try {
                // A name that is not assembly-qualified is looked up only in the calling assembly
                // and mscorlib; an unknown name gives null.
                System.Type instanceType = System.Type.GetType(name);
                if (instanceType == null) {
                    return null;
                }
                // With no arguments this runs the public parameterless constructor.
                return instanceType.InvokeMember(
                    null,
                    System.Reflection.BindingFlags.CreateInstance,
                    null,
                    null,
                    null);
            } catch {
                // Any failure, such as a missing constructor or one that throws, also ends here as
                // null.
                return null;
            }
        }

        /// <summary>
        /// パラメータをオブジェクト配列に分解して返却します。
        /// </summary>
        public object[] Separate(object obj) {
            // Check parameter NULL
            if (obj == null) {
                return null;
            }
            // Check array
            if (false == obj.GetType().IsArray) {
                return null;
            }
            // Return array object; a value-type array is copied as boxed elements
            if (obj is object[]) {
                // The same array instance is returned, not a copy. By covariance a string[] also
                // passes here.
                return (object[])obj;
            }
            // For example, int[]{1,2} becomes a new object[] holding two boxed ints.
            object[] items = new object[((System.Array)obj).Length];
            System.Array.Copy((System.Array)obj, items, items.Length);
            return items;
        }
    }
}
