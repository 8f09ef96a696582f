/*
 * Identifies a card reader by vendor and product id strings. Clone goes through the copy
 * constructor, and an extension method treats a null or blank reader as empty.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ServiceModels;
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  public class CardReader : ICloneable
  {
    public CardReader()
    {
    }

    public CardReader(CardReader cardReader)
    {
      this.Vid = cardReader.Vid;
      this.Pid = cardReader.Pid;
    }
    /// <summary>
    /// The identifier for the device manufacturer
    /// </summary>
    public string Vid { get; set; }

    /// <summary>
    /// The identifier for the specific card reader
    /// </summary>
    public string Pid { get; set; }

    public object Clone()
    {
      return new CardReader(this);
    }
  }

  public static class CardReaderExtensions
  {
    /// <summary>
    /// Being an extension method, this can be called on a null reference and then returns true.
    /// Otherwise it is true only when both Vid and Pid are null or whitespace, so a reader with
    /// only Vid set is not empty.
    /// </summary>
    public static bool IsNullOrEmpty(this CardReader cardReader)
    {
      if (cardReader == null)
      {
        return true;
      }

      return string.IsNullOrWhiteSpace(cardReader.Vid) &&
             string.IsNullOrWhiteSpace(cardReader.Pid);
    }
  }
}
