/*
 * Records each message's name, type and handler object, then turns the recorded entries into
 * MessageInfo descriptors. Add boxes each entry into the CollectionBase list, and ToArray reads
 * them back in insertion order without the handler object.
 */
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    /// <summary>
    /// 要求イベントデータ
    /// </summary>
    internal struct DevReqEventData
    {
        /// <summary>
        /// メッセージ名
        /// </summary>
        public string MessageName;

        /// <summary>
        /// メッセージタイプ
        /// </summary>
        public MessageInfo.enumMessageType MessageType;

        /// <summary>
        /// 要求を取得するイベントハンドラのインスタンス
        /// </summary>
        public object EventHandlerObject;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DevReqEventData(string messageName, MessageInfo.enumMessageType messageType, Object eventHandlerObject)
        {
            MessageName = messageName;
            MessageType = messageType;
            EventHandlerObject = eventHandlerObject;
        } //end of new
    }

    /// <summary>
    /// 要求データオブジェクトのコレクション
    /// </summary>
    internal class DevReqEventDataList : System.Collections.CollectionBase
    {
        /// <summary>
        /// メッセージ受信イベント情報を追加する
        /// </summary>
        public int Add(string messageName, MessageInfo.enumMessageType messageType, Object eventHandlerObject)
        {
            // IList.Add returns the zero-based position of the new entry, so the first call
            // returns 0.
            return List.Add(new DevReqEventData(messageName, messageType, eventHandlerObject));
        } //end of Add

        /// <summary>
        /// MessageInfoクラスの配列を取得する
        /// </summary>
        public MessageInfo[] ToArray()
        {
            // The array is sized to the current count, so an empty list yields a zero-length array
            // rather than null.
            MessageInfo[] wk = new MessageInfo[List.Count];

            int wkInt = 0;
            MessageInfo wkMsgInfo;
            // Each item is unboxed as DevReqEventData, the type that Add stores.
            foreach (DevReqEventData wkReqEvt in List)
            {
                wkMsgInfo = new MessageInfo();
                wkMsgInfo.MessageName = wkReqEvt.MessageName;
                wkMsgInfo.MessageType = wkReqEvt.MessageType;
                // wkInt fills the slots in list order, so the third entry added lands at wk[2].
                wk[wkInt++] = wkMsgInfo;
            }

            return wk;
        } //end of ToArray
    } //end of class DevReqEventDataList
}
