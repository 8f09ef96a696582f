using System;

namespace DRADEVIO.OpenAPISDK.SnmpDiscovery
{
	#region SNMP受信ステートオブジェクトクラス
	/// <summary>
	/// SNMP受信ステートオブジェクトクラス
	/// </summary>
	public class SnmpReceiveStateObject
	{
		// ブロードキャストアドレス
		private string m_BroadCastAddress;
		// コミュニティ名
		private string m_CommunityName;
		// ユーザ名
		private string m_UserName;
		// コンテキスト名
		private string m_ContextName;
		// 即時応答
		private bool m_ImmediatelyReport;
		// SNMP V3通信か
		private bool m_IsVerison3 = false;
		// ポート番号
		private UInt16 m_PortNo;
		// セッションタイムアウト
		private int m_SessionTimeout;
		// ブロードキャスト受信タイムアウト
		private int m_BroadCastTime;
		// ScopeIDの用途
		private string m_ScopeIdNum;
		// リトライ回数
		private int m_RetryCount;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SnmpReceiveStateObject()
		{
			// Every string setting starts empty rather than null, so readers get "" when a caller
			// never assigns one.
			this.m_BroadCastAddress = "";
			this.m_CommunityName = "";
			this.m_UserName = "";
			this.m_ContextName = "";
			this.m_ImmediatelyReport = false;
			// 161 is the standard SNMP agent port; the port is unsigned 16-bit, so values run 0 to
			// 65535.
			this.m_PortNo = 161;
			// The broadcast receive window defaults to 30000, thirty times the 1000 session
			// timeout set below.
			this.m_BroadCastTime = 30000;
			this.m_ScopeIdNum = "";
			this.m_SessionTimeout = 1000;
			// With 3 retries and a 1000 session timeout, one target can take about 4000 in total
			// if each try waits the full timeout.
			this.m_RetryCount = 3;
		}

		/// <summary>
		/// ブロードキャストアドレス
		/// </summary>
		public string BroadCastAddress
		{
			get { return m_BroadCastAddress; }
			set { m_BroadCastAddress = value; }
		}
		/// <summary>
		/// コミュニティ名
		/// </summary>
		public string CommunityName
		{
			get { return m_CommunityName; }
			set { m_CommunityName = value; }
		}
		/// <summary>
		/// ユーザ名
		/// </summary>
		public string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		/// <summary>
		/// コンテキスト名
		/// </summary>
		public string ContextName
		{
			get { return m_ContextName; }
			set { m_ContextName = value; }
		}
		/// <summary>
		/// 即時応答有無
		/// </summary>
		public bool ImmediatelyReport
		{
			get { return m_ImmediatelyReport; }
			set { m_ImmediatelyReport = value; }
		}
		/// <summary>
		/// SNMP V3通信か
		/// </summary>
		public bool IsVerison3
		{
			// This flag is separate from SNMPVersionCode and defaults to false, so the v3 user and
			// context names only matter once it is set.
			get { return m_IsVerison3; }
			set { m_IsVerison3 = value; }
		}
		/// <summary>
		/// ポート番号
		/// </summary>
		public UInt16 PortNo
		{
			get { return m_PortNo; }
			set { m_PortNo = value; }
		}
		/// <summary>
		/// セッションタイムアウト
		/// </summary>
		public int SessionTimeout
		{
			get { return this.m_SessionTimeout; }
			set { this.m_SessionTimeout = value; }
		}
		/// <summary>
		/// ブロードキャスト受信タイムアウト
		/// </summary>
		public int BroadCastTime
		{
			get { return this.m_BroadCastTime; }
			set { this.m_BroadCastTime = value; }
		}
		/// <summary>
		/// ScopeIDの用途
		/// </summary>
		public string ScopeIdNum
		{
			get { return this.m_ScopeIdNum; }
			set { this.m_ScopeIdNum = value; }
		}
		/// <summary>
		/// リトライ回数
		/// </summary>
		public int RetryCount
		{
			get { return this.m_RetryCount; }
			set { this.m_RetryCount = value; }
		}
	}
	#endregion
}
