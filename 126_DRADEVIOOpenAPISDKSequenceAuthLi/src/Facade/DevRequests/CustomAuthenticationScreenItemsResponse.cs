/*
 * Response carrying the input controls of a custom authentication screen, typed as input screen
 * data. ToResGetData first builds the base result and type section. On success it appends each
 * input control, converted through PanelConvert, in collection order. Parse does the reverse: it
 * replaces the collection's contents with controls read from the message.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// カスタム認証画面アイテム取得応答クラスのオブジェクトです。
	/// </summary>
	public class CustomAuthenticationScreenItemsResponse : PanelScreenDataResponse
	{
		#region 非公開変数

		/// <summary>
		/// Created in the constructor and only cleared and refilled afterwards, so a reference from
		/// InputControls stays valid across Parse calls.
		/// </summary>
		private InputControlCollection m_InputControls;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// CustomAuthenticationScreenItemsResponse クラスのインスタンスを作成します。
		/// </summary>
		public CustomAuthenticationScreenItemsResponse()
			:base( PanelScreenDataType.InputScreenData )
		{
			m_InputControls = new InputControlCollection();
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をResGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ResGetData</returns>
		public override ResGetData ToResGetData()
		{
			ResGetData response =  base.ToResGetData();

			// A failed result sends only the base fields and no control list.
			if ( this.Result == true )
			{
				// コントロールリスト
				response.ControlList = new ControlList();
				foreach ( InputControl i in m_InputControls )
				{
					response.ControlList.Add( PanelConvert.ToControl( i ) );
				}
			}
			return response;
		}

		/// <summary>
		/// ResGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public override void Parse( ResGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			base.Parse( source );

			// Cleared first so a second Parse keeps no controls from the earlier message; a
			// missing list or control array leaves the collection empty.
			m_InputControls.Clear();
			if ( source.ControlList != null && source.ControlList.Control != null )
			{
				foreach ( IF.Common.ControlNS.Control c in source.ControlList.Control )
				{
					m_InputControls.Add( PanelConvert.ToInputControl( c ) );
				}
			}

		}

		#endregion

		#region 公開プロパティ

		/// <summary>
		/// インプットコントロールのコレクションを取得します。
		/// </summary>
		public InputControlCollection InputControls
		{
			get
			{
				return m_InputControls;
			}
		}

		#endregion
	}
}
