/*
 * Static string helpers for device discovery. One pulls a header value out of raw HTTP response
 * text, one cuts the host out of a location URL, and one turns a USN into a dotted string of six
 * two-character pairs. None of them share state, and each returns null on null input.
 */
using System.Text.RegularExpressions;

namespace DRADEVIO.OpenAPISDK.BaseLayer.Discovery
{
  /// <summary>
  /// http通信おまけメソッドクラス
  /// </summary>
  internal class HttpMethods
  {
    /// <summary>
    /// 受信したHTTP UDP のパケットからヘッダー文字列を取得する
    /// XMLにはアクセスしない。
    /// 見つからない場合は nullで返却する。
    /// </summary>
    /// <param name="tag">取得したいタグ文字列</param>
    /// <param name="msg">HTTPパケット文字列内容</param>
    /// <returns>取得したタグ内容の文字列</returns>
    public static string GetTagValue(string tag, string msg)
    {
      if (null != msg)
      {
        string ret = null;
        char[] ca = { '\r', '\n' };
        // Splitting on CR and LF separately leaves empty strings between each CRLF pair; the empty
        // strings never match a non-empty tag.
        string[] ss = msg.Split(ca);
        foreach (string s in ss)
        {
          // The match is case-sensitive, works on the prefix only, and takes the first matching
          // line. A null tag makes StartsWith throw.
          if (s.StartsWith(tag))
          {
            ret = s;
            break;
          }
        }
        if ((null == ret) || ("" == ret))
        {
          return null;
        }
        else
        {
          string tag2 = tag + ":";
          char[] nw = tag2.ToCharArray(0, tag.Length + 1);
          // TrimStart treats the tag and the colon as a set of characters and strips any leading
          // run of them, not the exact prefix. For example, with tag "ST", "ST: urn:x" becomes "
          // urn:x", which Trim then reduces to "urn:x".
          ret = ret.TrimStart(nw);
          if (null != ret)
          {
            return ret.Trim();
          }
        }
      }
      return null;
    }


    /// <summary>
    /// urlを受け取って、「Location」から IPアドレスをとってくるメソッド
    /// </summary>
    /// <param name="url">url文字列</param>
    /// <returns>IPアドレス文字列</returns>
    public static string UrlToIpaddress(string url)
    {
      if (null == url)
      {
        return null;
      }
      int i;
      string ret = url;
      i = ret.IndexOf("://");
      if (i >= 0) ret = ret.Substring(i + 3);
      ret = ret.Replace("OpenAPI", "");
      ret = ret.Replace("DeviceDescription", "");
      ret = ret.Replace("/", "");
      i = ret.IndexOf(":");
      // i > 0 means a colon in the first position is kept.
      if (i > 0)
      {
        ret = ret.Remove(i, ret.Length - i);
      }
      ret = ret.Trim();
      return ret;
    }
    /// <summary>
    /// usnをうけて、Mac-Addressをとってくるメソッド
    /// </summary>
    /// <param name="usn">usn</param>
    /// <returns>Mac-Address</returns>
    public static string UsnToMacAddress(string usn)
    {
      if (null == usn)
      {
        return null;
      }

      Regex r1 = new Regex("^uuid:(?<group1>[0-9A-Z]*)-(?<group2>[0-9A-Z]*)::.+$");
      Regex r2 = new Regex("^uuid:(?<group1>[0-9A-Z]*)-(?<group2>[0-9A-Z]*)-(?<group3>[0-9A-Z]*)-(?<group4>[0-9A-Z]*)-(?<group5>[0-9A-Z]*)::.*?");
      // The short form "uuid:A-B::..." takes its first group, and the five-part UUID form takes
      // its last group. Only digits and uppercase letters match.
      if (r1.IsMatch(usn))
      {
        Match m = r1.Match(usn);
        usn = m.Groups["group1"].Value;
      }
      else if (r2.IsMatch(usn))
      {
        Match m = r2.Match(usn);
        usn = m.Groups["group5"].Value;
      }
      else
      {
        return null;
      }
      if ((null == usn) || (0 == usn.Length))
      {
        return null;
      }

      string s = null;
      string tmp = null;
      // The first 12 characters are joined in pairs with dots, for example "0011223344AA" gives
      // "00.11.22.33.44.AA". Characters after the twelfth are ignored, and a value shorter than 12
      // characters makes Substring throw.
      for (int i = 0; i < 12; i += 2)
      {
        tmp = usn.Substring(i, 2);
        s = s + tmp + ".";
      }
      s = s.TrimEnd('.');
      return s;
    }
  }
}
