/*
 * Holds the reader settings that CCR_Reader packs into an SS0 command and fills back from a GS0
 * reply; configValid is set only by that decode and is cleared by ReaderReset.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    public class CCR_Reader_Config
    {
        // Read and write variables
        public bool configValid;    //if the variables have been filled
        public bool CMB_beeper_automatic;
        public bool CMB_led_automatic;
        public bool CMB_continuous_output;
        public bool CMB_silent_output;
        public bool CMB_pad_USB;
        public bool CMB_EP1_CmdResp;
        public bool CMB_CT_in_Data;
        public bool goodBeepTypeLong;
        /// <summary>
        /// The GS0 decode fills this from three bits, so values read back from the reader range
        /// from 0 to 7.
        /// </summary>
        public int goodBeepNumBeeps;
        public string logicalUnit;
        public string cardType1;
        public string cardType2;
        public int cardTypePri;
    }
}
