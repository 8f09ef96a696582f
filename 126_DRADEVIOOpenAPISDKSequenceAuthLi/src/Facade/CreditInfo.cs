/*
 * Holds a user's credit state, made of one charge limit plus user-box and group-box limits, and
 * converts it to and from the CounterTicket message. ToCounterTicket builds the Remain and Rental
 * containers from these three objects. Parse fills the same objects back from a received ticket
 * and skips any container that is null. The constructor creates all three limit objects, and
 * nothing here sets them to null. Parse may swap the two box objects for new ones.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 残高
    /// </summary>
    public class CreditInfo
    {
        /// <summary>
        /// チャージ制限
        /// </summary>
        private ChargeLimitInfo m_Charge;

        /// <summary>
        /// ユーザーボックスの制限
        /// </summary>
        private BoxLimitInfo m_UserBox;

        /// <summary>
        /// グループボックスの制限
        /// </summary>
        private BoxLimitInfo m_GroupBox;

        /// <summary>
        /// CreditInfo
        /// </summary>
        public CreditInfo()
        {
            // Creating all three here lets ToCounterTicket and Parse dereference them without null
            // checks.
            m_Charge = new ChargeLimitInfo();
            m_UserBox = new BoxLimitInfo();
            m_GroupBox = new BoxLimitInfo();
        }
        #region パブリック
        /// <summary>
        /// CounterTicket割り当て対象の型への変換
        /// </summary>
        /// <returns></returns>
        public CounterTicket ToCounterTicket()
        {
            // Remain and Rental both take their Entry flag from the single m_Charge.Enabled.
            // Remain carries the Remaining amount and Rental carries the Rental amount, each
            // written with the invariant culture, so 1234.5 becomes "1234.5" whatever the thread
            // culture.
            CounterTicket result = new CounterTicket();

            // 残数語彙コンテナ
            result.Remain = new Remain();

            // 会計制限語彙
            result.Remain.AccountLimitation = new IF.Common.AccountLimitationNS.AccountLimitation();

            // 残数有効／無効
            result.Remain.AccountLimitation.Entry = OAPConvert.ONOFF(m_Charge.Enabled);

            // 残数
            result.Remain.AccountLimitation.AccountLimit = m_Charge.Remaining.ToString(CultureInfo.InvariantCulture);

            // 利用枠語彙コンテナ
            result.Rental = new Rental();

            // 会計制限語彙
            result.Rental.AccountLimitation = new IF.Common.AccountLimitationNS.AccountLimitation();

            // 利用枠有効／無効
            result.Rental.AccountLimitation.Entry = OAPConvert.ONOFF(m_Charge.Enabled);

            // 利用枠
            result.Rental.AccountLimitation.AccountLimit = m_Charge.Rental.ToString(CultureInfo.InvariantCulture);

            // Only the Rental container carries the box limitations; Remain gets none.
            result.Rental.BoxLimitation = m_UserBox.ToLimitation();

            result.Rental.GroupBoxLimitation = m_GroupBox.ToLimitation();

            return result;
        }

        /// <summary>
        /// CounterTicket割り当て対象の解析
        /// </summary>
        /// <param name="source"></param>
        public void Parse(CounterTicket source)
        {
            #region 引数のチェック

            // A null ticket is rejected. Every nested container below is optional and is skipped
            // when null.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            #endregion

            #region 利用枠の解析
            if (source.Rental != null)
            {
                #region 会計制限語彙
                // decimal.Parse with the invariant culture expects a dot as the decimal separator.
                // A null or malformed AccountLimit throws, and Charge.Enabled has already been
                // changed by then.
                if (source.Rental.AccountLimitation != null)
                {
                    // 利用枠有効／無効
                    m_Charge.Enabled = OAPConvert.ONOFF(source.Rental.AccountLimitation.Entry);

                    // 利用枠
                    m_Charge.Rental = decimal.Parse(source.Rental.AccountLimitation.AccountLimit, CultureInfo.InvariantCulture);
                }
                #endregion
                #region ボックス制限語彙
                if (source.Rental.BoxLimitation != null)
                {
                    // A fresh BoxLimitInfo replaces the old one before parsing, so a reference
                    // taken earlier from UserBox does not see the new values. When BoxLimitation
                    // is null, the existing object is kept.
                    m_UserBox = new BoxLimitInfo();
                    // ボックス制限語彙
                    if (source.Rental.BoxLimitation != null)
                    {
                        m_UserBox.Parse(source.Rental.BoxLimitation);
                    }
                }
                #endregion
                #region グループボックス制限語彙
                if (source.Rental.GroupBoxLimitation != null)
                {
                    // This is the same replacement as for the user box, so callers must re-read
                    // GroupBox after Parse.
                    m_GroupBox = new BoxLimitInfo();
                    // グループボックス制限語彙
                    if (source.Rental.GroupBoxLimitation != null)
                    {
                        m_GroupBox.Parse(source.Rental.GroupBoxLimitation);
                    }
                }
                #endregion
            }
            #endregion
            #region 残数の解析
            // Remain is parsed after Rental and writes the same Charge.Enabled, so when both carry
            // an AccountLimitation the Remain Entry wins. For example, Rental on and Remain off
            // leaves Enabled false.
            if (source.Remain != null)
            {
                // 会計制限語彙
                if (source.Remain.AccountLimitation != null)
                {
                    // 残数有効／無効
                    Charge.Enabled = OAPConvert.ONOFF(source.Remain.AccountLimitation.Entry);

                    // 残数
                    m_Charge.Remaining = decimal.Parse(source.Remain.AccountLimitation.AccountLimit, CultureInfo.InvariantCulture);
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// チャージ制限
        /// </summary>
        public ChargeLimitInfo Charge
        {
            // The getters expose the live objects, so changes made through them show up in the
            // next ToCounterTicket.
            get { return m_Charge; }
        }

        /// <summary>
        /// ユーザーボックスの制限
        /// </summary>
        public BoxLimitInfo UserBox
        {
            get { return m_UserBox; }
        }

        /// <summary>
        /// グループボックスの制限
        /// </summary>
        public BoxLimitInfo GroupBox
        {
            get { return m_GroupBox; }
        }
    }
}
