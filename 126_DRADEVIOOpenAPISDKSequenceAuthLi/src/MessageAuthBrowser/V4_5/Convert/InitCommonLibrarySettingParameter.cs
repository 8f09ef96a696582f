/*
 * Converts the SDK's CommonLibrarySetting into the message library's type of the same name,
 * passing LogInfo and CheckDataInfo through CopyValue.CopyTo.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using SEQ = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
    using MSG = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.CommonLibrarySettingNS;
    
    
    /// <summary>
    /// CommonLibrarySetting のパラメータを変換するクラス
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を メッセージ構造に変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>CommonLibrarySetting メッセージ構造</returns>
        public static MSG.CommonLibrarySetting ToMessage(SEQ.CommonLibrarySetting input)
        {
            string[,] copyKeyList;
            MSG.CommonLibrarySetting outPut;
            // Both columns hold identical strings because the source and target types share the
            // name CommonLibrarySetting, though they come from different namespaces (aliased SEQ
            // and MSG).
            copyKeyList = new string[2, 2];
            copyKeyList[0, 0] = "CommonLibrarySetting.LogInfo";
            copyKeyList[0, 1] = "CommonLibrarySetting.LogInfo";
            copyKeyList[1, 0] = "CommonLibrarySetting.CheckDataInfo";
            copyKeyList[1, 1] = "CommonLibrarySetting.CheckDataInfo";
            outPut = new MSG.CommonLibrarySetting();
            // true, as in the other methods whose output is the message type.
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
