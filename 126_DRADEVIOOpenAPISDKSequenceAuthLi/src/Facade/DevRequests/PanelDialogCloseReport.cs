/*
 * Report that a panel screen has closed, read from and written to an RptNotifyCloseScreen message.
 * The constructor sets the message name and parses the report. Parse copies device, application,
 * user and close information into read-only fields and keeps the source as BaseObject.
 * ToRptNotifyCloseScreen builds a new message from those fields. It writes the screen and source
 * of the closing event only when Parse found both.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
	/// <summary>
	/// パネル画面処理終了通知クラスです。
	/// </summary>
	public class PanelDialogCloseReport : AuthDevReport
	{
		#region 非公開変数

		private string m_UserID;
		private string m_UserName;
		/// <summary>
		/// False unless a CloseInfo section was parsed, since a bool field starts false.
		/// </summary>
		private bool m_UserClosed;
		/// <summary>
		/// Null unless the parsed event info had both a screen and a source.
		/// </summary>
		private ScreenEventInfo m_EventSource;
		/// <summary>
		/// The report passed to Parse, held as given rather than copied.
		/// </summary>
		private RptNotifyCloseScreen m_BaseObject;

		#endregion


		#region コンストラクタ

		/// <summary>
		/// PanelDialogCloseReport クラスのインスタンスを作成します。
		/// </summary>
		public PanelDialogCloseReport( RptNotifyCloseScreen report )
		{
			// Message name held by the inherited base field for this report.
			m_MessageName = "DevRptExtNotifyCloseScreen";
			// A null report throws ArgumentNullException from Parse.
			this.Parse( report );
		}

		#endregion


		#region メソッド

		/// <summary>
		/// MFPに通知するのに必要な情報をRptNotifyCloseScreen型のオブジェクトにして返却します。
		/// </summary>
		/// <returns>RptNotifyCloseScreen</returns>
		public RptNotifyCloseScreen ToRptNotifyCloseScreen()
		{
			RptNotifyCloseScreen report = new RptNotifyCloseScreen();

			// DeviceInformation
			report.DeviceInformation = new DeviceInformation();
			report.DeviceInformation.DeviceID = m_MacAddress;

			// ApplicationRegistration
            report.ApplicationRegistration = new ApplicationRegistration();
			report.ApplicationRegistration.Node = m_MfpNode;

			// User
			report.User = new User();
			// Both values may be null when the parsed report had no User section.
			report.User.ID = m_UserID;
			report.User.Name = m_UserName;

			// CloseInfo
			report.CloseInfo = new CloseInfo();
			// The bool is converted by OAPConvert.ONOFF, the counterpart of the conversion Parse
			// applies to Reason.
			report.CloseInfo.Reason = OAPConvert.ONOFF( m_UserClosed );

			// EventInfo is created in every case, so a report without an event source still
			// carries an empty event section.
			report.CloseInfo.EventInfo = new EventInfo();
			// EventSource is set only when the parsed report had Screen and Source in its event info.
			if ( m_EventSource != null )
			{
				report.CloseInfo.EventInfo.Screen = new Screen();
				report.CloseInfo.EventInfo.Screen.ID = m_EventSource.ScreenID;
				report.CloseInfo.EventInfo.Source = new Source();
				report.CloseInfo.EventInfo.Source.ID = m_EventSource.ControlID;
			}

			return report;
		}

		/// <summary>
		/// RptNotifyCloseScreen型のオブジェクトから必要な情報を抜き出して本クラスのオブジェクトにセットします。
		/// </summary>
		public void Parse( RptNotifyCloseScreen source )
		{
			if ( source == null ) throw new ArgumentNullException( "source" );

			m_BaseObject = source;
			// Each absent section leaves its field unchanged.
			if ( source.ApplicationRegistration != null ) m_MfpNode = source.ApplicationRegistration.Node;
			if ( source.DeviceInformation != null ) m_MacAddress = source.DeviceInformation.DeviceID;
			if ( source.User != null )
			{
				m_UserID = source.User.ID;
				m_UserName = source.User.Name;
			}
			if ( source.CloseInfo != null )
			{
				// Read only when CloseInfo exists; otherwise UserClosed keeps its current value.
				m_UserClosed = OAPConvert.ONOFF( source.CloseInfo.Reason );

				// All three parts must exist; with only a screen or only a source, EventSource
				// stays as it was.
				if ( source.CloseInfo.EventInfo != null && source.CloseInfo.EventInfo.Screen != null && source.CloseInfo.EventInfo.Source != null )
				{
					// Holds the IDs as read; either one may still be null inside the
					// ScreenEventInfo.
					m_EventSource = new ScreenEventInfo( source.CloseInfo.EventInfo.Screen.ID, source.CloseInfo.EventInfo.Source.ID );
				}
			}
		}

		#endregion


		#region 公開プロパティ

		/// <summary>
		/// ユーザー認証に成功したUIDを取得します。
		/// </summary>
		public string UserID
		{
			get
			{
				return m_UserID;
			}
		}

		/// <summary>
		/// ユーザー認証に成功したユーザー名を取得します。
		/// </summary>
		public string UserName
		{
			get
			{
				return m_UserName;
			}
		}

		/// <summary>
		/// ユーザーによるパネル画面処理終了かどうかを取得します。
		/// </summary>
		public bool UserClosed
		{
			get
			{
				return m_UserClosed;
			}
		}

		/// <summary>
		/// パネル画面処理終了要因のスクリーン情報を取得します。
		/// </summary>
		public ScreenEventInfo EventSource
		{
			get
			{
				return m_EventSource;
			}
		}

		/// <summary>
		/// 自身の元となっているRptNotifyCloseScreen型オブジェクトを取得します。
		/// </summary>
		public RptNotifyCloseScreen BaseObject
		{
			get
			{
				return m_BaseObject;
			}
		}

		#endregion
	}
}
