/*
 * Holds a token string, its type and an integer lifetime, copied field by field when cloned.
 */
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  public class SecureAssetToken : ICloneable
  {
    public SecureAssetToken()
    {
    }

    /// <summary>
    /// All three fields are strings or an int, so the copy shares no mutable state with the source.
    /// </summary>
    public SecureAssetToken(SecureAssetToken secureAssetToken)
    {
      this.Token = secureAssetToken.Token;
      this.TokenType = secureAssetToken.TokenType;
      this.ExpiresIn = secureAssetToken.ExpiresIn;
    }

    public string Token { get; set; }

    public string TokenType { get; set; }

    public int ExpiresIn { get; set; }

    public object Clone()
    {
      return new SecureAssetToken(this);
    }
  }
}
