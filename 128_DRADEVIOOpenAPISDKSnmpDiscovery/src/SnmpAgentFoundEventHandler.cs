using Lextm.SharpSnmpLib;
using System.Security.Cryptography;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using System.Net.Sockets;

namespace DRADEVIO.OpenAPISDK.SnmpDiscovery
{
	// ブロードキャスト要求に対する応答ハンドラ
	public delegate void SnmpAgentFoundEventHandler(object sender, SnmpAgentFoundEventEventArgs e);
}
