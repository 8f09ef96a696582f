/*
 * Event argument for the notice that a panel screen has closed. It carries only a report parsed
 * from the incoming RptNotifyCloseScreen message and has no response object. The address, version
 * and setting details go to the base class. The report is created once in the constructor and
 * returned by its getter unchanged.
 */
using System.ComponentModel;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
	/// <summary>
	/// パネル画面処理終了通知のイベント引数クラスです。
	/// </summary>
	public class PanelDialogCloseEventArgs : AuthDevRequestEventArgs
	{
		#region 非公開変数

		private PanelDialogCloseReport m_Report;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// PanelDialogCloseEventArgs クラスのインスタンスを作成します。
		/// </summary>
		public PanelDialogCloseEventArgs( string ipAddress, string macAddress, FunctionVersion functionVersion, RptNotifyCloseScreen report, AuthApplicationSettingInfo applicationSettingInfo )
			:base( ipAddress, macAddress, functionVersion, applicationSettingInfo)
		{
			// Parses the report at once, so a null report throws ArgumentNullException here.
			m_Report = new PanelDialogCloseReport( report );
		}

		#endregion


		#region AuthDevRequestEventArgs メンバ

		/// <summary>
		/// 報告内容を取得します。
		/// </summary>
		[Category( "Parameters" )]
		[Description( "報告内容を取得します。" )]
		[DesignOnly( true )]
		public PanelDialogCloseReport Report
		{
			// Always returns the instance built in the constructor; there is no setter.
			get
			{
				return m_Report;
			}
		}

		#endregion
	}
	
}
