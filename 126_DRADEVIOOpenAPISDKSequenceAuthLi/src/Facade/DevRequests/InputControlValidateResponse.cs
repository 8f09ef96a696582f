/*
 * Response to an input value check, written to and read from a ResGetData message. On success
 * ToResGetData sends the input screen data type, each input control and the ID of the control to
 * display. On failure it sends only whether to return to the input screen, with no display
 * control. Parse reads the same sections back and keeps the parsed message as BaseObject.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// 入力コントロール値の検証・更新の返答を管理するオブジェクトです。
	/// </summary>
	public class InputControlValidateResponse : AuthDevResponse
	{
		#region 非公開変数

		private string m_DisplayControlID;
		/// <summary>
		/// Sent only on failure; false unless set or parsed.
		/// </summary>
		private bool m_ReturnInputScreenAfterInvalidError;
		private InputControlCollection m_InputControls;
		private ResGetData m_BaseObject;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// InputControlValidateResponse クラスのインスタンスを作成します。
		/// </summary>
		public InputControlValidateResponse()
		{
			// Message name held by the inherited base field for this response.
			m_MessageName = "DevResExtGetData";

			m_ReturnInputScreenAfterInvalidError = false;
			// Stays null on success unless a handler or Parse sets it, and is then sent as a null
			// ID.
			m_DisplayControlID = null;
			// Created here so the getter and ToResGetData start from an empty collection rather
			// than null.
			m_InputControls = new InputControlCollection();
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をResGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ResGetData型のオブジェクト</returns>
		public ResGetData ToResGetData()
		{
			ResGetData response = new ResGetData();

			// DevResExt 処理結果
			response.Result = this.ToResult();

			// Result is the inherited success flag; the result section above is written in both
			// branches.
			if ( this.Result == true )
			{
				// The screen data type goes out as the integer text of the enum, and only on
				// success.
				response.Type = ((int)PanelScreenDataType.InputScreenData).ToString();

				// コントロールリスト
				response.ControlList = new ControlList();
				foreach ( InputControl i in m_InputControls )
				{
					response.ControlList.Add( PanelConvert.ToControl( i ) );
				}

				// 表示コントロール
				response.DisplayControl = new DisplayControl();
				response.DisplayControl.ID = m_DisplayControlID;
			}
			else
			{
				// 入力画面に戻る
				response.ReturnScreen = new ReturnScreen();
				// The flag is converted by OAPConvert.ONOFF; Parse reads it back through the
				// overload that takes the message value.
				response.ReturnScreen.Type = OAPConvert.ONOFF( m_ReturnInputScreenAfterInvalidError );

				// 戻らないときは、表示コントロールを返さない
				response.DisplayControl = null;
			}

			return response;
		}

		/// <summary>
		/// ResGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public void Parse( ResGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			// Kept as given; BaseObject returns this same object.
			m_BaseObject = source;

			// DevResExt 処理結果
			if ( source.Result != null )
			{
				// Resolves to the inherited overload for the result section, since this class
				// declares Parse only for ResGetData.
				this.Parse( source.Result );
			}

			// 表示コントロール
			if ( source.DisplayControl != null && source.DisplayControl.ID != null )
			{
				// An absent or null ID leaves the earlier value, so Parse does not clear a display
				// control ID set before.
				m_DisplayControlID = source.DisplayControl.ID;
			}

			// 入力画面に戻る
			if ( source.ReturnScreen != null && source.ReturnScreen.Type != null )
			{
				// An absent or null type likewise keeps the current flag, false on a new object.
				m_ReturnInputScreenAfterInvalidError = OAPConvert.ONOFF( source.ReturnScreen.Type );
			}

			// コントロールリスト
			m_InputControls.Clear();
			// The collection is cleared first, so a missing list leaves it empty while the other
			// fields keep their values.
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
		/// 表示コントロールのコントロールIDを取得または設定します。
		/// </summary>
		public string DisplayControlID
		{
			get
			{
				return m_DisplayControlID;
			}
			set
			{
				m_DisplayControlID = value;
			}
		}

		/// <summary>
		/// 次の画面を返す（入力画面に戻る）かどうかを取得または設定します。
		/// </summary>
		public bool ReturnInputScreenAfterInvalidError
		{
			get
			{
				return m_ReturnInputScreenAfterInvalidError;
			}
			set
			{
				m_ReturnInputScreenAfterInvalidError = value;
			}
		}

		/// <summary>
		/// インプットコントロールのコレクションを取得または設定します。
		/// </summary>
		public InputControlCollection InputControls
		{
			get
			{
				return m_InputControls;
			}
			set
			{
				m_InputControls = value;
			}
		}
		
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
