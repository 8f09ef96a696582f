/*
 * Request for message screen items; it adds nothing to the panel screen request base and uses its
 * ReqGetData parsing and conversion unchanged.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// メッセージ画面アイテムの取得要求クラスのオブジェクトです。
	/// </summary>
	public class MessageScreenItemsRequest : PanelScreenDataRequest
	{
		#region コンストラクタ

		/// <summary>
		/// MessageScreenItemsRequest クラスのインスタンスを作成します。
		/// </summary>
		public MessageScreenItemsRequest( ReqGetData request )
			: base( request )
		{
			// Runs the base Parse again on the same source the base constructor already read.
			Parse( request );
		}

		#endregion
	}
}
