/*
 * Event argument for a message screen items request. It pairs a request parsed from the incoming
 * ReqGetData with a response whose text starts empty. The address, version and setting details go
 * to the base class. Both objects are created in the constructor and never replaced, so the
 * getters always return the same instances.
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
	/// メッセージ画面アイテムの取得要求のイベント引数オブジェクトです。
	/// </summary>
	public class MessageScreenItemsRequestEventArgs : AuthDevRequestEventArgs
	{
		#region 非公開変数

		private MessageScreenItemsRequest m_Request;
		private MessageScreenItemsResponse m_Response;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// MessageScreenItemsRequestEventArgs クラスのインスタンスを作成します。
		/// </summary>
        public MessageScreenItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, AuthApplicationSettingInfo applicationSettingInfo)
			:base( ipAddress, macAddress, functionVersion, applicationSettingInfo)
		{
			// Parses the ReqGetData at once; a null request throws ArgumentNullException, and a
			// screen type that is not an integer makes int.Parse throw.
			m_Request = new MessageScreenItemsRequest( request );
			// Starts with empty text and the message screen data type.
			m_Response = new MessageScreenItemsResponse();
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// 処理要求を取得します。
		/// </summary>
		[Category( "Parameters" )]
		[Description( "処理要求を取得します。" )]
		[DesignOnly( true )]
		public MessageScreenItemsRequest Request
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
		public MessageScreenItemsResponse Response
		{
			get
			{
				return m_Response;
			}
		}

		#endregion
	}
}
