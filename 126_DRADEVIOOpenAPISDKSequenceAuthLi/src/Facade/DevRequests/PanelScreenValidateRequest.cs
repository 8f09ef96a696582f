/*
 * Wraps an incoming screen event notification message. The constructor parses it into the device
 * ID, node, screen event source and input control values, which handlers read through read-only
 * properties. ToReqNotifyScreenData rebuilds a message from that state, and PanelConvert converts
 * the control value list in both directions. BaseObject keeps the parsed message itself. The input
 * collection must exist before Parse runs, because Parse empties it before possibly replacing it.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機能画面イベント通知要求を表すクラスです。
    /// </summary>
    public class PanelScreenValidateRequest : AuthDevRequest
    {
        #region fields

        /// <summary>
        /// Set only when the parsed message carries a Screen; ToReqNotifyScreenData reads its
        /// ScreenID.
        /// </summary>
        private ScreenEventInfo m_EventSource;
        private InputControlValueCollection m_InputControlValues;
        private ReqNotifyScreenData m_BaseObject;

        #endregion fields

        #region constructers

        /// <summary>
        /// 機能画面イベント通知要求を構築します。
        /// </summary>
        /// <param name="request">機能画面イベント通知要求メッセージを表します。</param>
        public PanelScreenValidateRequest(ReqNotifyScreenData request)
        {
            m_MessageName = "DevReqExtNotifyScreenData";
            // Created before Parse because Parse calls Clear on this collection, which would throw
            // on a null field.
            m_InputControlValues = new InputControlValueCollection();
            Parse(request);
        }


        #endregion constructers

        #region to sequence message

        /// <summary>
        /// 機能画面イベント通知要求をシーケンスメッセージに変換して返します。
        /// </summary>
        /// <returns>機能画面イベント通知要求に対応するシーケンスメッセージ</returns>
        public ReqNotifyScreenData ToReqNotifyScreenData()
        {
            ReqNotifyScreenData message = new ReqNotifyScreenData();

            message.DeviceInformation = new DeviceInformation();
            message.DeviceInformation.DeviceID = this.MacAddress;

            message.ApplicationRegistration = new ApplicationRegistration();
            message.ApplicationRegistration.Node = this.MfpNode;

            message.Screen = new Screen();
            message.Screen.ID = m_EventSource.ScreenID;

            // The control values go back through PanelConvert, the reverse of the conversion that
            // Parse applies.
            message.ControlValueList = PanelConvert.ToValueListList(m_InputControlValues);

            return message;
        }

        /// <summary>
        /// 機能画面イベント通知要求をシーケンスメッセージから設定します。
        /// この処理はSDK内部用のメソッドで通常利用するものではありません。
        /// </summary>
        /// <param name="source">解析元となるシーケンスメッセージ</param>
        public void Parse(ReqNotifyScreenData source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            // The message is stored by reference, so BaseObject returns the caller's own object.
            m_BaseObject = source;

            // Each section is optional; when one is missing, the matching value keeps whatever it
            // held before this call.
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.Screen != null)
            {
                this.m_EventSource = new ScreenEventInfo(source.Screen.ID, "");
            }
            // Clearing first means a message without ControlValueList yields an empty collection.
            // With a list, the field is replaced by the collection PanelConvert returns, so a
            // reference taken earlier from InputControlValues is left empty.
            m_InputControlValues.Clear();
            if (source.ControlValueList != null)
            {
                m_InputControlValues = PanelConvert.ToInputControlValueCollection(source.ControlValueList);
            }

        }

        #endregion to sequence message

        #region properties

        /// <summary>
        /// イベントソースとなった機能画面に関する情報を取得します。
        /// </summary>
        public ScreenEventInfo EventSource
        {
            get { return m_EventSource; }
        }

        /// <summary>
        /// pluginが機能を提供する機能画面で入力した入力項目の入力値情報を取得します。
        /// </summary>
        public InputControlValueCollection InputControlValues
        {
            get { return m_InputControlValues; }
        }

        /// <summary>
        /// 機能画面通知要求の情報を取得します。
        /// </summary>
        public ReqNotifyScreenData BaseObject
        {
            get { return m_BaseObject; }
        }

        #endregion properties

    }
}
