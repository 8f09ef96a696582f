namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// The card types an MFP24 card reader is set up for (read from the HP App_Data settings).
    /// </summary>
    public interface IMfp24SupportedCards
    {
        string CardType1 { get; }
        string CardType2 { get; }
        string CardType3 { get; }
        string CardType4 { get; }
    }
}
