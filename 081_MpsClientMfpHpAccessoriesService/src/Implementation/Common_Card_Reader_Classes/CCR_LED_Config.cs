namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    /// <summary>
    /// The LED colours the reader shows in each state (GL0/SL0).
    /// </summary>
    public class CCR_LED_Config
    {
        public bool configValid;
        public CCR_LED_COLOR Ready;
        public CCR_LED_COLOR Reading;
        public CCR_LED_COLOR Sending;
        public CCR_LED_COLOR Good;
        public CCR_LED_COLOR Bad;
    }

    /// <summary>
    /// The polling-read state of the reader (QS0/GQ0/G0 answers).
    /// </summary>
    public class CCR_PollingRead_State
    {
        public bool QS0_valid;
        public bool GQ0_valid;
        public bool G00_valid;
        public bool DataReady;
        public string CardTypeRead;
        public int DataAge;
        public int OverrunCount;
        public int bitsRead;
    }
}
