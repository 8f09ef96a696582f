/*
 * Wraps a counter notification message. The constructor runs Parse, which reads a ReqNotifyCounter
 * into private fields and into the inherited device and node fields. The read-only properties
 * expose those fields, and ToReqNotifyCounter builds a new ReqNotifyCounter from them. JobInfo and
 * CounterInfo handle the job and counter sections. Static helpers convert the cached custom
 * authentication values between a ValueListList and a PanelScreenValue. Cost center, counter ID,
 * file name and the server-down flag are always reassigned, but most other fields change only when
 * their source part is present, so a second Parse merges into the earlier values.
 */
using System;
using System.Security.Permissions;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using User = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.User;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金管理API(SequenceLib)カウンタ通知リクエストクラスです。
    /// </summary>
    public class CounterNotifyRequest : AuthDevRequest
    {
        private string m_UserID = null;
        private string m_CostCenterID = null;
        private string m_LargeUserID = null;
        private string m_TrackID = null;
        private bool m_IsServerDown = false;
        /// <summary>
        /// Set only when Parse saw the server-down flag on together with a cache setting.
        /// </summary>
        private PanelScreenValue m_CacheCustomAuthInfo = null;
        private string m_CounterID = null;
        /// <summary>
        /// Null means no parameter list was received, and ToReqNotifyCounter then sends none.
        /// </summary>
        private int[] m_AuthenticationParameters = null;
        private JobInfo m_Job = null;
        private CounterInfo m_Counter = null;
        private ReqNotifyCounter m_BaseObject = null;
        private string m_FileName;

        #region constructor

        /// <summary>
        /// メソッド呼び出しに固有の情報からのカウンタ通知リクエストオブジェクトを生成します。
        /// </summary>
        /// <param name="request">メソッド呼び出しに固有の情報</param>
        public CounterNotifyRequest(ReqNotifyCounter request)
            : base()
        {
            // Same message name as SpecialUserCounterNotifyRequest, since both wrap
            // ReqNotifyCounter.
            m_MessageName = "DevReqExtNotifyCounter";

            // Parse throws ArgumentNullException for a null request, so construction fails instead
            // of yielding an empty object.
            this.Parse(request);
        }

        #endregion constructor

        #region public method
        /// <summary>
        /// カウンタ通知リクエストをメソッド呼び出しに固有の情報に変換します。
        /// </summary>
        /// <returns>メソッド呼び出しに固有の情報</returns>
        public virtual ReqNotifyCounter ToReqNotifyCounter()
        {
            // Builds a new message on every call without consulting BaseObject, so only values
            // held in fields reach the output.
            ReqNotifyCounter request = new ReqNotifyCounter();
            // Device, application registration, user and track sections are always created, even
            // when their IDs are null. Large user, custom auth, parameters, job and counter
            // sections are added only when set.
            request.DeviceInformation = new DeviceInformation();
            request.DeviceInformation.DeviceID = m_MacAddress;
            request.ApplicationRegistration = new ApplicationRegistration();
            request.ApplicationRegistration.Node = m_MfpNode;
            request.User = new User();
            request.User.ID = m_UserID;
            request.CostCenterID = m_CostCenterID;
            if (m_LargeUserID != null)
            {
                request.LargeUser = new LargeUser();
                request.LargeUser.ID = m_LargeUserID;
            }
            // Uses the same OFFON conversion as Parse, so the flag round-trips.
            request.ServerDownFlag = OAPConvert.OFFON(m_IsServerDown);
            if (m_CacheCustomAuthInfo != null)
            {
                request.CacheCustomAuthSetting = ToCacheCustomAuthSetting(m_CacheCustomAuthInfo);
            }
            request.NotifyCounterID = m_CounterID;
            request.Track = new Track();
            request.Track.ID = m_TrackID;
            request.FileName = m_FileName;
            if (m_AuthenticationParameters != null)
            {
                request.AnyParameterList = new AnyParameterList();
                // Each stored int is written as decimal text, for example 12 becomes "12". An
                // empty array yields an empty list, unlike null, which sends no list.
                foreach (int par in m_AuthenticationParameters)
                {
                    request.AnyParameterList.Add(par.ToString());
                }
            }
            if (m_Job != null)
            {
                request.NotifyJobInfo = m_Job.ToNotifyJobInfo();
            }
            if (m_Counter != null)
            {
                request.Counter = m_Counter.ToCounter();
            }

            return request;
        }

        /// <summary>
        /// カウンタ通知リクエストにメソッド呼び出しに固有の情報を設定します。
        /// </summary>
        /// <param name="source">メソッド呼び出しに固有の情報</param>
        public virtual void Parse(ReqNotifyCounter source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Keeps the caller's object itself; BaseObject returns this reference.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
            // Assigned without a check, so a missing cost center clears an earlier value; counter
            // ID and file name below behave the same way.
            m_CostCenterID = source.CostCenterID;
            if (source.LargeUser != null)
            {
                m_LargeUserID = source.LargeUser.ID;
            }
            // Must be assigned before the next check, which reads it through IsServerDown.
            m_IsServerDown = OAPConvert.OFFON(source.ServerDownFlag);

            // The cache setting is ignored unless the server-down flag is on. In that case
            // CacheCustomAuthInfo keeps its previous value, which is null on a fresh object.
            if (this.IsServerDown && source.CacheCustomAuthSetting != null)
            {
                m_CacheCustomAuthInfo = ToCacheCustomAuthInfo(source.CacheCustomAuthSetting);
            }
            m_CounterID = source.NotifyCounterID;
            if (source.Track != null)
            {
                m_TrackID = source.Track.ID;
            }
            m_FileName = source.FileName;
            // Both the list and its array must exist; otherwise AuthenticationParameters keeps its
            // previous value.
            if (source.AnyParameterList != null && source.AnyParameterList.AnyParameter != null)
            {
                m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                {
                    // int.Parse throws FormatException for text such as "abc", OverflowException
                    // beyond Int32 range, and ArgumentNullException for a null entry. Any of these
                    // aborts Parse, leaving the fields assigned before this point already changed.
                    m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                }
            }
            if (source.NotifyJobInfo != null)
            {
                // A new JobInfo replaces any earlier one, and its constructor parses the section
                // at once.
                m_Job = new JobInfo(source.NotifyJobInfo);
            }
            if (source.Counter != null)
            {
                m_Counter = new CounterInfo(source.Counter);
            }
        }

        /// <summary>
        /// 認証カスタマイズ情報の値一覧リストオブジェクトを認証カスタマイズ情報オブジェクトに変換します。
        /// </summary>
        /// <param name="source">認証カスタマイズ情報の値一覧リストオブジェクト</param>
        /// <returns>認証カスタマイズ情報オブジェクト</returns>
        private static PanelScreenValue ToCacheCustomAuthInfo(ValueListList source)
        {
            PanelScreenValue dest = null;
            // ValueList is checked as well, because ToInputControlValueCollection iterates it
            // without a null check.
            if (source != null && source.ValueList != null)
            {
                // Only the input values are carried over; the first constructor argument is passed
                // as null.
                dest = new PanelScreenValue(null, CounterNotifyRequest.ToInputControlValueCollection(source));
            }
            return dest;
        }

        /// <summary>
        /// 認証カスタマイズ情報の値一覧リストオブジェクトを認証カスタマイズ情報オブジェクトに変換します。
        /// </summary>
        /// <param name="source">認証カスタマイズ情報の値一覧リストオブジェクト</param>
        /// <returns>認証カスタマイズ情報オブジェクト</returns>
        public static InputControlValueCollection ToInputControlValueCollection(ValueListList source)
        {
            // A null source yields an empty collection, not null.
            InputControlValueCollection dest = new InputControlValueCollection();
            if (source != null)
            {
                // A non-null source whose ValueList is null throws NullReferenceException here.
                foreach (ValueList item in source.ValueList)
                {
                    // Each entry's ID and value array become one InputControlValue, in list order.
                    dest.Add(new InputControlValue(item.ID, item.Value));
                }
            }
            return dest;
        }

        /// <summary>
        /// 認証カスタマイズ情報オブジェクトを認証カスタマイズ情報の値一覧リストオブジェクトに変換します。
        /// </summary>
        /// <param name="source">認証カスタマイズ情報オブジェクト</param>
        /// <returns>認証カスタマイズ情報の値一覧リストオブジェクト</returns>
        private static ValueListList ToCacheCustomAuthSetting(PanelScreenValue source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            ValueListList dest = new ValueListList();
            // Produces one ValueList per input value, in collection order.
            foreach (InputControlValue item in source.InputControlValues)
            {
                ValueList valueList = new ValueList();

                valueList.ID = item.ControlID;
                // Multiple-selection controls send all their values as an array. Every other
                // control sends its single Value as a one-entry list.
                if (item.IsStaticMultipleSelection)
                {
                    valueList.Value = item.GetValueStringArray();
                }
                else
                {
                    valueList.Add(item.Value);
                }
                dest.Add(valueList);
            }
            return dest;
        }

        #endregion public method

        #region public properties
        /// <summary>
        /// ユーザーIDを取得します。
        /// </summary>
        public string UserID
        {
            get
            {
                return m_UserID;
            }
        }

        /// <summary>
        /// 部門IDを取得します。
        /// </summary>
        public string CostCenterID
        {
            get
            {
                return m_CostCenterID;
            }
        }

        /// <summary>
        /// 大型ユーザーIDを取得します。
        /// </summary>
        public string LargeUserID
        {
            get
            {
                return m_LargeUserID;
            }
        }

        /// <summary>
        /// 課金コードトラックIDを取得します。
        /// </summary>
        public string TrackID
        {
            get
            {
                return m_TrackID;
            }
        }

        /// <summary>
        /// サーバーダウンフラグを取得します。
        /// </summary>
        public bool IsServerDown
        {
            get
            {
                return m_IsServerDown;
            }
        }

        /// <summary>
        /// 認証カスタマイズ情報を取得します。
        /// </summary>
        public PanelScreenValue CacheCustomAuthInfo
        {
            get
            {
                return m_CacheCustomAuthInfo;
            }
        }

        /// <summary>
        /// カウンタIDを取得します。
        /// </summary>
        public string CounterID
        {
            get
            {
                return m_CounterID;
            }
        }

        /// <summary>
        /// 認証パラメータ配列を取得します。
        /// </summary>
        public int[] AuthenticationParameters
        {
            get
            {
                // Returns the stored array itself, so changes a caller makes appear in later
                // ToReqNotifyCounter output.
                return m_AuthenticationParameters;
            }
        }

        /// <summary>
        /// ジョブ情報を取得します。
        /// </summary>
        public JobInfo Job
        {
            get
            {
                return m_Job;
            }
        }

        /// <summary>
        /// カウンタ情報を取得します。
        /// </summary>
        public CounterInfo Counter
        {
            get
            {
                return m_Counter;
            }
        }

        /// <summary>
        /// メソッド呼び出しに固有の情報を取得します。
        /// </summary>
        public ReqNotifyCounter BaseObject
        {
            get
            {
                return m_BaseObject;
            }
        }

        /// <summary>
        /// ファイル名を取得します。
        /// </summary>
        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }
        #endregion public properties
    }
}
