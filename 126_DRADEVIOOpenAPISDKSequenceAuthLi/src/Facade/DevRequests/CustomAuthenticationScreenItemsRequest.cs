/*
 * Request for the items of a custom authentication screen. It adds no fields to the panel screen
 * request base, and both its conversion and its parsing defer to the base versions.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// カスタム認証画面アイテムの取得要求クラスのオブジェクトです。
	/// </summary>
	public class CustomAuthenticationScreenItemsRequest : PanelScreenDataRequest
	{
		#region コンストラクタ

		/// <summary>
		/// CustomAuthenticationScreenItemsRequest クラスのインスタンスを作成します。
		/// </summary>
		public CustomAuthenticationScreenItemsRequest( ReqGetData request )
			: base( request )
		{
			// Parses again after the base constructor's own call to this override; both passes
			// read the same source into the same fields.
			Parse( request );
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をReqGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ReqGetData</returns>
		public override ReqGetData ToReqGetData()
		{
			// Only the base's device, application, screen and language values are written.
			ReqGetData request = base.ToReqGetData();

			return request;
		}

		/// <summary>
		/// ReqGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public override void Parse( ReqGetData source )
		{
			// Null is rejected here, before base.Parse is called.
			if ( source == null ) throw new ArgumentNullException( "source" );

			base.Parse( source );

		}

		#endregion
	}
}
