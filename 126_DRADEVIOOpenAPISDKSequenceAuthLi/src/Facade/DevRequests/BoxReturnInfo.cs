/*
 * Holds a user box return count and its on/off flag, and converts them to and from the shared
 * Limitation interface type. ToLimitation writes Entry from the flag through OAPConvert.ONOFF, and
 * writes Limit only when the flag is on. Parse reads the flag from Entry the same way and reads
 * Limit only when that flag is on. Both values can also be set directly through the properties.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ボックス返却情報クラス
    /// </summary>
    public class BoxReturnInfo
    {
        /// <summary>
        /// ユーザーボックス返却枚数有効／無効
        /// </summary>
        private bool m_Enabled;
        /// <summary>
        /// ユーザーボックス返却枚数
        /// </summary>
        private long m_Return;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BoxReturnInfo()
        {
        }

        /// <summary>
        /// 制限付き情報データに変換
        /// </summary>
        /// <returns></returns>
        public Limitation ToLimitation()
        {
            Limitation limitation = new Limitation();
            limitation.Entry = OAPConvert.ONOFF(m_Enabled);
            // When disabled, the count is not sent and Limit stays as a new Limitation leaves it.
            if (m_Enabled)
            {
                limitation.Limit = m_Return.ToString();
            }
            return limitation;
        }

        /// <summary>
        /// データ解析処理
        /// </summary>
        /// <param name="source">制限付き情報データ</param>
        public void Parse(Limitation source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(@"source");
            }
            // The flag is always overwritten. The count changes only when enabled, so a disabled
            // source keeps whatever count this object held before.
            m_Enabled = OAPConvert.ONOFF(source.Entry);
            if (m_Enabled)
            {
                // long.Parse throws on a null, non-numeric or out-of-range Limit, but only for an
                // enabled entry.
                m_Return = long.Parse(source.Limit);
            }
        }
        /// <summary>
        /// ユーザーボックス返却枚数有効／無効プロパティ
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        /// <summary>
        /// ユーザーボックス返却枚数プロパティ
        /// </summary>
        public long Return
        {
            get
            {
                return m_Return;
            }
            set
            {
                m_Return = value;
            }
        }
    }
}
