/*
 * Abstract base for requests that ask for panel screen data. It maps a ReqGetData message to
 * device, application, screen and language fields and back. The constructor sets the message name
 * and calls the virtual Parse, so a subclass override runs before the subclass constructor body.
 * Subclasses extend Parse and ToReqGetData by calling these base versions. The parsed message is
 * kept as BaseObject.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// パネル画面の情報を受け取る要求クラスの基本オブジェクトです。
	/// </summary>
	public abstract class PanelScreenDataRequest : AuthDevRequest
	{
		#region 非公開変数

		private string m_ScreenID;
		private PanelScreenType m_ScreenType;
		/// <summary>
		/// The zero value of the enum unless a language code was parsed; -1 when a code was present
		/// but unusable.
		/// </summary>
		private PanelLanguage m_Language;
		private ReqGetData m_BaseObject;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// PanelScreenDataRequest クラスのインスタンスを作成します。
		/// </summary>
		public PanelScreenDataRequest( ReqGetData request )
		{
			m_MessageName = "DevReqExtGetData";
			// Calls the most derived Parse override, before any subclass constructor body has run.
			Parse( request );
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をReqGetData型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>ReqGetData</returns>
		public virtual ReqGetData ToReqGetData()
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
			// Written as the integer text of the enum, the form Parse reads back with int.Parse.
			request.Screen.Type = ((int)m_ScreenType).ToString();

			// 言語コード
			request.Langcode = ((int)m_Language).ToString();

			return request;
		}

		/// <summary>
		/// ReqGetData型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public virtual void Parse( ReqGetData source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			// Kept as given; BaseObject returns this same object.
			m_BaseObject = source;
			if ( source.ApplicationRegistration != null ) m_MfpNode = source.ApplicationRegistration.Node;
			if ( source.DeviceInformation != null ) m_MacAddress = source.DeviceInformation.DeviceID;
			if ( source.Screen != null )
			{
				m_ScreenID = source.Screen.ID;
				// A null or non-integer Type makes int.Parse throw; an integer outside the enum is
				// cast without a check, unlike the language code below.
				m_ScreenType = ( PanelScreenType )int.Parse( source.Screen.Type );
			}
			// A null Langcode leaves Language at its current value, the enum's zero value on a new
			// object.
			if ( source.Langcode != null )
			{
				int i;
				if ( int.TryParse( source.Langcode, out i ) == true )
				{
					if ( Enum.IsDefined(typeof(PanelLanguage),i) == true )
					{
						m_Language = ( PanelLanguage )i;
						// Returning here skips the -1 fallback below.
						return;
					}
				}
				// Reached when the code is not an integer or not a defined PanelLanguage value:
				// for example "abc" fails TryParse, so Language becomes the -1 fallback.
				m_Language = ( PanelLanguage )( -1 );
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
		/// パネル言語コードを取得します。
		/// </summary>
		public PanelLanguage Language
		{
			get
			{
				return m_Language;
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
