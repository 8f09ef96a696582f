/*
 * Carries one SDK log record (an output type, a library name, an address and a LogDetails) and
 * formats it as a single tab-separated line. The numeric output type becomes a letter once, at
 * construction. The timestamp is taken each time ToString runs, so it reflects when the line was
 * formatted, not when the record was created.
 */
using System;
using System.Text;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    /// <summary>
    /// DRADEVIO OpenAPI SDKライブラリのログデータクラス
    /// </summary>
    internal class SDKLogData
    {
        private string m_OutputType;
        private string m_LibraryName;
        private string m_Address;
        private LogDetails m_LogDetails;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="outputType">出力タイプ</param>
        /// <param name="libraryName">ライブラリ名</param>
        /// <param name="address">付加情報</param>
        /// <param name="detail">詳細情報</param>
        public SDKLogData(int outputType, string libraryName, string address, LogDetails detail)
        {
            m_OutputType = this.ConvertTypeSeting(outputType);
            m_LibraryName = libraryName;
            m_Address = address;
            m_LogDetails = detail;
        }
        /// <summary>
        /// 出力タイプ文字列変換メソッド
        /// </summary>
        /// <param name="outputType">ログの値</param>
        /// <returns>出力タイプ文字列</returns>
        private string ConvertTypeSeting(int outputType)
        {
            // Codes 0, 2 to 9 and 100 map to letters, so 4 gives "E"; any other value, such as 1,
            // yields an empty string and leaves that column blank.
            string retString = "";
            switch (outputType)
            {
                case 0:
                    retString = "O";
                    break;
                case 2:
                    retString = "M";
                    break;
                case 3:
                    retString = "F";
                    break;
                case 4:
                    retString = "E";
                    break;
                case 5:
                    retString = "W";
                    break;
                case 6:
                    retString = "I";
                    break;
                case 7:
                    retString = "D";
                    break;
                case 8:
                    retString = "T";
                    break;
                case 9:
                    retString = "N";
                    break;
                case 100:
                    retString = "A";
                    break;
            }
            return retString;
        }

        /// <summary>
        /// ログ文字列を返すメソッド
        /// </summary>
        /// <returns>ログ文字列</returns>
        public override string ToString()
        {
            // The "ffff" part gives four fractional digits, that is tenths of a millisecond; type,
            // library, address and details follow, each after a tab.
            StringBuilder build = new StringBuilder(DateTime.Now.ToString("yyyy/MM/dd_HH:mm:ss:ffff"));
            build.Append("\t");
            build.Append(m_OutputType);
            build.Append("\t");
            build.Append(m_LibraryName);
            build.Append("\t");
            build.Append(m_Address);
            build.Append("\t");
            // detail must not be null, because it is dereferenced here without a check.
            build.Append(m_LogDetails.ToString());

            return build.ToString();
        }
    }
}
