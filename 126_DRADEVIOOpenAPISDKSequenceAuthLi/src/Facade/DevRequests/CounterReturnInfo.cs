/*
 * Holds a page return count and its on/off flag for one print counter (total, color or
 * monochrome). The three Parse overloads do the same work for different source types. Each sets
 * the flag from Entry through OAPConvert.ONOFF and reads Limit as a long only when the flag is on.
 * The properties are read-only, so Parse is the only way to change the values after construction.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// カウンタ返却情報クラス
    /// </summary>
    public class CounterReturnInfo
    {
        /// <summary>
        /// 返却枚数
        /// </summary>
        private long m_Return;
        /// <summary>
        /// 返却枚数有効／無効
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CounterReturnInfo()
        {
            // A fresh object is disabled with a count of 0. CounterTicketReturnInfo relies on this
            // as the reset state for entries missing from a request.
            m_Return = 0;
            m_Enabled = false;
        }

        /// <summary>
        /// 印刷枚数情報（トータル）データ解析
        /// </summary>
        /// <param name="source">印刷枚数情報データ</param>
        public void Parse(Total source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(@"source");
            }
            // The flag is always replaced, while the count is replaced only when enabled. A
            // disabled entry therefore keeps its earlier count, which is 0 on a fresh object.
            m_Enabled = OAPConvert.ONOFF(source.Entry);
            // The test goes through the Enabled property, which returns the flag just assigned.
            // Limit is never read when the entry is off, so a disabled entry with a non-numeric
            // Limit does not throw.
            if (Enabled)
            {
                // long.Parse throws on a null, non-numeric or out-of-range Limit.
                m_Return = long.Parse(source.Limit);
            }
        }
        /// <summary>
        /// カラー印刷枚数データ解析
        /// </summary>
        /// <param name="source">カラー印刷枚数データ</param>
        public void Parse(Color source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(@"source");
            }
            m_Enabled = OAPConvert.ONOFF(source.Entry);
            // Same rule as the total overload: the count is read only for an enabled entry.
            if (Enabled)
            {
                m_Return = long.Parse(source.Limit);
            }
        }
        /// <summary>
        /// モノクロ印刷枚数データ解析
        /// </summary>
        /// <param name="source">モノクロ印刷枚数データ</param>
        public void Parse(Monochrome source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(@"source");
            }
            m_Enabled = OAPConvert.ONOFF(source.Entry);
            // Same rule again, for the monochrome entry.
            if (Enabled)
            {
                m_Return = long.Parse(source.Limit);
            }
        }

        /// <summary>
        /// 返却枚数有効／無効プロパティ
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
        }
        /// <summary>
        /// 返却枚数プロパティ
        /// </summary>
        public long Return
        {
            get
            {
                return m_Return;
            }
        }
    }
}
