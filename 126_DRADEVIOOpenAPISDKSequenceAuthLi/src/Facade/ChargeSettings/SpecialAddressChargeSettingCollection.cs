/*
 * Keeps an ordered list of special-address charge settings; unlike the scan document collection,
 * its indexer reads and writes by position.
 */
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// 特殊宛先に対する課金設定のコレクションを扱います。
    /// </summary>
    public class SpecialAddressChargeSettingCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SpecialAddressChargeSettingCollection()
            : base()
        { }

        /// <summary>
        /// 課金設定を追加します。
        /// </summary>
        /// <param name="id">SpecialAddressID</param>
        /// <param name="credit">課金設定</param>
        /// <returns>追加した課金設定のインデックス</returns>
        public int Add(int id, decimal credit)
        {
            // Builds the setting from the pair and returns its position, so Add(5, 2.5m) on an
            // empty collection returns 0.
            return this.List.Add(new SpecialAddressChargeSetting(id,credit));
        }


        /// <summary>
        /// 課金設定を追加します。
        /// </summary>
        /// <param name="credit">課金設定</param>
        /// <returns>追加した課金設定のインデックス</returns>
        public int Add(SpecialAddressChargeSetting credit)
        {
            return this.List.Add(credit);
        }

        /// <summary>
        /// インデキサを取得します。
        /// </summary>
        /// <param name="index">課金設定の番号</param>
        /// <returns>課金設定</returns>
        public SpecialAddressChargeSetting this[int index]
        {
            get
            {
                // The index is a position, not a SpecialAddressID; a position outside the list
                // makes CollectionBase throw an ArgumentOutOfRangeException.
                return (SpecialAddressChargeSetting)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

    }
}
