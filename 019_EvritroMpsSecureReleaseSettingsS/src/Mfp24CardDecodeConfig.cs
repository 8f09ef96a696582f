/*
 * Settable options for card decoding; the record holds values only and does no decoding itself.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class Mfp24CardDecodeConfig
{
    /// <summary>
    /// CardValue and FAC_ID_Delim are the only nullable members; the numeric members default to
    /// zero and the flags to false when unset.
    /// </summary>
    public string? CardValue { get; set; }
    public int NumDataBits { get; set; }
    public int LeadingParity { get; set; }
    public int TrailingParity { get; set; }
    public bool SendFAC { get; set; }
    public bool FACHex { get; set; }
    public bool SendID { get; set; }
    public bool IdHex { get; set; }
    public int IDBits { get; set; }
    public bool FixedFAC_ID { get; set; }
    public int FACDigits { get; set; }
    public int IDDigits { get; set; }
    public int CardSize { get; set; }
    public bool RdOnlyCardSize { get; set; }
    public bool InvertWeigand { get; set; }
    /// <summary>
    /// FAC_ID_Delim stays null unless a caller sets it, because no default is assigned.
    /// </summary>
    public string? FAC_ID_Delim { get; set; }
    public bool BitMath_64 { get; set; }
    public bool ReverseWeigandBytes { get; set; }
    public bool ReverseWeigandBits { get; set; }
}
