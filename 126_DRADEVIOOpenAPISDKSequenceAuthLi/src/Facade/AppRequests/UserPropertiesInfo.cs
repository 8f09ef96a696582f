/*
 * Turns the per-user part of a user-properties response into objects. UserAcquisitionInfo.Parse
 * reads the detail type and builds one UserPropertiesInfo for each AttributeInfoExistenceResult.
 * Each UserPropertiesInfo holds the user ID and two integer flags for Box and cache data, and they
 * are collected in a UserPropertiesInfoCollection. That collection is a typed wrapper over
 * CollectionBase that offers only adding and indexed reading.
 */
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// SERVICE属性存在有無情報のコレクションクラス
    /// </summary>
    public class UserPropertiesInfoCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// 追加
        /// </summary>
        public int Add(UserPropertiesInfo value)
        {
            // Returns the index the item was stored at, as IList.Add does; the first item gets 0.
            return this.List.Add(value);
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        public UserPropertiesInfo this[int index]
        {
            // The stored object is cast back to UserPropertiesInfo. An index outside 0 to Count-1
            // throws ArgumentOutOfRangeException.
            get { return (UserPropertiesInfo)this.List[index]; }
        }

    }
    /// <summary>
    /// SERVICE属性存在有無情報
    /// </summary>
    public class UserPropertiesInfo
    {
        #region member
        /// <summary>
        /// ID
        /// </summary>
        private string m_ID;
        /// <summary>
        /// Box情報
        /// </summary>
        private int m_BoxInformation;
        /// <summary>
        /// Cache情報
        /// </summary>
        private int m_CacheInformation;
        #endregion

        #region constructor
        /// <summary>
        /// UserPropertiesInfo Constructor
        /// </summary>
        public UserPropertiesInfo()
        {
            // A new entry has an empty ID and both flags at 0 until Parse supplies values.
            m_ID = string.Empty;
            m_BoxInformation = 0;
            m_CacheInformation = 0;
        }
        #endregion
        /// <summary>
        /// AttributeInfoExistenceResult を UserPropertiesInfoに変換処理
        /// </summary>
        /// <param name="source">AttributeInfoExistenceResult  </param>
        public void Parse(AttributeInfoExistenceResult source)
        {
            // 入力チェック
            if (source == null)
            {
                // A null entry inside the result array reaches this check and stops
                // UserAcquisitionInfo.Parse partway, after its list has already been cleared.
                throw new SDKLibraryArgumentNullException("source");
            }
            // Each field is replaced only when the source has it; null leaves the current value.
            if (source.ID != null)
            {
                this.m_ID = source.ID;
            }
            if (source.BoxInformation != null)
            {
                // The flag text is parsed as an int, so "1" becomes 1 and non-numeric text throws
                // FormatException.
                this.m_BoxInformation = (int.Parse(source.BoxInformation));
            }
            if (source.CacheInformation != null)
            {
                this.m_CacheInformation = (int.Parse(source.CacheInformation));
            }
        }

        #region プロパティ
        /// <summary>
        /// IDプロパティ
        /// </summary>
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// Box情報プロパティ
        /// </summary>
        public int BoxInformation
        {
            get { return m_BoxInformation; }
            set { m_BoxInformation = value; }
        }
        /// <summary>
        /// Cache情報プロパティ
        /// </summary>
        public int CacheInformation
        {
            get { return m_CacheInformation; }
            set { m_CacheInformation = value; }
        }
        #endregion
    }
    /// <summary>
    /// ユーザ属性取得のリクエストのレスポンス
    /// </summary>
    public class UserAcquisitionInfo
    {
        #region member
        /// <summary>
        /// 取得種別
        /// </summary>
        private GetDetailType m_GetDetailType;
        /// <summary>
        /// 機器情報（ユーザ毎有無）
        /// </summary>
        private UserPropertiesInfoCollection m_UserPropertiesInfo;
        #endregion

        #region constructor
        /// <summary>
        /// UserAcquisitionInfo Constructor
        /// </summary>
        public UserAcquisitionInfo()
        {
            // The default detail type here is EachUser, and the list starts empty rather than
            // null.
            m_GetDetailType = GetDetailType.EachUser;
            m_UserPropertiesInfo = new UserPropertiesInfoCollection();
        }
        #endregion

        /// <summary>
        /// ResGetUserProperties を UserAcquisitionInfoに変換処理
        /// </summary>
        /// <param name="source">ResGetUserProperties  </param>
        public void Parse(IF.ResGetUserPropertiesNS.ResGetUserProperties source)
        {
            // 入力チェック
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            if (source.GetDetailType != null)
            {

                // The received detail type overwrites the default. It is cast without a range
                // check, and non-numeric text throws.
                this.m_GetDetailType = (GetDetailType)(int.Parse(source.GetDetailType));
            }

            if (source.EachUserAcquisitionDetail != null)
            {
                // When EachUserAcquisitionDetail or its result array is missing, the list keeps
                // its previous contents.
                if ((source.EachUserAcquisitionDetail.AttributeInfoExistenceResult != null))
                {
                    // A list nulled through the setter is recreated, and clearing it makes a
                    // repeated Parse replace the previous entries.
                    if (m_UserPropertiesInfo == null)
                    {
                        m_UserPropertiesInfo = new UserPropertiesInfoCollection();
                    }
                    m_UserPropertiesInfo.Clear();

                    // One UserPropertiesInfo is built per result, in order. A result array that is
                    // present but empty leaves the list empty.
                    for (int loop = 0; loop < source.EachUserAcquisitionDetail.AttributeInfoExistenceResult.Length; loop++)
                    {
                        UserPropertiesInfo workInfo = new UserPropertiesInfo();
                        workInfo.Parse(source.EachUserAcquisitionDetail.AttributeInfoExistenceResult[loop]);
                        m_UserPropertiesInfo.Add(workInfo);
                    }
                }
            }
        }

        #region プロパティ
        /// <summary>
        /// 取得種別プロパティ
        /// </summary>
        public GetDetailType GetDetailType
        {
            get { return m_GetDetailType; }
            set { m_GetDetailType = value; }
        }

        /// <summary>
        /// 機器情報（ユーザ毎有無）プロパティ
        /// </summary>
        public UserPropertiesInfoCollection UserPropertiesInfoList
        {
            get { return m_UserPropertiesInfo; }
            set { m_UserPropertiesInfo = value; }
        }
        #endregion
    }
}
