/*
 * Fetches a device's description XML by sending an empty-bodied HTTP POST to a URL and parsing the
 * reply into an XmlDocument. Every overload fills in nulls and, by default, the TLS 1.0–1.2
 * protocol set, then calls the eight-parameter method. That method optionally goes through a proxy
 * and attaches a client certificate loaded from a PEM or other certificate file. A reply with
 * status 500 is parsed and returned like a success, and other failures come out as SdkException.
 * The logger, the client certificate and ServicePointManager.SecurityProtocol are static, so every
 * call shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

using DRADEVIO.OpenAPISDK.BaseLayer.DevRequest;
using DRADEVIO.OpenAPISDK.Common.Logging;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.Discovery
{
  /// <summary>
  /// 機器デバイスのDescriptionドキュメント情報クラス
  /// </summary>
  public class DeviceDescription
  {
    #region const

    /// <summary>
    /// KeepAliveFalseRetryCount
    /// </summary>
    protected const int KEEP_ALIVE_FAILER_RETRY_COUNT = 1;
    /// <summary>
    /// SecurityProtocolType 定数値
    /// </summary>
    protected const SecurityProtocolType SecurityProtocolType_DotNET2_0 = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls;
    /// <summary>
    /// The same flag set that the seven-parameter overload passes as its default protocol.
    /// </summary>
    protected const SecurityProtocolType SecurityProtocolType_DotNET4_5 = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

    #endregion

    /// <summary>
    /// DeviceDescription.User-Agent の初期値
    /// </summary>
    public static string DEFAULT_USERAGENT = "OpenAPI SDK/2.x";

    #region field

    /// <summary>
    /// ClientCertificate
    /// </summary>
    private static X509Certificate2 m_ClientCertificate;

    /// <summary>
    /// Log
    /// </summary>
    private static LoggingAbstract m_Log;

    #endregion

    #region method

    /// <summary>
    /// RemoteCertificateValidationCallback
    /// </summary>
    /// <param name="sender">送信先</param>
    /// <param name="certificate">証明書の調査対象名</param>
    /// <param name="chain">証明書階層</param>
    /// <param name="sslPolicyErrors">SSLポリシーエラー</param>
    /// <returns>認証結果</returns>
    private static bool RemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
      return true;
    }

    /// <summary>
    /// ログ取得のアクセサ
    /// </summary>
    public LoggingAbstract Log
    {
      get { return m_Log; }
      // The setter writes the static field, so setting it on any instance changes the logger for
      // every static call. Null turns logging off, because each use is guarded by a null check.
      set { m_Log = value; }
    }

    /// <summary>
    /// GetDeviceCapabilityByHttp
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
    /// <returns>XmlDocument</returns>
    public static XmlDocument GetDeviceCapabilityByHttp(string url, int timeout)
    {
      // Connects directly, with no user agent, proxy credentials or client certificate; each
      // shorter overload passes null for whatever it omits.
      return DeviceDescription.GetDeviceCapabilityByHttp(null, url, timeout, null, null, null);
    }

    public static XmlDocument GetDeviceCapabilityByHttp(string url, int timeout, string userAgent)
    {
      return DeviceDescription.GetDeviceCapabilityByHttp(null, url, timeout, userAgent, null, null);
    }

    public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout)
    {
      return DeviceDescription.GetDeviceCapabilityByHttp(proxy, url, timeout, null, null, null);
    }
    public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string proxyUserName, string proxyPassword)
    {
      return DeviceDescription.GetDeviceCapabilityByHttp(proxy, url, timeout, null, proxyUserName, proxyPassword);
    }
    public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string userAgent, string proxyUserName, string proxyPassword)
    {
      return DeviceDescription.GetDeviceCapabilityByHttp(proxy, url, timeout, userAgent, proxyUserName, proxyPassword, null);
    }
    public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string userAgent, string proxyUserName, string proxyPassword, string certificateFilePath)
    {
      // Defaults to TLS 1.0, 1.1 and 1.2 combined.
      return DeviceDescription.GetDeviceCapabilityByHttp(proxy, url, timeout, userAgent, proxyUserName, proxyPassword, certificateFilePath, SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
    }
    /// <summary>
    /// GetDeviceCapabilityByHttp
    /// </summary>
    /// <param name="proxy">プロキシ</param>
    /// <param name="url">URL</param>
    /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
    /// <param name="userAgent">UserAgent</param>
    /// <param name="proxyUserName">プロキシサーバのユーザID</param>
    /// <param name="proxyPassword">プロキシサーバのパスワード</param>
    /// <param name="certificateFilePath">SSL接続用のクライアント証明書ファイルのパス</param>
    /// <param name="securityProtocolType">SecurityProtocolType</param>
    /// <returns>XmlDocument</returns>
    public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string userAgent, string proxyUserName, string proxyPassword, string certificateFilePath, SecurityProtocolType securityProtocolType)
    {
      if (m_Log != null)
      {
        m_Log.Trace(url, "-> public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string userAgent, string proxyUserName, string proxyPassword, string certificateFilePath, SecurityProtocolType securityProtocolType)");
      }

      XmlDocument xmlDoc = null;

      try
      {
        // These are set again on each successful read or read of a 500 reply; they only hold the
        // last body received.
        string responseString = string.Empty;
        byte[] data = null;

        // クライアント証明書用の変数の初期化
        m_ClientCertificate = null;

        // SSL接続用のクライアント証明書ファイルのパスの有無確認
        if (!string.IsNullOrEmpty(certificateFilePath))
        {
          // クライアント証明書ファイルのパスが指定されていた場合

          if (SSLCertificateUtility.IsPemFile(certificateFilePath))
          {
            // PEMファイルだった場合
            // X509Certificate2インスタンスを生成する
            m_ClientCertificate = new X509Certificate2(certificateFilePath);
            // クラアント証明書の秘密鍵をセットする
            m_ClientCertificate.PrivateKey = SSLCertificateUtility.GeneratePrivateKey(certificateFilePath, m_Log); ;
          }
          else
          {
            // PEM以外のファイルだった場合

            m_ClientCertificate = new X509Certificate2(certificateFilePath, "", (X509KeyStorageFlags.MachineKeySet));
          }
        }

        // This setting is process-wide in ServicePointManager, so it also affects other
        // HttpWebRequests created afterwards in the same process.
        ServicePointManager.SecurityProtocol = securityProtocolType;

        // The bound allows two passes, but each pass ends with a break, with i pushed past the
        // bound, or with a throw.
        for (int i = 0; i <= KEEP_ALIVE_FAILER_RETRY_COUNT; i++)
        {
          try
          {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.KeepAlive = false;
            // Milliseconds, applied to GetResponse.
            request.Timeout = timeout;
            // The request is a POST with an empty body, as ContentLength 0 below declares.
            request.Method = "POST";
            // 機器の自己署名証明書を、このリクエストに限り無条件に受け入れる
            request.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;

            if (!string.IsNullOrEmpty(proxy))
            {
              request.Proxy = new WebProxy(proxy);
              // Proxy credentials are attached only when both the user name and the password are
              // non-empty.
              if (!string.IsNullOrEmpty(proxyUserName) && !string.IsNullOrEmpty(proxyPassword))
              {
                ICredentials cred = new NetworkCredential(proxyUserName, proxyPassword);
                request.Proxy.Credentials = cred;
              }
            }
            else
            {
              // Null bypasses the default or system proxy, so the device is contacted directly.
              request.Proxy = null;
            }
            // When userAgent is null or empty, the header is left at whatever HttpWebRequest sends
            // by default.
            if ((userAgent != null) && (userAgent.Length > 0))
            {
              request.UserAgent = userAgent;
            }

            request.ContentType = "text/xml; charset=\"utf-8\"";
            request.ContentLength = 0;

            if (m_ClientCertificate != null)
            {
              // The certificate loaded before the loop is reused on every pass.
              request.ClientCertificates.Add(m_ClientCertificate);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
              List<byte> responseByte = new List<byte>();
              using (BinaryReader responseReader = new BinaryReader(response.GetResponseStream()))
              {
                byte[] readByte;
                do
                {
                  // ReadBytes returns fewer bytes at the end of the stream and an empty array once
                  // the stream is exhausted, which ends the loop. For example, a 3200-byte body is
                  // read as 1500, 1500, 200 and 0 bytes.
                  readByte = responseReader.ReadBytes(1500);
                  responseByte.AddRange(readByte);
                } while (readByte.Length > 0);

                data = responseByte.ToArray();
                // The whole body is decoded as UTF-8 before parsing. An empty or malformed body
                // makes LoadXml throw an XmlException, which the outer catch wraps.
                responseString = Encoding.UTF8.GetString(data);

                xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the reply are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.LoadXml(responseString);

              }
            }
            // This leaves the for loop after a successful parse.
            break;
          }
          catch (WebException ex)
          {
            switch (ex.Status)
            {
              case WebExceptionStatus.ProtocolError:
                {
                  // A 500 reply still carries a readable XML body, which is parsed and returned
                  // instead of failing.
                  if (((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.InternalServerError)
                  {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                      List<byte> responseByte = new List<byte>();
                      using (BinaryReader responseReader = new BinaryReader(response.GetResponseStream()))
                      {
                        byte[] readByte;
                        do
                        {
                          readByte = responseReader.ReadBytes(1500);
                          responseByte.AddRange(readByte);
                        } while (readByte.Length > 0);

                        data = responseByte.ToArray();
                        responseString = Encoding.UTF8.GetString(data);
                        xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        xmlDoc.PreserveWhitespace = true;
                        xmlDoc.LoadXml(responseString);
                      }
                    }

                    // The break below only leaves the switch; moving i past the bound is what ends
                    // the for loop.
                    i = KEEP_ALIVE_FAILER_RETRY_COUNT + 1;
                    break;
                  }
                  else
                  {
                    // Any other HTTP status, such as 404, ends the call with an SdkException that
                    // wraps the WebException.
                    SdkException sdkEx = new SdkException("DeviceDescription.GetDeviceCapabilityByHttp() catch Exception", ex); ;
                    throw sdkEx;
                  }
                }
              default:
                {
                  // Timeouts, name resolution failures and connection failures land here and are
                  // thrown at once.
                  SdkException sdkEx = new SdkException("DeviceDescription.GetDeviceCapabilityByHttp() catch Exception", ex); ;
                  throw sdkEx;
                }
            }
          }
        }

      }
      catch (SdkException)
      {
        // SdkExceptions thrown inside are passed through unchanged, so they are not wrapped a
        // second time by the catch below.
        throw;
      }
      catch (Exception e)
      {
        if (m_Log != null)
        {
          m_Log.Fatal(url, "DeviceDescription.GetDeviceCapabilityByHttp() catch Exception", e);
        }
        // Any other failure, such as a certificate file that cannot be loaded or an XML parse
        // error, is logged as fatal and wrapped.
        throw new SdkException("GetDeviceCapabilityByHttp Error", e);
      }
      finally
      {
        if (m_Log != null)
        {
          // The exit trace is written on both success and failure.
          m_Log.Trace(url, "<- public static XmlDocument GetDeviceCapabilityByHttp(string proxy, string url, int timeout, string userAgent, string proxyUserName, string proxyPassword, string certificateFilePath, SecurityProtocolType securityProtocolType)");
        }
      }
      return xmlDoc;
    }
    #endregion
  }
}
