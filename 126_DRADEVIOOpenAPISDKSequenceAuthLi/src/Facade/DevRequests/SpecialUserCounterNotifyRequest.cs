/*
 * Wraps a counter notification message that has more optional parts than CounterNotifyRequest:
 * user name, file name, counter-full flag and job execution user, alongside user, large user,
 * track, job, counter, parameters and cached custom authentication data. The constructor runs
 * Parse, which reads a ReqNotifyCounter into fields and the inherited device and node fields, and
 * ToReqNotifyCounter builds a new message from them. Most parts are read and written only when
 * present, so absent parts are omitted on output, and a second Parse keeps earlier values for most
 * parts the new message lacks.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金管理API(SequenceLib)特権ユーザーカウンタ通知リクエストクラスです。
    /// </summary>
    public class SpecialUserCounterNotifyRequest : AuthDevRequest
    {
        private string m_UserID = null;
        private string m_LargeUserID = null;
        private int[] m_AuthenticationParameters = null;
        private bool m_IsServerDown = false;
        /// <summary>
        /// Set only when Parse saw the server-down flag on together with a cache setting.
        /// </summary>
        private PanelScreenValue m_CacheCustomAuthInfo = null;
        private string m_CounterID = null;
        private JobInfo m_Job = null;
        private string m_TrackID = null;
        private string m_UserName = null;
        private string m_FileName;
        private CounterInfo m_Counter = null;
        /// <summary>
        /// Stays false unless a parsed message carried a counter-full flag.
        /// </summary>
        private bool m_IsCounterFull = false;
        private ReqNotifyCounter m_BaseObject = null;
        /// <summary>
        /// Taken from the execution user section only when both the section and its ID are present.
        /// </summary>
        private string m_JobExecutionUserID = null;

        #region constructor

        /// <summary>
        /// メソッド呼び出しに固有の情報からのカウンタ通知リクエストオブジェクトを生成します。
        /// </summary>
        /// <param name="request">メソッド呼び出しに固有の情報</param>
        public SpecialUserCounterNotifyRequest(ReqNotifyCounter request)
            : base()
        {
            // Same message name as CounterNotifyRequest, since both wrap ReqNotifyCounter.
            m_MessageName = "DevReqExtNotifyCounter";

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
            // Builds a new message on every call without consulting BaseObject.
            ReqNotifyCounter request = new ReqNotifyCounter();
            // Only the device, registration and user sections are always created; the rest depend
            // on the null checks below.
            request.DeviceInformation = new DeviceInformation();
            request.DeviceInformation.DeviceID = m_MacAddress;
            request.ApplicationRegistration = new ApplicationRegistration();
            request.ApplicationRegistration.Node = m_MfpNode;
            request.User = new User();
            request.User.ID = m_UserID;
            if (m_LargeUserID != null)
            {
                request.LargeUser = new LargeUser();
                request.LargeUser.ID = m_LargeUserID;
            }
            // Always written, so a flag missing from the parsed source goes out as the OFFON form
            // of false.
            request.ServerDownFlag = OAPConvert.OFFON(m_IsServerDown);
            // Non-null only when the server-down flag was on while parsing.
            if (m_CacheCustomAuthInfo != null)
            {
                request.CacheCustomAuthSetting = ToCacheCustomAuthSetting(m_CacheCustomAuthInfo);
            }
            if (m_CounterID != null)
            {
                request.NotifyCounterID = m_CounterID;
            }
            if (m_Job != null)
            {
                request.NotifyJobInfo = m_Job.ToNotifyJobInfo();
            }
            // A null track ID omits the Track section entirely, whereas CounterNotifyRequest
            // always sends one.
            if (m_TrackID != null)
            {
                request.Track = new Track();
                request.Track.ID = m_TrackID;
            }
            if (m_AuthenticationParameters != null)
            {
                request.AnyParameterList = new AnyParameterList();
                // Each parameter is written as decimal text. An empty array produces an empty
                // list, while null sends no list.
                foreach (int par in m_AuthenticationParameters)
                {
                    request.AnyParameterList.Add(par.ToString());
                }
            }
            if (m_UserName != null)
            {
                request.UserName = m_UserName;
            }
            if (m_FileName != null)
            {
                request.FileName = m_FileName;
            }
            if (m_Counter != null)
            {
                request.Counter = m_Counter.ToCounter();
            }
            // Always written, like the server-down flag.
            request.CounterFullFlag = OAPConvert.OFFON(m_IsCounterFull);

            // The execution user section is added only when an ID was parsed.
            if (m_JobExecutionUserID != null)
            {
                request.ExecutionUser = new ExecutionUser();
                request.ExecutionUser.ID = m_JobExecutionUserID;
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
            // Kept by reference; BaseObject returns this same object.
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
            if (source.LargeUser != null)
            {
                m_LargeUserID = source.LargeUser.ID;
            }
            // Assigned even when the source flag is null, and before the next check, which reads
            // it through IsServerDown.
            m_IsServerDown = OAPConvert.OFFON(source.ServerDownFlag);
            // Cached custom authentication values are read only in the server-down case; otherwise
            // the field keeps its previous value.
            if (this.IsServerDown && source.CacheCustomAuthSetting != null)
            {
                m_CacheCustomAuthInfo = ToCacheCustomAuthInfo(source.CacheCustomAuthSetting);
            }
            if (source.NotifyCounterID != null)
            {
                m_CounterID = source.NotifyCounterID;
            }
            if (source.NotifyJobInfo != null)
            {
                m_Job = new JobInfo(source.NotifyJobInfo);
            }
            if (source.Track != null)
            {
                m_TrackID = source.Track.ID;
            }
            // Both the list and its array must be non-null. Each entry must be integer text, or
            // int.Parse throws and leaves the fields already assigned by this call changed.
            if (source.AnyParameterList != null && source.AnyParameterList.AnyParameter != null)
            {
                m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                {
                    m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                }
            }
            if (source.UserName != null)
            {
                m_UserName = source.UserName;
            }
            if (source.FileName != null)
            {
                m_FileName = source.FileName;
            }
            if (source.Counter != null)
            {
                m_Counter = new CounterInfo(source.Counter);
            }
            // Unlike the server-down flag, a missing counter-full flag keeps the previous value
            // instead of being converted.
            if (source.CounterFullFlag != null)
            {
                m_IsCounterFull = OAPConvert.OFFON(source.CounterFullFlag);
            }
            // An execution user section without an ID is ignored.
            if (source.ExecutionUser != null && source.ExecutionUser.ID != null)
            {
                m_JobExecutionUserID = source.ExecutionUser.ID;
            }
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
                // Multiple-selection controls pass their full value array. Other controls send
                // their single Value as a one-element list.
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

        /// <summary>
        /// 認証カスタマイズ情報の値一覧リストオブジェクトを認証カスタマイズ情報オブジェクトに変換します。
        /// </summary>
        /// <param name="source">認証カスタマイズ情報の値一覧リストオブジェクト</param>
        /// <returns>認証カスタマイズ情報オブジェクト</returns>
        private static PanelScreenValue ToCacheCustomAuthInfo(ValueListList source)
        {
            PanelScreenValue custom = null;
            // ValueList must also be non-null, because ToInputControlValueCollection iterates it
            // without a check.
            if (source != null && source.ValueList != null)
            {
                // Only the input values are carried over; the first constructor argument is null.
                custom = new PanelScreenValue(null, SpecialUserCounterNotifyRequest.ToInputControlValueCollection(source));
            }
            return custom;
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
                // Throws NullReferenceException when source is non-null but its ValueList is null.
                foreach (ValueList item in source.ValueList)
                {
                    dest.Add(new InputControlValue(item.ID, item.Value));
                }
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
        /// 大型ドキュメント用ユーザーIDを取得します。
        /// </summary>
        public string LargeUserID
        {
            get
            {
                return m_LargeUserID;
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
        /// ユーザーを取得します。
        /// </summary>
        public string UserName
        {
            get
            {
                return m_UserName;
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

        /// <summary>
        /// 認証パラメータ配列を取得します。
        /// </summary>
        public int[] AuthenticationParameters
        {
            get
            {
                // Returns the stored array itself, so changes a caller makes change later
                // ToReqNotifyCounter output.
                return m_AuthenticationParameters;
            }
        }

        /// <summary>
        /// カウンタを取得します。
        /// </summary>
        public CounterInfo Counter
        {
            get
            {
                return m_Counter;
            }
        }

        /// <summary>
        /// カウンタ満杯かどうかを取得します。
        /// </summary>
        public bool IsCounterFull
        {
            get
            {
                return m_IsCounterFull;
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
        /// ジョブ実行主体ユーザIDを取得します。
        /// </summary>
        public string JobExecutionUserID
        {
            get
            {
                return m_JobExecutionUserID;
            }
        }
        #endregion public properties
    }
}
