/*
 * Models the reply to an account-map request and converts between a ChargeSettingInfo and the
 * ResGetAccountMap message. ToResGetAccountMap always writes the base result, and only when the
 * base Result flag is true adds per-job type flags and account maps for copy, print, scan and up
 * to four fax lines. Parse does the reverse: it keeps the received message in BaseObject, hands
 * its Result to the base class, turns the type flags into Enabled values, and then parses each map
 * only for jobs marked enabled. Type flags must therefore be read before maps, which is the order
 * Parse uses.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapTypeNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ChargeSettingResponse　クラス
    /// チャージ関連設定応答
    /// </summary>
    public class ChargeSettingResponse : AuthDevResponse
    {
        /// <summary>
        /// ベースクラス
        /// </summary>
        private ResGetAccountMap m_BaseObject;

        /// <summary>
        /// チャージ関連設定
        /// </summary>
        private ChargeSettingInfo m_ChargeSetting;

        /// <summary>
        /// ChargeSettingResponse　クラス
        /// </summary>
        public ChargeSettingResponse()
        {
            // The settings object is created up front, so a handler can set values on
            // ChargeSetting without allocating it; the public setter can still replace it.
            m_MessageName = "DevResExtGetAccountMap";
            m_ChargeSetting = new ChargeSettingInfo();
        }
        #region パブリック
        /// <summary>
        /// 機能設定応答の作成
        /// </summary>
        /// <returns></returns>
        public ResGetAccountMap ToResGetAccountMap()
        {
            // A new message is built on every call, so repeated calls do not share lists.
            ResGetAccountMap result = new ResGetAccountMap();

            // The result section is written whether or not the request succeeded.
            result.Result = ToResult();

            // On a failed result the reply carries only the result section, with AccountMapType
            // and AccountMap left null.
            if (Result)
            {
                // アカウントマップ種別語彙
                result.AccountMapType = new AccountMapType();
                // アカウントマップ語彙
                result.AccountMap = new AccountMap();
                #region コピージョブ
                // コピージョブ課金有効／無効 
                if (m_ChargeSetting.Copy.Enabled)
                {
                    // 有効
                    result.AccountMapType.CopyMapType = "1";

                    // コピージョブアカウントマップ語彙
                    result.AccountMap.CopyMap = m_ChargeSetting.Copy.ToCopyMap();
                }
                else
                {
                    // 無効
                    result.AccountMapType.CopyMapType = "2";
                }
                #endregion
                #region プリントジョブ
                // プリントジョブ課金有効／無効 
                if (m_ChargeSetting.Print.Enabled)
                {
                    // 有効
                    result.AccountMapType.PrintMapType = "1";

                    // プリントジョブアカウントマップ語彙
                    result.AccountMap.PrintMap = m_ChargeSetting.Print.ToPrintMap();
                }
                else
                {
                    // 無効
                    result.AccountMapType.PrintMapType = "2";
                }
                #endregion
                #region スキャンジョブ
                // スキャンジョブ課金有効／無効 
                if (m_ChargeSetting.Scan.Enabled)
                {
                    // 有効
                    result.AccountMapType.ScanMapType = "1";

                    // スキャンジョブアカウントマップ語彙
                    result.AccountMap.ScanMap = m_ChargeSetting.Scan.ToScanMap();
                }
                else
                {
                    // 無効
                    result.AccountMapType.ScanMapType = "2";
                }
                #endregion
                #region ファクスジョブ
                // ファクスジョブ課金有効／無効 
                if (m_ChargeSetting.FaxLine1.Enabled)
                {
                    // 有効
                    result.AccountMapType.FaxMapType = "1";

                    // ファクスジョブアカウントマップ語彙
                    if (result.AccountMap.FaxMapList == null)
                    {
                        // The fax list is created by whichever enabled line comes first, so it
                        // stays null when no fax line is enabled.
                        result.AccountMap.FaxMapList = new FaxMapList();
                    }
                    result.AccountMap.FaxMapList.Add(m_ChargeSetting.FaxLine1.ToFaxMap());
                }
                else
                {
                    // 無効
                    result.AccountMapType.FaxMapType = "2";
                }
                if (m_ChargeSetting.FaxLine2.Enabled)
                {
                    // 有効
                    result.AccountMapType.FaxMapType = "1";

                    // ファクスジョブアカウントマップ語彙
                    if (result.AccountMap.FaxMapList == null)
                    {
                        result.AccountMap.FaxMapList = new FaxMapList();
                    }
                    result.AccountMap.FaxMapList.Add(m_ChargeSetting.FaxLine2.ToFaxMap());
                }
                if (m_ChargeSetting.FaxLine3.Enabled)
                {
                    // 有効
                    result.AccountMapType.FaxMapType = "1";

                    // ファクスジョブアカウントマップ語彙
                    if (result.AccountMap.FaxMapList == null)
                    {
                        result.AccountMap.FaxMapList = new FaxMapList();
                    }
                    result.AccountMap.FaxMapList.Add(m_ChargeSetting.FaxLine3.ToFaxMap());
                }
                if (m_ChargeSetting.FaxLine4.Enabled)
                {
                    // 有効
                    result.AccountMapType.FaxMapType = "1";

                    // ファクスジョブアカウントマップ語彙
                    if (result.AccountMap.FaxMapList == null)
                    {
                        result.AccountMap.FaxMapList = new FaxMapList();
                    }
                    result.AccountMap.FaxMapList.Add(m_ChargeSetting.FaxLine4.ToFaxMap());
                }
                #endregion
            }

            return result;
        }
        /// <summary>
        /// 機能設定応答の解析
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ResGetAccountMap source)
        {
            #region 引数のチェック
            // A null message is rejected before anything is stored.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            #endregion
            #region ベースクラスの保存
            m_BaseObject = source;
            #endregion
            #region Successの解析
            if (source.Result != null)
            {
                // The base class parses the result section, which sets the Result flag that
                // ToResGetAccountMap checks.
                base.Parse(source.Result);
            }
            #endregion
            // Without AccountMapType, every Enabled flag keeps its current value, and the maps
            // below are then parsed only for jobs already enabled.
            if (source.AccountMapType != null)
            {
                // コピージョブ課金有効／無効
                m_ChargeSetting.Copy.Enabled = OAPConvert.ONOFF(source.AccountMapType.CopyMapType);
                // プリントジョブ課金有効／無効
                m_ChargeSetting.Print.Enabled = OAPConvert.ONOFF(source.AccountMapType.PrintMapType);
                // スキャンジョブ課金有効／無効
                m_ChargeSetting.Scan.Enabled = OAPConvert.ONOFF(source.AccountMapType.ScanMapType);
                // ファクスジョブ課金有効／無効
                m_ChargeSetting.FaxLine1.Enabled = OAPConvert.ONOFF(source.AccountMapType.FaxMapType);
                // The message has a single fax type flag, so all four fax lines receive the same
                // Enabled value.
                m_ChargeSetting.FaxLine2.Enabled = OAPConvert.ONOFF(source.AccountMapType.FaxMapType);
                m_ChargeSetting.FaxLine3.Enabled = OAPConvert.ONOFF(source.AccountMapType.FaxMapType);
                m_ChargeSetting.FaxLine4.Enabled = OAPConvert.ONOFF(source.AccountMapType.FaxMapType);
            }
            // Each map is parsed only when its job was marked enabled above; a map present for a
            // disabled job is ignored.
            if (source.AccountMap != null)
            {
                // コピージョブアカウントマップ語彙
                if (m_ChargeSetting.Copy.Enabled && source.AccountMap.CopyMap != null)
                {
                    m_ChargeSetting.Copy.Parse(source.AccountMap.CopyMap);
                }
                // プリントジョブアカウントマップ語彙
                if (m_ChargeSetting.Print.Enabled && source.AccountMap.PrintMap != null)
                {
                    m_ChargeSetting.Print.Parse(source.AccountMap.PrintMap);
                }
                // スキャンジョブアカウントマップ語彙
                if (m_ChargeSetting.Scan.Enabled && source.AccountMap.ScanMap != null)
                {
                    m_ChargeSetting.Scan.Parse(source.AccountMap.ScanMap);
                }
                // ファクスジョブアカウントマップ語彙
                if (source.AccountMap.FaxMapList != null)
                {
                    if (source.AccountMap.FaxMapList.FaxMap != null)
                    {
                        // ArraySize is parsed on every iteration and sets how many entries are
                        // considered. A null or non-numeric ArraySize throws here.
                        for (int i = 0; i < int.Parse(source.AccountMap.FaxMapList.ArraySize); i++)
                        {
                            // Entry i goes to fax line i+1 by position. Indexes above 3 match no
                            // case and are skipped, so at most four entries are used.
                            switch(i)
                            {
                                case  0:
                                    // The Length check keeps the index inside the FaxMap array
                                    // when ArraySize is larger than the array actually received.
                                    if (m_ChargeSetting.FaxLine1.Enabled && source.AccountMap.FaxMapList.FaxMap.Length >= 1)
                                    {
                                        m_ChargeSetting.FaxLine1.Parse(source.AccountMap.FaxMapList.FaxMap[i]);
                                    }
                                    break;
                                case  1:
                                    if (m_ChargeSetting.FaxLine2.Enabled && source.AccountMap.FaxMapList.FaxMap.Length >= 2)
                                    {
                                        m_ChargeSetting.FaxLine2.Parse(source.AccountMap.FaxMapList.FaxMap[i]);
                                    }
                                    break;
                                case  2:
                                    if (m_ChargeSetting.FaxLine3.Enabled && source.AccountMap.FaxMapList.FaxMap.Length >= 3)
                                    {
                                        m_ChargeSetting.FaxLine3.Parse(source.AccountMap.FaxMapList.FaxMap[i]);
                                    }
                                    break;
                                case  3:
                                    if (m_ChargeSetting.FaxLine4.Enabled && source.AccountMap.FaxMapList.FaxMap.Length >= 4)
                                    {
                                        m_ChargeSetting.FaxLine4.Parse(source.AccountMap.FaxMapList.FaxMap[i]);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// チャージ関連設定
        /// </summary>
        public ChargeSettingInfo ChargeSetting
        {
            // The setter lets a handler swap in a whole ChargeSettingInfo. A null value makes
            // ToResGetAccountMap or Parse throw once they reach the settings.
            get { return m_ChargeSetting; }
            set { m_ChargeSetting = value; }
        }

        /// <summary>
        /// ベースクラス
        /// </summary>
        public ResGetAccountMap BaseObject
        {
            get { return m_BaseObject; }
            // The setter allows the stored message to be replaced without parsing it, so
            // afterwards it need not match ChargeSetting.
            set { m_BaseObject = value; }
        }

    }
}
