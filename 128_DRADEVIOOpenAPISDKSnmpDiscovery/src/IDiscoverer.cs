namespace DRADEVIO.OpenAPISDK.SnmpDiscovery
{
	#region インタフェースクラス
	/// <summary>
	/// インタフェースクラス
	/// </summary>
	public interface IDiscoverer
	{
		/// <summary>
		/// ブロードキャスト要求に対する応答ハンドラ
		/// </summary>
		event SnmpAgentFoundEventHandler AgentFound;

		/// <summary>
		/// SNMP設定情報
		/// </summary>
		SnmpReceiveStateObject Setting { get; }

		/// <summary>
		/// ブロードキャスト送信要求
		/// </summary>
		void Discoverer();
	}

	#endregion
}
