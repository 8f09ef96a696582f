/*
 * Event argument for checking and updating input control values. It pairs a request parsed from
 * the incoming ReqGetData with an empty response for the handler to fill. The address, version and
 * setting details go to the base class. Both objects are created in the constructor and never
 * replaced, so the getters always return the same instances.
 */
using System.ComponentModel;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
	/// <summary>
	/// 入力コントロール値の検証・更新を行うイベント引数オブジェクトです。
	/// </summary>
	public class InputControlValidateEventArgs : AuthDevRequestEventArgs
	{
		#region 非公開変数

		private InputControlValidateRequest m_Request;
		private InputControlValidateResponse m_Response;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// InputControlValidateEventArgs クラスのインスタンスを作成します。
		/// </summary>
        public InputControlValidateEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, AuthApplicationSettingInfo applicationSettingInfo)
			:base( ipAddress, macAddress, functionVersion, applicationSettingInfo)
		{
			// Parses the ReqGetData at once; a null request throws ArgumentNullException, and a
			// screen type that is not an integer makes int.Parse throw.
			m_Request = new InputControlValidateRequest( request );
			// Starts with no display control, no return to the input screen and an empty input
			// control collection.
			m_Response = new InputControlValidateResponse();
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// 処理要求を取得します。
		/// </summary>
		[Category( "Parameters" )]
		[Description( "処理要求を取得します。" )]
		[DesignOnly( true )]
		public InputControlValidateRequest Request
		{
			get
			{
				return m_Request;
			}
		}

		/// <summary>
		/// 処理結果を取得します。
		/// </summary>
		[Category( "Parameters" )]
		[Description( "処理結果を取得します。" )]
		[DesignOnly( true )]
		public InputControlValidateResponse Response
		{
			get
			{
				return m_Response;
			}
		}

		#endregion
	}
}
