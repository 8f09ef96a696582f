/*
 * Base response for panel screen data that writes and reads the result section of a ResGetData
 * message. ToResGetData always writes the result and adds the screen data type only on success.
 * Parse stores the message and passes its result section to the inherited parser. Subclasses
 * override both methods, call these versions first, and then add their own sections.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// パネル画面の情報を返す応答クラスの基本オブジェクトです。
	/// </summary>
	public class PanelScreenDataResponse : AuthDevResponse
	{
		#region 非公開変数

		/// <summary>
		/// Fixed at construction; subclasses pass their own data type through the constructor.
		/// </summary>
		private PanelScreenDataType m_ScreenDataType;
		private ResGetData m_BaseObject;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// PanelScreenDataResponse クラスのインスタンスを作成します。
		/// </summary>
		public PanelScreenDataResponse( PanelScreenDataType screenDataType )
		{
			// Message name held by the inherited base field for this response.
			m_MessageName = "DevResExtGetData";
			m_ScreenDataType = screenDataType;
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をResGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ResGetData</returns>
		public virtual ResGetData ToResGetData()
		{
			ResGetData response = new ResGetData();

			// DevResExt 処理結果
			response.Result = this.ToResult();

			// A failed response carries no Type section.
			if ( this.Result == true )
			{
				// 画面データ種別
				response.Type = ((int)m_ScreenDataType).ToString();
			}
			return response;
		}

		/// <summary>
		/// ResGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public virtual void Parse( ResGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			// Kept as given; BaseObject returns this same object until it is set again.
			m_BaseObject = source;

			// DevResExt 処理結果
			if ( source.Result != null )
			{
				// Calls the inherited result parser; a message without a result section leaves the
				// earlier result state.
				base.Parse( source.Result );
			}
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// 自身の元となっているResGetData型オブジェクトを取得または設定します。
		/// </summary>
		public ResGetData BaseObject
		{
			get
			{
				return m_BaseObject;
			}
			set
			{
				m_BaseObject = value;
			}
		}

		#endregion
	}
}
