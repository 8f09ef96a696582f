/*
 * Response that carries the text of a message screen, typed as message screen data by the public
 * constructor. ToResGetData adds the text as a Message section after the base result and type, and
 * only on success. Parse reads the text back after the base result fields. The protected
 * constructor lets a subclass choose another data type and leaves the text null.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// メッセージ画面アイテム取得応答クラスのオブジェクトです。
	/// </summary>
	public class MessageScreenItemsResponse : PanelScreenDataResponse
	{
		#region 非公開変数

		private string m_Text;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// MessageScreenItemsResponse クラスのインスタンスを作成します。
		/// </summary>
		public MessageScreenItemsResponse()
			:base( PanelScreenDataType.MessageScreenData )
		{
			// Empty rather than null, so a successful response sends an empty message when no text
			// is set.
			m_Text = string.Empty;
		}

		/// <summary>
		/// MessageScreenItemsResponse クラスのインスタンスを作成します。
		/// </summary>
		protected MessageScreenItemsResponse( PanelScreenDataType type )
			:base( type )
		{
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

			// A failed response carries no Message section.
			if ( this.Result == true )
			{
				response.Message = new IF.Common.MessageNS.Message();
				response.Message.Value = m_Text;
			}
			return response;
		}

		/// <summary>
		/// ResGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public override void Parse( ResGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			// 基本情報
			base.Parse( source );

			if ( source.Message != null )
			{
				// A missing message or value keeps the current text instead of clearing it.
				if ( source.Message.Value != null )
				{
					// メッセージ
					m_Text = source.Message.Value;
				}
			}
		}

		#endregion

		#region 公開プロパティ

		/// <summary>
		/// 表示文字列を取得または設定する
		/// </summary>
		/// <value>The text.</value>
		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}

		#endregion
	}
}
