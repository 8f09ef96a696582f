using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// キーペアの値を保持する構造体です。
    /// </summary>
    internal struct KeyPair
    {
        /// <summary>
        /// Key1
        /// </summary>
        public string Key1;

        /// <summary>
        /// Key2
        /// </summary>
        public string Key2;

        /// <summary>
        /// キーペアの値を初期化します。
        /// </summary>
        /// <param name="key1">Key1の値</param>
        /// <param name="key2">Key2の値</param>
        public KeyPair(string key1, string key2)
        {
            // A struct constructor must assign every field before it returns, so both keys are set
            // here even when the caller passes null.
            Key1 = key1;
            // Because KeyPair is a value type, copies made by assignment do not share field
            // storage with the original.
            Key2 = key2;
        }
    }
}
