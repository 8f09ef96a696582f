/*
 * Keeps a list of scan document charge settings that is added to by position but read back by each
 * setting's ID.
 */
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// 宛先種別に対する課金設定のコレクションを扱います。
    /// </summary>
    public class ScanDocumentChargeSettingCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ScanDocumentChargeSettingCollection()
            : base()
        { }

        /// <summary>
        /// 課金設定を追加します。
        /// </summary>
        /// <param name="credit">課金設定</param>
        /// <returns>追加した課金設定のインデックス</returns>
        public int Add(ScanDocumentChargeSetting credit)
        {
            return this.List.Add(credit);
        }

        /// <summary>
        /// インデキサを取得します。
        /// </summary>
        /// <param name="documentSizeID">課金設定の ID</param>
        /// <returns>宛先に対する課金設定</returns>
        public ScanDocumentChargeSetting this[int documentSizeID]
        {
            // The indexer searches by ID, not by position: with entries whose IDs are 3 and 7,
            // this[7] returns the second entry and this[0] returns null. When IDs repeat, the
            // first match wins.
            get
            {
                foreach (ScanDocumentChargeSetting item in this.List)
                {
                    if (item.ID == documentSizeID)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

    }
}
