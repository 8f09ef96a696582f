/*
 * Event argument that pairs a request for custom authentication screen items with an empty
 * response for the handler to fill. The address, version and setting details go to the base class.
 * The request is built from the incoming ReqGetData at once. Both objects are created in the
 * constructor and never replaced, so the getters always return the same instances.
 */
using System.ComponentModel;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
	/// <summary>
	/// カスタム認証画面アイテムの取得要求のイベント引数オブジェクトです。
	/// </summary>
	public class CustomAuthenticationScreenItemsRequestEventArgs : AuthDevRequestEventArgs
	{
		#region 非公開変数

		/// <summary>
		/// Created once in the constructor; there is no setter, so it is never null after
		/// construction.
		/// </summary>
		private CustomAuthenticationScreenItemsRequest m_Request;
		private CustomAuthenticationScreenItemsResponse m_Response;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// CustomAuthenticationScreenItemsRequestEventArgs クラスのインスタンスを作成します。
		/// </summary>
        public CustomAuthenticationScreenItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, AuthApplicationSettingInfo appllcationSettingInfo)
			:base( ipAddress, macAddress, functionVersion, appllcationSettingInfo)
		{
			// The request constructor parses the ReqGetData, so a null request throws
			// ArgumentNullException here before the response is created.
			m_Request = new CustomAuthenticationScreenItemsRequest( request );
			// Starts with an empty input control collection.
			m_Response = new CustomAuthenticationScreenItemsResponse();
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// 処理要求を取得します。
		/// </summary>
		[Category( "Parameters" )]
		[Description( "処理要求を取得します。" )]
		[DesignOnly( true )]
		public CustomAuthenticationScreenItemsRequest Request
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
		public CustomAuthenticationScreenItemsResponse Response
		{
			get
			{
				return m_Response;
			}
		}

		#endregion
	}
}
