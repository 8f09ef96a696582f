/*
 * Names the possible outcomes of a reader command exchange and turns each into a fixed text
 * message.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    public enum CcrCmdStatus
    {
        Good,
        NullCmd,
        NullResp,
        ZeroResp,
        BadResp,
        RespNotDecode,
        EP1ChangeFailure
    };

    public class HidCommandStatus
    {
        //Decode the Error to get it in human readable form
        public string DecodeCmdStatus(CcrCmdStatus error)
        {
            // Every enum member has its own message; a value outside the enum, such as a cast
            // integer, gets "Unknown Error".
            switch (error)
            {
                case CcrCmdStatus.Good:
                    return "OK";
                case CcrCmdStatus.BadResp:
                    return "Command Response Returned not meet CCR Spec";
                case CcrCmdStatus.NullCmd:
                    return "Command not valid per CCR spec";
                case CcrCmdStatus.NullResp:
                    return "Command Response is Null!";
                case CcrCmdStatus.EP1ChangeFailure:
                    return "Failure When Changing EP1, Change did not take effect";
                case CcrCmdStatus.ZeroResp:
                    return "Response was all 0's";
                case CcrCmdStatus.RespNotDecode:
                    return "Command is not a decodable command";
                default:
                    return "Unknown Error";
            }
        }
    }

}
