/*
 * Wraps an Account payload that carries charges for one job kind (copy, print, scan or fax), and
 * totals those charges. Parse picks the first non-null section in the order Copy, Print, Scan,
 * Fax, records it as JobType, and parses only that section. The other three stay as fresh, empty
 * info objects. ToAccount writes back only the section for JobType. Total sums that section's
 * document charges plus its extra charges. The constructor calls Parse, so a null Account throws
 * ArgumentNullException during construction.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金情報クラス
    /// </summary>
    public class ChargeInfo
    {
        /// <summary>
        /// 課金種別
        /// </summary>
        private NotifyJobType m_JobType;
        /// <summary>
        /// コピー課金情報
        /// </summary>
        private CopyChargeInfo m_Copy;
        /// <summary>
        /// プリント課金情報
        /// </summary>
        private PrintChargeInfo m_Print;
        /// <summary>
        /// スキャナ課金情報
        /// </summary>
        private ScanChargeInfo m_Scan;
        /// <summary>
        /// FAX課金情報
        /// </summary>
        private FaxChargeInfo m_Fax;

        /// <summary>
        /// 課金情報クラスのコンストラクタ
        /// </summary>
        /// <param name="source">課金情報クラス</param>
        public ChargeInfo(Account source)
        {
            // Copy is the fallback. If every section of the Account is null, Parse sets no job
            // type and JobType reports Copy.
            m_JobType = NotifyJobType.Copy;
            Parse(source);
        }

        /// <summary>
		/// 課金状績情報データへ変換
		/// </summary>
		/// <returns>アカウント情報</returns>
        public Account ToAccount()
        {
            Account account = new Account();
            // Only the section named by JobType is written, so ToAccount yields an Account with a
            // single filled section.
            switch (m_JobType)
            {
            case NotifyJobType.Copy: account.Copy       = m_Copy.ToCopy();      break;
            case NotifyJobType.Print: account.Print     = m_Print.ToPrint();    break;
            case NotifyJobType.Scan: account.Scan       = m_Scan.ToScan();      break;
            case NotifyJobType.Fax: account.Fax         = m_Fax.ToFax();        break;
            }
            return account;
        }
		/// <summary>
        /// 課金状績情報現在のユーザー情報データ解析
		/// </summary>
		/// <param name="source">現在のユーザー情報</param>
		public void Parse(Account source)
		{
			// 引数チェック
			if (source == null)
			{
				// The null check comes before any field is touched, so a failed call leaves the
				// previous charge data intact.
				throw new ArgumentNullException(@"source");
			}

            // All four objects are recreated on each Parse, so a second call discards earlier
            // data, and the unchosen kinds are empty objects rather than null.
            m_Copy = new CopyChargeInfo();
            m_Print = new PrintChargeInfo();
            m_Scan = new ScanChargeInfo();
            m_Fax = new FaxChargeInfo();
            // The order of checks sets priority. An Account that carries both Copy and Print is
            // treated as a copy job, and its Print part is ignored.
            if (source.Copy != null)
            {
                m_JobType = NotifyJobType.Copy;
                m_Copy.Parse(source.Copy);
            }
            else if (source.Print != null)
            {
                m_JobType = NotifyJobType.Print;
                m_Print.Parse(source.Print);
            }
            else if (source.Scan != null)
            {
                m_JobType = NotifyJobType.Scan;
                m_Scan.Parse(source.Scan);
            }
            else if (source.Fax != null)
            {
                m_JobType = NotifyJobType.Fax;
                m_Fax.Parse(source.Fax);
            }
		}

        /// <summary>
        /// 課金ジョブ種別プロパティ
        /// </summary>
        public NotifyJobType JobType
        {
            get
            {
                return m_JobType;
            }
        }
        /// <summary>
        /// コピー課金情報プロパティ
        /// </summary>
        public CopyChargeInfo Copy
        {
            get
            {
                return m_Copy;
            }
        }
        /// <summary>
        /// プリント課金情報プロパティ
        /// </summary>
        public PrintChargeInfo Print
        {
            get
            {
                return m_Print;
            }
        }
        /// <summary>
        /// スキャナ送信課金情報プロパティ
        /// </summary>
        public ScanChargeInfo Scan
        {
            get
            {
                return m_Scan;
            }
        }
        /// <summary>
        /// FAX課金情報プロパティ
        /// </summary>
        public FaxChargeInfo Fax
        {
            get
            {
                return m_Fax;
            }
        }

        /// <summary>
        /// 課金者情報 合計プロパティ
        /// </summary>
        public decimal Total
        {
            get
            {
                // Sums in decimal. Example: a copy job with documents charged 100 and 50,
                // one-point staple 20 and all other finishing 0 gives 170.
                decimal total = 0;
                switch (m_JobType)
                {
                case NotifyJobType.Copy:
                    foreach(DocumentCharge documentCharge in m_Copy.Documents)
                    {
                        // 課金小計
                        total += documentCharge.Charge;
                    }
                    // フィニッシュメント情報
                    // 2つ折り
                    total += m_Copy.FinishUp.BookletFold.Charge;
                    // 複数箇所ホッチキス
                    total += m_Copy.FinishUp.MultiPointStaple.Charge;
                    // 1箇所ホッチキス
                    total += m_Copy.FinishUp.OnePointStaple.Charge;
                    // その他折り
                    total += m_Copy.FinishUp.OtherFold.Charge;
                    // 穴あけ
                    total += m_Copy.FinishUp.Punch.Charge;
                    break;
                // Print adds the same items as copy, plus the special address charge.
                case NotifyJobType.Print:
                    foreach(DocumentCharge documentCharge in m_Print.Documents)
                    {
                        // 課金小計
                        total += documentCharge.Charge;
                    }
                    // フィニッシュメント情報
                    // 2つ折り
                    total += m_Print.FinishUp.BookletFold.Charge;
                    // 複数箇所ホッチキス
                    total += m_Print.FinishUp.MultiPointStaple.Charge;
                    // 1箇所ホッチキス
                    total += m_Print.FinishUp.OnePointStaple.Charge;
                    // その他折り
                    total += m_Print.FinishUp.OtherFold.Charge;
                    // 穴あけ
                    total += m_Print.FinishUp.Punch.Charge;
                    // 印刷特管課金情報
                    total += m_Print.SpecialAddress.Charge;
                    break;
                // Scan has no finishing. It adds every document charge and every special address
                // charge.
                case NotifyJobType.Scan:
                    foreach(ScanDocumentCharge scanDocumentCharge in m_Scan.Documents)
                    {
                        // スキャン課金情報
                        total += scanDocumentCharge.Charge;
                    }
                    foreach(SpecialAddressCharge specialAddressCharge in m_Scan.SpecialAddresses)
                    {
                        // スキャン送信特管課金情報
                        total += specialAddressCharge.Charge;
                    }
                    break;
                // Fax adds the document charges plus the connect and communication charges.
                case NotifyJobType.Fax:
                    foreach(FaxDocumentCharge faxDocumentCharge in m_Fax.Documents)
                    {
                        // FAX受信課金情報課金小計
                        total += faxDocumentCharge.Charge;
                    }
                    // FAX通信課金
                    total += m_Fax.Connect;
                    // FAX通信課金
                    total += m_Fax.Communication;
                    break;
                }
                // If JobType matches none of the four cases, the total stays 0.
                return total;
            }
        }
	}
}
