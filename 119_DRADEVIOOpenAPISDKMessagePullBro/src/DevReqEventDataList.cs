/*
 * Keeps the registered request messages, each with a name, a message type and the object bound to
 * its event. It can turn the list into a MessageInfo array that leaves out the bound object. Add
 * wraps its arguments in a DevReqEventData value, and ToArray copies the name and type of each
 * entry in list order.
 */
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

    /// <summary>
    /// DevReqEventDataのCollectionです。
    /// </summary>
    internal class DevReqEventDataList : System.Collections.CollectionBase
    {
        /// <summary>
        /// 要素を追加する。
        /// </summary>
        /// <param name="messageName">要求メッセージ名</param>
        /// <param name="messageType">要求メッセージタイプ</param>
        /// <param name="eventHandlerObject">要求メッセージイベントにバインドしたインスタンス</param>
        /// <returns>追加した位置</returns>
        public int Add(string messageName, DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.MessageInfo.enumMessageType messageType, object eventHandlerObject)
        {
            // The struct is boxed into the untyped list, and the return value is the index it was
            // given, so the first Add returns 0.
            return this.List.Add(new DevReqEventData(messageName, messageType, eventHandlerObject));
        }

        /// <summary>
        /// メッセージの配列を取得します。
        /// </summary>
        /// <returns>メッセージの配列</returns>
        public MessageInfo[] ToArray()
        {
            // The array is sized from Count, so an empty list yields an empty array rather than
            // null.
            MessageInfo[] aryMessage = new MessageInfo[this.List.Count];

            int i = 0;
            foreach (DevReqEventData data in this.List)
            {
                MessageInfo msg = new MessageInfo();
                msg.MessageName = data.MessageName;
                msg.MessageType = data.MessageType;

                // i follows list order, so array index 0 matches the first Add.
                aryMessage[i++] = msg;
            }

            return aryMessage;
        }
    }

    /// <summary>
    /// DevReqEventData クラスです。
    /// </summary>
    internal struct DevReqEventData
    {
        /// <summary>
        /// 要求電文名
        /// </summary>
        public string MessageName;

        /// <summary>
        /// 要求電文の種類
        /// </summary>
        public DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.MessageInfo.enumMessageType MessageType;

        /// <summary>
        /// 要求電文にバインドされたEventHandlerのオブジェクト
        /// </summary>
        public object EventHandlerObject;

        public DevReqEventData(string messageName, DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.MessageInfo.enumMessageType messageType, object eventHandlerObject)
        {
            this.MessageName = messageName;
            this.MessageType = messageType;
            this.EventHandlerObject = eventHandlerObject;
        }

    }
}
