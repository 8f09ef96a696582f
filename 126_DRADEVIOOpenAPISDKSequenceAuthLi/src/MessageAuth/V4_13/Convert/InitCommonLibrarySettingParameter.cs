/*
 * Converts the sequence library's CommonLibrarySetting into the CommonLibrarySetting of the
 * MessageAuth4_13 library, which is the type the using directive brings in. The static ToMessage
 * builds a two-row path table and creates an empty result. It passes both, with the input, to
 * CopyValue.CopyTo and returns the result.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// 共通ライブラリ設定クラス。
    /// </summary>
    /// <remarks>
    /// 共通ライブラリの設定を行う。
    /// 本クラスの仕様はSPEC_Urnet共通制約条件.doc(4.13機能)に規定
    /// 本クラスを使用した場合、クラウド向けに対応したメッセージ認証アプリケーションを実装することが出来る。
    /// </remarks>
    class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {
        }

        /// <summary>
        /// セキュリティ設定パラメータをConvertを実行し、CommonLibrarySettingに変換する。
        /// </summary>
        /// <param name="input">セキュリティ設定パラメータ</param>
        /// <returns>セキュリティ設定パラメータから変換したCommonLibrarySettingを返します。</returns>
        /// <remarks>
        /// ライブラリのバージョンに応じた構造をコンバートメソッドを使用して作成する。
        /// </remarks>
        public static CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns hold identical paths because both types are named CommonLibrarySetting.
            // Only LogInfo and CheckDataInfo are named.
            string[,] namelist = new string[,]{
					{ "CommonLibrarySetting.LogInfo" , "CommonLibrarySetting.LogInfo" },
					{ "CommonLibrarySetting.CheckDataInfo" , "CommonLibrarySetting.CheckDataInfo" },
			};
            CommonLibrarySetting ret = new CommonLibrarySetting();
            // true is passed as in the other output-first tables; with identical paths on both
            // sides, the column order cannot be read from the names.
            new CopyValue().CopyTo(true, namelist, input, ret);
            return ret;
        }
    }
}
