/*
 * Records which message names and types a device request event was registered for, together with
 * the handler object supplied when it was registered, and keeps them in a non-generic list.
 * Entries go in through Add and come out through ToArray. ToArray copies only the name and type of
 * each entry into a new MessageInfo, drops the handler, and keeps the list's insertion order.
 */
using System.Collections.Generic;
using System.Collections;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    /// <summary>
    /// デバイスに対する要求のイベントの情報を格納します。
    /// </summary>
    internal struct DevReqEventData
    {
        /// <summary>
        /// デバイスから要求されたメッセージ名を取得または設定します。
        /// </summary>
        public string MessageName;

        /// <summary>
        /// デバイスから要求されたメッセージのタイプを取得または設定します。
        /// </summary>
        public MessageInfo.enumMessageType MessageType;

        /// <summary>
        /// このDevReqEventDataを登録する際に指定された、MessageAuthenticationBrowserクラスのイベントハンドラを取得または設定します。
        /// </summary>
        public object EventHandlerObject;

        /// <summary>
        /// DevReqEventDataの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="messageName">デバイスから要求されたメッセージ名。</param>
        /// <param name="messageType">デバイスから要求されたメッセージのタイプ。</param>
        /// <param name="eventHandlerObject">この要求のイベントを登録する際に指定された、MessageAuthenticationBrowserクラスのイベントハンドラ。</param>
        public DevReqEventData(string messageName, MessageInfo.enumMessageType messageType, object eventHandlerObject)
        {
            this.MessageName = messageName;
            this.MessageType = messageType;
            this.EventHandlerObject = eventHandlerObject;
        }
    }
    /// <summary>
    /// 情報を格納したデバイスに対する要求のイベントのリストです。
    /// </summary>
    internal class DevReqEventDataList : CollectionBase
    {
        /// <summary>
        /// 指定されたメッセージ情報を格納したDevReqEventDataをリストに追加します。
        /// </summary>
        /// <param name="messageName">デバイスから要求されたメッセージ名。</param>
        /// <param name="messageType">デバイスから要求されたメッセージのタイプ。</param>
        /// <param name="eventHandlerObject">この要求のイベントを登録する際に指定された、MessageAuthenticationBrowserクラスのイベントハンドラ。</param>
        /// <returns>追加された要素のインデックス。</returns>
        public int Add(string messageName, MessageInfo.enumMessageType messageType, object eventHandlerObject)
        {
            // The struct is boxed into CollectionBase's untyped list, so the list holds a copy of
            // it. No duplicate check is made, so adding the same name twice gives two entries. The
            // returned value is the new position, for example 0 for the first entry added to an
            // empty list.
            return base.List.Add(new DevReqEventData(messageName, messageType, eventHandlerObject));
        }

        /// <summary>
        /// このリストの内容をMessageInfoの配列に変換します。
        /// </summary>
        /// <returns>このリストの各DevReqEventDataから作成したMessageInfoを含む配列。</returns>
        public MessageInfo[] ToArray()
        {
            // The array is sized from the current count, so an empty list gives a zero-length
            // array rather than null.
            MessageInfo[] MessageInfos = new MessageInfo[this.List.Count];
            int intCount = 0;
            MessageInfo objMessageInfo;

            // The foreach cast unboxes each stored element back to DevReqEventData.
            foreach (DevReqEventData objEventData in this.List)
            {
                objMessageInfo = new MessageInfo();
                objMessageInfo.MessageName = objEventData.MessageName;
                objMessageInfo.MessageType = objEventData.MessageType;
                // intCount tracks the next free slot. With three entries it fills indices 0, 1 and
                // 2, which exactly fills the array.
                MessageInfos[intCount++] = objMessageInfo;
            }
            return MessageInfos;
        }
    }
}
