/*
 * Converts the SDK request for changing authentication settings to the version 4.1 message request
 * and back. Each direction builds a new empty target and hands the member copy to
 * CopyValue.CopyTo. Both directions pass the same single name pair for the
 * AuthenticationInformation member, message side first and SDK side second. The first argument to
 * CopyTo is the only other difference between them.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_1.Convert
{
    /// <summary>
    /// ChangeAuthenticationSetting インスタンス変換クラスです。
    /// </summary>
    internal class ChangeAuthenticationSettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ChangeAuthenticationSettingParameter()
        {
        }

        /// <summary>
        /// ReqChangeAuthenticationSetting変換クラスの変換処理
        /// </summary>
        /// <param name="input">入力</param>
        /// <returns>変換先値</returns>
        public static OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting ToReqSdkIF(OpenAPISDK.MessageAuthBrowser4_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input)
        {

            #region ■追加分

            // 差異吸収対象列名保持
            string[,] ignoreList = {
                                    {
                                        "AppReqExtChangeAuthenticationSetting.AuthenticationInformation",  // 左辺
                                        "ReqChangeAuthenticationSetting.AuthenticationInformation" // 右辺
                                    }
                                };

            #endregion

            #region ■削除分

            // 削除不可能オブジェクトによる差異吸収対象列名保持
            string[,] ignoreList_Cannot = ignoreList;

            // 削除不可能オブジェクトの値保持
            OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting output = new OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting();

            // The output is created empty and filled in place by CopyTo, so any member it leaves
            // unset keeps its constructor default. ignoreList_Cannot refers to the same array as
            // ignoreList, not a copy.
            CopyValue copyValueClass = new CopyValue();

            // コピー可能オブジェクトとコピー不可能オブジェクトをそれぞれ引数に渡す。
            copyValueClass.CopyTo(false, ignoreList_Cannot, input, output);
            #endregion

            // The output is returned as CopyTo left it, with no validation here.
            return output;

        }

        /// <summary>
        /// ReqChangeAuthenticationSetting変換クラスの変換処理
        /// </summary>
        /// <param name="input">入力</param>
        /// <returns>変換先値</returns>
        public static OpenAPISDK.MessageAuthBrowser4_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting input)
        {

            #region ■追加分

            // 差異吸収対象列名保持
            string[,] ignoreList = {
                                    {
                                        "AppReqExtChangeAuthenticationSetting.AuthenticationInformation"  // 左辺
                                        ,"ReqChangeAuthenticationSetting.AuthenticationInformation" // 右辺
                                    }
                                };

            #endregion

            #region ■削除分

            // 削除不可能オブジェクトによる差異吸収対象列名保持
            string[,] ignoreList_Cannot = ignoreList;

            // 削除不可能オブジェクトの値保持
            OpenAPISDK.MessageAuthBrowser4_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting output = new OpenAPISDK.MessageAuthBrowser4_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();

            // The source and target are swapped compared with ToReqSdkIF, but the name pair keeps
            // the same order. Only the first CopyTo argument changes, from false to true.
            CopyValue copyValueClass = new CopyValue();

            // コピー可能オブジェクトとコピー不可能オブジェクトをそれぞれ引数に渡す。
            copyValueClass.CopyTo(true, ignoreList_Cannot, input, output);
            #endregion

            return output;

        }
    }
}
