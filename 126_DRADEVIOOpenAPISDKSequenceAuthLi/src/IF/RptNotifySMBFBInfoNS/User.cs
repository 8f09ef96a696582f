using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS
{
    #region User

    /// <summary>
    /// User情報クラス。
    /// </summary>
    public class User
    {
        /// <summary>ストレージ.IDフィールド変数</summary> 
        private string m_ID;

        /// <summary>
        /// User情報クラスのコンストラクタです。
        /// </summary>
        public User() { }

        /// <summary>
        /// User情報クラスのCloneメソッドです。
        /// </summary>
        /// <returns>自インスタンスのクローン</returns>
        public User Clone()
        {
            // 戻り値を宣言
            User tmp = new User();

            // フィールド変数をクローンする ※値型引数の場合
            tmp.ID = m_ID;

            // クローンを返却
            return tmp;
        }

        /// <summary>
        /// User情報クラスのEqualsメソッドです。
        /// </summary>
        /// <param name="obj">比較対象のインスタンス</param>
        /// <returns>true = 同一@false = 非同一</returns>
        public Boolean Equals(User obj)
        {
            // 引数が指定された場合
            if (obj != null)
            {
                // フィールド変数を順次比較 ※string型の場合
                if (m_ID == null && obj.ID != null || m_ID != null && obj.ID == null) { return false; }
                else if (m_ID != null && obj.ID != null && !obj.ID.Equals(m_ID)) { return false; }

                // 同一であることを返却
                return true;
            }

            // 非同一であることを返却
            return false;
        }

        // プロパティ
        /// <summary>IDプロパティ。</summary>
        public string ID { get { return m_ID; } set { m_ID = value; } }
    }
    #endregion
}
