/*
 * Converts a clear-user-properties result between the wire tree and facade objects. The report
 * holds a collection of per-user results, each with optional box and cache outcomes. Parse walks
 * down the tree, creating one UserProcessInfo per UserInformation, which in turn parses its box
 * and cache elements. The To methods walk back up and build new wire objects. Every Parse
 * overwrites only fields present in its source, so values that were not sent keep their defaults
 * or earlier values.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ClearUserPropertiesReportクラス
    /// </summary>
    public class ClearUserPropertiesReport : AuthDevReport
    {
        #region メンバ変数の宣言
 
        
        /// <summary>
        /// Null until a Parse sees user information, and it stays null when no source has any.
        /// </summary>
        private UserProcessInfoCollection m_UserProcessInfo;

        /// <summary>
        /// Holds the very source object passed to the last Parse call.
        /// </summary>
        private RptClearUserPropertiesResult m_BaseObject;

        #endregion

        #region Constructor
        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="report">ユーザー情報初期化結果通知</param>
        public ClearUserPropertiesReport(RptClearUserPropertiesResult report)
        {
            // Message名の設定
            m_MessageName = "DevRptExtClearUserPropertiesResult";
            // Runs after the message name is set; a null report throws ArgumentNullException here.
            Parse(report);
          
        } 
        #endregion

        #region Method for RptClearUserProperties
        /// <summary>
        /// RptClearUserPropertiesに変換する。
        /// </summary>
        /// <returns>RptClearUserProperties</returns>
        public RptClearUserPropertiesResult ToRptClearUserProperties()
        {
            RptClearUserPropertiesResult report = new RptClearUserPropertiesResult();
            report.DeviceInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.DeviceInformation();
            report.DeviceInformation.DeviceID = m_MacAddress;

            // With no collection the ProcessResultInfo element stays null. An empty collection
            // gives an empty ProcessResultInfo, and null entries are skipped.
            if (m_UserProcessInfo != null)
            {
                report.ProcessResultInfo = new ProcessResultInfo();
                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation report1;
                foreach (UserProcessInfo r in m_UserProcessInfo)
                {
                    if (r != null)
                    {
                        report1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation();
                        report1 = r.ToUserInformation();
                        report.ProcessResultInfo.Add(report1);
                    }
                }
            }
            return report;
        }

        /// <summary>
        /// RptClearUserPropertiesResultオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うRptClearUserPropertiesResultオブジェクト</param>
        public void Parse(RptClearUserPropertiesResult source)
        {
            // 必須チェック
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
             // Stored before the field checks, so BaseObject follows the latest source even when
             // that source carries no device or user data.
             m_BaseObject = source;
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }

            if (source.ProcessResultInfo != null
                && source.ProcessResultInfo.UserInformation != null)
            {
                // The collection is created once and cleared on each parse, so parsing again
                // replaces entries instead of appending them. A source without user information
                // leaves the earlier entries in place. Three UserInformation elements give three
                // entries, at indexes 0 to 2.
                if (m_UserProcessInfo == null)
                {
                    m_UserProcessInfo = new UserProcessInfoCollection();
                }

                m_UserProcessInfo.Clear();
                for (int i = 0; i < source.ProcessResultInfo.UserInformation.Length; ++i)
                {
                    UserProcessInfo obj = new UserProcessInfo();
                    // A null array element makes UserProcessInfo.Parse throw
                    // SDKLibraryArgumentNullException, leaving the collection only partly filled.
                    obj.Parse(source.ProcessResultInfo.UserInformation[i]);
                    m_UserProcessInfo.Add(obj);
                }
            }

        } 
        #endregion

        #region Properties

        /// <summary>
        /// ユーザー情報処理結果プロパティの取得
        /// </summary>
        /// <returns>ユーザー情報処理結果</returns>
        public UserProcessInfoCollection UserProcessInfo
        {
            // Returns the live collection, so a caller holding it sees the effect of later parses.
            get { return m_UserProcessInfo; }
        }

        public RptClearUserPropertiesResult BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }

    /// <summary>
    /// Holds the outcome of the box part of one user's cleanup. The defaults are Delete, success
    /// and zero items, which is what ToBoxInformation emits for anything never parsed.
    /// </summary>
    public class BoxProcessInfo
    {
        #region メンバ変数の宣言

        // Box Process Type
        private DeleteBoxProcessType m_BoxProcessType;

        // Box Process Result
        private bool m_BoxProcessResult;

        // No of Box User property managed
        private int m_NoOfBoxProcessed;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BoxProcessInfo()
        {
            m_BoxProcessType = DeleteBoxProcessType.Delete;
            m_BoxProcessResult = true;
            m_NoOfBoxProcessed = 0;
        }

        /// <summary>
        /// BoxInformationタイプに変換する。
        /// </summary>
        /// <returns>BoxInformation</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.BoxInformation ToBoxInformation()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.BoxInformation result =
                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.BoxInformation();

            // Written as text: the process type becomes its enum number, and a count of 5 becomes
            // "5".
            result.BoxProcessType = ((int)m_BoxProcessType).ToString();
            result.BoxProcessResult = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(m_BoxProcessResult);
            result.NoOfBoxProcessed = m_NoOfBoxProcessed.ToString();

            return result;
        }

        /// <summary>
        /// BoxInformationオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うBoxInformationオブジェクト</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.BoxInformation source)
        {
            // Throws the SDK's own null-argument exception, unlike the report, which throws
            // ArgumentNullException.
            if (source == null)
                throw new SDKLibraryArgumentNullException("source");

            // Each element overwrites only when present. A non-numeric type or count throws
            // FormatException, and the type number is cast without checking that the enum defines
            // it.
            if (source.BoxProcessType != null)
            {
                m_BoxProcessType = (DeleteBoxProcessType)int.Parse(source.BoxProcessType);
            }
            if (source.BoxProcessResult != null)
            {
                m_BoxProcessResult = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(source.BoxProcessResult);
            }
            if (source.NoOfBoxProcessed != null)
            {
                m_NoOfBoxProcessed = int.Parse(source.NoOfBoxProcessed);
            }
        }

        #region 公開プロパティ

        public DeleteBoxProcessType BoxProcessType
        {
            get { return m_BoxProcessType; }
            set { m_BoxProcessType = value; }
        }

        public bool BoxProcessResult
        {
            get { return m_BoxProcessResult; }
            set { m_BoxProcessResult = value; }
        }

        public int NoOfBoxProcessed
        {
            get { return m_NoOfBoxProcessed; }
            set { m_NoOfBoxProcessed = value; }
        }

        #endregion
    }

    /// <summary>
    /// The cache counterpart of BoxProcessInfo, with the same defaults, conversion and parse rules:
    /// Delete, success and zero until parsed.
    /// </summary>
    public class CacheProcessInfo
    {
        #region メンバ変数の宣言

        // Cache Process Type
        private DeleteCacheProcessType m_CacheProcessType;

        // Cache Process Result
        private bool m_CacheProcessResult;

        // No of Data user property managed
        private int m_NoOfCacheProcessed;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CacheProcessInfo()
        {
            m_CacheProcessType = DeleteCacheProcessType.Delete;
            m_CacheProcessResult = true;
            m_NoOfCacheProcessed = 0;
        }

        /// <summary>
        /// CacheInformationタイプに変換する。
        /// </summary>
        /// <returns>CacheInformationタイプ</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.CacheInformation ToCacheInformation()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.CacheInformation result =
                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.CacheInformation();

            // Same formatting as the box outcome, so 12 cached items give "12".
            result.CacheProcessType = ((int)m_CacheProcessType).ToString();
            result.CacheProcessResult = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(m_CacheProcessResult);
            result.NoOfCacheProcessed = m_NoOfCacheProcessed.ToString();

            return result;
        }

        /// <summary>
        /// CacheInformationオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うCacheInformationオブジェクト</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.CacheInformation source)
        {
            if (source == null)
                throw new SDKLibraryArgumentNullException("source");

            // Absent elements keep their current values; non-numeric text throws FormatException.
            if (source.CacheProcessType != null)
            {
                m_CacheProcessType = (DeleteCacheProcessType)int.Parse(source.CacheProcessType);
            }
            if (source.CacheProcessResult != null)
            {
                m_CacheProcessResult = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(source.CacheProcessResult);
            }
            if (source.NoOfCacheProcessed != null)
            {
                m_NoOfCacheProcessed = int.Parse(source.NoOfCacheProcessed);
            }
        }

        #region 公開プロパティ

        public DeleteCacheProcessType CacheProcessType
        {
            get { return m_CacheProcessType; }
            set { m_CacheProcessType = value; }
        }

        public bool CacheProcessResult
        {
            get { return m_CacheProcessResult; }
            set { m_CacheProcessResult = value; }
        }

        public int NoOfCacheProcessed
        {
            get { return m_NoOfCacheProcessed; }
            set { m_NoOfCacheProcessed = value; }
        }


        #endregion
    }
    /// <summary>
    /// A typed list over CollectionBase that holds the per-user results of one report.
    /// </summary>
    public class UserProcessInfoCollection :
        System.Collections.CollectionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserProcessInfoCollection()
        {

        }

        /// <summary>
        /// コレクションに関連付けられているUserProcessInfoを追加します。
        /// </summary>
        /// <param name="value">追加するUserProcessInfo</param>
        /// <returns>関連付け操作を行ったCollectionのインデックス</returns>
        public int Add(UserProcessInfo value)
        {
            // Returns the zero-based position of the new entry: 0 for the first add, 1 for the
            // second.
            return List.Add(value);
        }

        /// <summary>
        /// コレクションのindex番目の要素を取得します。
        /// </summary>
        public UserProcessInfo this[int index]
        {
            // The indexer is read-only. An index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException from the underlying list.
            get { return (UserProcessInfo)List[index]; }
        }


    }
    /// <summary>
    /// Holds one user's result: an ID plus box and cache outcomes, either of which is null when its
    /// wire element was missing.
    /// </summary>
    public class UserProcessInfo
    {
        #region メンバ変数の宣言

        // ID
        private string m_ID;

        // BoxProcessInfo
        private BoxProcessInfo m_BoxProcessInfo;

        // CacheProcessInfo
        private CacheProcessInfo m_CacheProcessInfo;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserProcessInfo()
        {
            // The ID starts empty rather than null, so a user that was never parsed converts with
            // an empty ID.
            m_ID = string.Empty;
            m_BoxProcessInfo = null;
            m_CacheProcessInfo = null;
        }

        /// <summary>
        /// UserInformationタイプに変換する。
        /// </summary>
        /// <returns>UserInformationタイプ</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation ToUserInformation()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation result =
                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation();

            result.ID = m_ID;
            // ProcessResult is created by whichever part exists first; with neither a box nor a
            // cache outcome it stays null.
            if (m_BoxProcessInfo != null)
            {
                result.ProcessResult = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.ProcessResult();
                result.ProcessResult.BoxInformation = m_BoxProcessInfo.ToBoxInformation();
            }

            if (m_CacheProcessInfo != null)
            {
                if (result.ProcessResult == null)
                {
                    result.ProcessResult = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.ProcessResult();
                }

                // Added to the same ProcessResult when the box outcome already created one.
                result.ProcessResult.CacheInformation = m_CacheProcessInfo.ToCacheInformation();
            }

            return result;
        }

        /// <summary>
        /// UserInformationオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うUserInformationオブジェクト</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation source)
        {
            if (source == null)
                throw new SDKLibraryArgumentNullException("source");

            // A null ID keeps the current value, which is the empty default on a new object.
            if (source.ID != null)
            {
                m_ID = source.ID;
            }
            if (source.ProcessResult != null
                && source.ProcessResult.BoxInformation != null)
            {
                // Existing box and cache objects are reused, so a second parse lays new values
                // over the old ones instead of starting fresh.
                if (m_BoxProcessInfo == null)
                {
                    m_BoxProcessInfo = new BoxProcessInfo();
                }

                m_BoxProcessInfo.Parse(source.ProcessResult.BoxInformation);
            }
            if (source.ProcessResult != null
                && source.ProcessResult.CacheInformation != null)
            {
                if (m_CacheProcessInfo == null)
                {
                    m_CacheProcessInfo = new CacheProcessInfo();
                }

                m_CacheProcessInfo.Parse(source.ProcessResult.CacheInformation);
            }
        }

        #region 公開プロパティ

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Settable, so callers can attach or drop the box outcome before converting; null leaves
        /// BoxInformation out of the result.
        /// </summary>
        public BoxProcessInfo BoxProcessInfo
        {
            get { return m_BoxProcessInfo; }
            set { m_BoxProcessInfo = value; }
        }

        /// <summary>
        /// Likewise, null here leaves CacheInformation out of ToUserInformation's result.
        /// </summary>
        public CacheProcessInfo CacheProcessInfo
        {
            get { return m_CacheProcessInfo; }
            set { m_CacheProcessInfo = value; }
        }

        #endregion
    }
}
