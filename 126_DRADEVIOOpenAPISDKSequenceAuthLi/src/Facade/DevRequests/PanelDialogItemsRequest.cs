/*
 * Request for panel screen items; it adds nothing to the panel screen request base and uses its
 * ReqGetData parsing and conversion unchanged.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// パネル画面アイテムの取得要求クラスのオブジェクトです。
	/// </summary>
	public class PanelDialogItemsRequest : PanelScreenDataRequest
	{
		#region コンストラクタ

		/// <summary>
		/// PanelDialogItemsRequest クラスのインスタンスを作成します。
		/// </summary>
		public PanelDialogItemsRequest( ReqGetData request )
			: base( request )
		{
			// Runs the base Parse again on the same source the base constructor already read.
			Parse( request );
		}

		#endregion
	}
}
