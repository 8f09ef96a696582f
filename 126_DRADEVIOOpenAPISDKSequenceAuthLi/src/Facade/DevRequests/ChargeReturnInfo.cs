/*
 * Holds a charge-return amount and a flag for whether it is reflected in the balance, and converts
 * both to and from the AccountLimitation message. The amount is written and read only while the
 * Entry flag is on.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ChargeReturnInfo　クラス
    /// チャージ額返還情報
    /// </summary>
    public class ChargeReturnInfo
    {
        /// <summary>
        /// 残高反映／未反映
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// 返還額
        /// </summary>
        private decimal m_Return;

        /// <summary>
        /// ChargeReturnInfo　クラス
        /// </summary>
        public ChargeReturnInfo()
        {
        }
        #region パブリック
        /// <summary>
        /// AccountLimitation割り当て対象の型への変換
        /// </summary>
        /// <returns></returns>
        public AccountLimitation ToAccountLimitation()
        {
            // A new message is built on every call, and the Entry flag is always written.
            AccountLimitation result = new AccountLimitation();

            // 残高反映／未反映
             result.Entry = OAPConvert.ONOFF(m_Enabled);

            // 返還額
            if (m_Enabled)
            {
                // When disabled, AccountLimit stays unset. For example, a return of 500 with
                // Enabled false is not transmitted at all.
                result.AccountLimit = m_Return.ToString(CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// AccountLimitation割り当て対象の解析
        /// </summary>
        /// <param name="source"></param>
        public void Parse(AccountLimitation source)
        {
            // Null input is rejected before any field changes.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // 残高反映／未反映
            m_Enabled = OAPConvert.ONOFF(source.Entry);

            // 返還額
            if (m_Enabled)
            {
                // The amount is parsed only when Entry is on; otherwise m_Return keeps its
                // previous value (0 for a new instance). A null or non-invariant amount string
                // throws here.
                m_Return = decimal.Parse(source.AccountLimit, CultureInfo.InvariantCulture);
            }
        }
        #endregion

        /// <summary>
        /// 残高反映／未反映
        /// </summary>
        public bool Enabled
        {
            // There are no setters, so Parse is the only way to change Enabled and Return.
            get { return m_Enabled; }
        }

        /// <summary>
        /// 返還額
        /// </summary>
        public decimal Return
        {
            get { return m_Return; }
        }
    }
}
