/*
 * Request to check and update input control values, read from and written back to a ReqGetData
 * message. The constructor sets the message name and defaults. Parse then copies the device,
 * application, screen and control value sections into fields. ToReqGetData rebuilds a new message
 * from those fields. Unlike the panel screen request it carries a control ID and a value
 * collection rather than a language code, and it keeps the parsed source as BaseObject.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// 入力コントロール値の検証・更新のリクエストを管理するオブジェクトです。
	/// </summary>
	public class InputControlValidateRequest : AuthDevRequest
	{
		#region 非公開変数

		private string m_ScreenID;
		private PanelScreenType m_ScreenType;
		private string m_ControlID;
		private InputControlValueCollection m_InputControlValues;
		/// <summary>
		/// The message passed to the last Parse, held as given rather than copied.
		/// </summary>
		private ReqGetData m_BaseObject;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// InputControlValidateRequest クラスのインスタンスを作成します。
		/// </summary>
		public InputControlValidateRequest( ReqGetData request )
		{
			// Message name held by the inherited base field for this request kind.
			m_MessageName = "DevReqExtGetData";

			// Defaults that remain when the message has no ControlValueList, so ControlID is empty
			// rather than null and the value collection is empty.
			m_ControlID = string.Empty;
			m_InputControlValues = new InputControlValueCollection();

			// A null request throws ArgumentNullException from Parse.
			Parse( request );
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をReqGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ReqGetData</returns>
		public ReqGetData ToReqGetData()
		{
			// Built from the fields, not from BaseObject, so sections of the source that no field
			// holds are not carried over.
			ReqGetData request = new ReqGetData();

			// MFPManagementIF
			// 装置情報
			request.DeviceInformation = new DeviceInformation();
			request.DeviceInformation.DeviceID = m_MacAddress;
			
			// アプリケーション情報
			request.ApplicationRegistration = new ApplicationRegistration();
			request.ApplicationRegistration.Node = m_MfpNode;

			// ScreenCommonIF
			// 画面情報
			request.Screen = new Screen();
			request.Screen.ID = m_ScreenID;
			// The enum is written as its integer text, the same form Parse reads back with
			// int.Parse.
			request.Screen.Type = ((int)m_ScreenType).ToString();

			// コントロール値
			request.ControlValueList = new ControlValueList();
			request.ControlValueList.ID = m_ControlID;
			// PanelConvert turns the value collection into the message's value list form; Parse
			// uses the reverse conversion.
			request.ControlValueList.ValueListList = PanelConvert.ToValueListList( m_InputControlValues );

			return request;
		}

		/// <summary>
		/// ReqGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public void Parse( ReqGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			m_BaseObject = source;
			// Each absent section leaves its field unchanged.
			if ( source.ApplicationRegistration != null ) m_MfpNode = source.ApplicationRegistration.Node;
			if ( source.DeviceInformation != null ) m_MacAddress = source.DeviceInformation.DeviceID;
			if ( source.Screen != null )
			{
				m_ScreenID = source.Screen.ID;
				// A Type that is null or not an integer makes int.Parse throw, which ends
				// construction.
				m_ScreenType = ( PanelScreenType )int.Parse( source.Screen.Type );
			}
			if ( source.ControlValueList != null )
			{
				m_ControlID = source.ControlValueList.ID;
				if ( source.ControlValueList.ValueListList != null )
				{
					// Replaces the collection object instead of filling it, so a reference taken
					// earlier from InputControlValues does not see the parsed values.
					m_InputControlValues = PanelConvert.ToInputControlValueCollection( source.ControlValueList.ValueListList );
				}
			}
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// パネル画面のIDを取得します。
		/// </summary>
		public string ScreenID
		{
			get
			{
				return m_ScreenID;
			}
		}

		/// <summary>
		/// パネル画面の種類を取得します。
		/// </summary>
		public PanelScreenType ScreenType
		{
			get
			{
				return m_ScreenType;
			}
		}

		/// <summary>
		/// コントロール値リストのコントロールIDを取得します。
		/// </summary>
		public string ControlID
		{
			get
			{
				return m_ControlID;
			}
		}

		/// <summary>
		/// 更新する値情報を取得します。
		/// </summary>
		public InputControlValueCollection InputControlValues
		{
			get
			{
				return m_InputControlValues;
			}
		}
		
		/// <summary>
		/// 自身の元となっているReqGetData型オブジェクトを取得します。
		/// </summary>
		public ReqGetData BaseObject
		{
			get
			{
				return m_BaseObject;
			}
		}

		#endregion
	}
}
