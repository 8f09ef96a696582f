/*
 * Holds a command name and an optional message as one LogDetails entry. ToString renders the name,
 * then a tab and the message when the message is not null, so "NewJob" and "OK" give "NewJob\tOK".
 * Both properties are write-only, so the values come back out only through ToString.
 */
using System;
using System.Text;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    /// <summary>
    /// OpenAPIメッセージログを記録するクラス
    /// </summary>
    class OpenAPIMessageDetails : LogDetails
    {
        private String m_CommondName;
        /// <summary>
        /// OpenAPIメッセージ情報を登録するためのプロパティです。
        /// </summary>
        public String CommondName
        {
            set { m_CommondName = value; }
        }

        private String m_Message;
        /// <summary>
        /// OpenAPIメッセージ情報を登録するためのプロパティです。
        /// </summary>
        public String Message
        {
            set { m_Message = value; }
        }

        public OpenAPIMessageDetails(String commondName, String message)
        {
            m_CommondName = commondName;
            m_Message = message;
        }

        /// <summary>
        /// OpenAPIMessageログの文字列を受信電文ログの文字列を返します。
        /// </summary>
        /// <returns>OpenAPIMessageログの文字列を受信電文ログの文字列を返します。</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // StringBuilder.Append of a null string appends nothing, so a null CommondName yields
            // just the tab and the message.
            sb.Append(m_CommondName);

            if (m_Message != null)
            {
                sb.Append("\t");
                sb.Append(m_Message);
            }
            return sb.ToString();
        }
    }
}
