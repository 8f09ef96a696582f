/*
 * Builds the fixed-length command strings a card reader accepts, written as hex digit pairs, and
 * decodes the reader's replies back into public configuration and state fields. A caller first
 * sets the inputs a command needs (NumBeeps, readSegment, ledConfig or readerConfig) and gets the
 * string from CCR_Reader_CMD. When the reply arrives as a HidReport, convertCmdResponseHex turns
 * it into hex, and EP1DataComplete and StripTrailingChar frame it. The framed reply then goes to
 * CCR_Decode_Response with the same command value, which checks it and writes readerConfig,
 * ledConfig, readState and the read-result fields. Card data is parsed by DecodeReadData, whose
 * layout depends on readerConfig.CMB_CT_in_Data.
 */
using OXPd.Service.Accessories;
using System;
using System.Text;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    /// <summary>
    /// Each value has its own case in both CCR_Reader_CMD and CCR_Decode_Response, so a new value
    /// needs a case in each; a value outside the enum, such as a cast integer, reaches the default
    /// branches, which return null and false.
    /// </summary>
    public enum CCR_CMD {QRZ, QSV, QSX0, QSX1, BL, BS, 
                                GL0, SL0, FD0, FR0, FW0, G0, GQ0, CD0, CQ0, PAS, QS0, GS0, SS0};
    /// <summary>
    /// The SL0 and GL0 switch statements map these colors to two-bit codes in the same order as the
    /// enum's own numbers: OFF 0, RED 1, GREEN 2, AMBER 3.
    /// </summary>
    public enum CCR_LED_COLOR { OFF, RED, GREEN, AMBER };
    /// <summary>
    /// Set by EP1DataComplete: CardData for a terminated reply starting "R00", CommandReponse for
    /// any other terminated reply starting "R" or "E", and Unknown in every other case.
    /// </summary>
    public enum CCREP1Type {CardData, CommandReponse, Unknown };

    public class CCR_Reader
    {
        // Constants
        public const int CCRLength = 24;
        /// <summary>
        /// Reader settings: read when building SS0, overwritten by decoding a GS0 reply (which also
        /// sets configValid), and reset to placeholders by ReaderReset.
        /// </summary>
        public CCR_Reader_Config readerConfig = new CCR_Reader_Config();
        /// <summary>
        /// LED colors: read when building SL0 and overwritten by decoding a GL0 reply, which also
        /// sets configValid.
        /// </summary>
        public CCR_LED_Config ledConfig = new CCR_LED_Config();
        /// <summary>
        /// Polling status: a QS0 reply sets its valid flag, data-ready flag and card type, a
        /// segment 0 G0 reply sets G00_valid, and DecodeReadData sets bitsRead.
        /// </summary>
        public CCR_PollingRead_State readState = new CCR_PollingRead_State();
        /// <summary>
        /// Beep count for BL and BS; only the last two hex digits of its conversion are placed in
        /// the command, so it fills exactly one character.
        /// </summary>
        public int NumBeeps;
        /// <summary>
        /// Segment index for G0, accepted only from 0 to 3; the same value must still be set when
        /// the reply is decoded, because replies for segments 1 to 3 are matched against it.
        /// </summary>
        public int readSegment;
        /// <summary>
        /// Cleared at the start of every DecodeReadData call and set true only when a reply
        /// starting "R00" is parsed.
        /// </summary>
        public bool validReadData;
        public string readCardType;
        /// <summary>
        /// Payload of the last read: DecodeReadData stores it, and G0 replies for segments 1 to 3
        /// replace it with their 20 characters rather than appending, so a caller must copy it
        /// after each segment.
        /// </summary>
        public string readDataASCII;
        public string readDataHex;
        public int numBitsRead;
        /// <summary>
        /// Time of the last successful DecodeReadData; ReaderReset also sets it to the current
        /// time.
        /// </summary>
        public DateTime readDateTime;

        /// <summary>
        /// Forty hex digits, or twenty characters, of padding. A six-digit command prefix, this
        /// padding and term give 48 hex digits, the same 24 characters that CCRLength requires of
        /// replies.
        /// </summary>
        string zeroPad20 = "3030303030303030303030303030303030303030";
        string zeroPad15 = "303030303030303030303030303030";
        string term = "0D";   //Terminating char

        /// <summary>
        /// Calls ReaderReset, so a new reader starts with exactly the same defaults a later reset
        /// restores.
        /// </summary>
        public CCR_Reader()
        {
            ReaderReset();
        }

        /// <summary>
        /// Restores every field to its default and clears both configValid flags, so readerConfig
        /// and ledConfig hold placeholders until GS0 and GL0 replies are decoded again; it sends
        /// nothing to the reader.
        /// </summary>
        public void ReaderReset()
        {
            //Reset Reader Config
            readerConfig.configValid = false;
            readerConfig.cardTypePri = 1;
            readerConfig.cardType1 = "0000";
            readerConfig.cardType2 = "0000";
            readerConfig.logicalUnit = "0000";
            readerConfig.CMB_beeper_automatic = false;
            readerConfig.CMB_continuous_output = false;
            readerConfig.CMB_led_automatic = false;
            readerConfig.CMB_pad_USB = false;
            readerConfig.CMB_silent_output = false;
            readerConfig.CMB_EP1_CmdResp = false;
            readerConfig.CMB_CT_in_Data = false;
            readerConfig.goodBeepTypeLong = false;
            readerConfig.goodBeepNumBeeps = 0;

            //Reset Led Config
            ledConfig.configValid = false;
            ledConfig.Good = CCR_LED_COLOR.OFF;
            ledConfig.Reading = CCR_LED_COLOR.OFF;
            ledConfig.Ready = CCR_LED_COLOR.OFF;
            ledConfig.Sending = CCR_LED_COLOR.OFF;
            ledConfig.Bad = CCR_LED_COLOR.OFF;

            //Reset remaining variables
            NumBeeps = 0;
            readState.QS0_valid = false;
            readState.DataReady = false;
            readState.CardTypeRead = null;
            readState.GQ0_valid = false;
            readState.DataAge = 0;
            readState.OverrunCount = 0;
            readState.G00_valid = false;
            readState.bitsRead = 0;
            readSegment = 0;

            //reset read status
            validReadData = false;
            readCardType = null;
            readDataASCII = null;
            readDataHex = null;
            readDateTime = DateTime.Now;

        }

        /// <summary>
        /// Returns the command string for cmd, built from the current field values as hex digit
        /// pairs ending in term, and changes no field. Fixed commands return constant strings,
        /// while BL, BS, SL0, SS0 and G0 embed NumBeeps, ledConfig, readerConfig or readSegment. It
        /// returns null for G0 when readSegment is outside 0 to 3, and for values outside the enum.
        /// </summary>
        public string CCR_Reader_CMD(CCR_CMD cmd) 
        {
            String retVal;
            String temp1 = null, temp2 = null, temp3 = null;
            String logUnitHex, cardType1Hex, cardType2Hex, cardTypePriHex;
            String segmentHex = null;
            int Cfl = 0;

            CCRDataConverter Conv = new CCRDataConverter();
            switch (cmd)
            {
                case CCR_CMD.QRZ:
                    retVal = "51525A" + zeroPad20 + term;
                    break;
                case CCR_CMD.QSV:
                    retVal = "515356" + zeroPad20 + term;
                    break;
                case CCR_CMD.QSX0:
                    retVal = "515358" + zeroPad20 + term;
                    break;
                case CCR_CMD.QSX1:
                    retVal = "51535831303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.FD0:
                    retVal = "46443030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.FR0:
                    retVal = "46523030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.FW0:
                    retVal = "46573030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.BL:
                    //convert beep to hex
                    temp1 = Conv.asciiToHex(NumBeeps, 2);
                    // Only the last two hex digits of the conversion are kept, so the beep count
                    // occupies one character and the padding keeps the total at 48 hex digits.
                    retVal = "424C" + temp1.Substring(temp1.Length - 2, 2) + "30303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.BS:
                    //convert beep to hex
                    temp1 = Conv.asciiToHex(NumBeeps, 2);
                    retVal = "4253" + temp1.Substring(temp1.Length - 2, 2) + "30303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.GL0:
                    retVal = "474C3030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.SL0:
                    {
                        //calculate led config bytes
                        switch (ledConfig.Ready)
                        {
                            case CCR_LED_COLOR.OFF:
                                temp1 = "3030";
                                break;
                            case CCR_LED_COLOR.RED:
                                temp1 = "3031";
                                break;
                            case CCR_LED_COLOR.GREEN:
                                temp1 = "3032";
                                break;
                            case CCR_LED_COLOR.AMBER:
                                temp1 = "3033";
                                break;
                            default:
                                temp1 = "3030";
                                break;
                        }

                        // Flag byte, two bits per LED: Sending in bits 0–1, Bad in 2–3, Good in
                        // 4–5, Reading in 6–7. Example: Reading GREEN (2 << 6 = 128) plus Good RED
                        // (1 << 4 = 16) gives 144, or 0x90, and the GL0 decode unpacks the same
                        // layout.
                        Cfl = 0;
                        switch (ledConfig.Sending)
                        {
                            case CCR_LED_COLOR.OFF:
                                Cfl |= 0;
                                break;
                            case CCR_LED_COLOR.RED:
                                Cfl |= 0x01;
                                break;
                            case CCR_LED_COLOR.GREEN:
                                Cfl |= 0x02;
                                break;
                            case CCR_LED_COLOR.AMBER:
                                Cfl |= 0x03;
                                break;
                            default:
                                Cfl |= 0;
                                break;
                        }
                        switch (ledConfig.Bad)
                        {
                            case CCR_LED_COLOR.OFF:
                                Cfl |= 0;
                                break;
                            case CCR_LED_COLOR.RED:
                                Cfl |= (0x01 << 2);
                                break;
                            case CCR_LED_COLOR.GREEN:
                                Cfl |= (0x02 << 2);
                                break;
                            case CCR_LED_COLOR.AMBER:
                                Cfl |= (0x03 << 2);
                                break;
                            default:
                                Cfl |= 0;
                                break;
                        }
                        switch (ledConfig.Good)
                        {
                            case CCR_LED_COLOR.OFF:
                                Cfl |= 0;
                                break;
                            case CCR_LED_COLOR.RED:
                                Cfl |= (0x01 << 4);
                                break;
                            case CCR_LED_COLOR.GREEN:
                                Cfl |= (0x02 << 4);
                                break;
                            case CCR_LED_COLOR.AMBER:
                                Cfl |= (0x03 << 4);
                                break;
                            default:
                                Cfl |= 0;
                                break;
                        }
                        switch (ledConfig.Reading)
                        {
                            case CCR_LED_COLOR.OFF:
                                Cfl |= 0;
                                break;
                            case CCR_LED_COLOR.RED:
                                Cfl |= (0x01 << 6);
                                break;
                            case CCR_LED_COLOR.GREEN:
                                Cfl |= (0x02 << 6);
                                break;
                            case CCR_LED_COLOR.AMBER:
                                Cfl |= (0x03 << 6);
                                break;
                            default:
                                Cfl |= 0;
                                break;
                        }
                        temp2 = Conv.asciiToHex(Cfl, 2);

                        // The order is prefix, flag byte, then Ready, which matches a GL0 reply:
                        // flag byte at characters 3–4 and Ready at 5–6.
                        retVal = "534C30" + temp2 + temp1 + "303030303030303030303030303030300D";
                    }
                    break;
                case CCR_CMD.GS0:
                    retVal = "47533030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.SS0:
                    {
                        //Calculate byte 1
                        Cfl = 0;
                        if (readerConfig.CMB_beeper_automatic)
                        {
                            Cfl += 128;
                        }
                        if (readerConfig.CMB_led_automatic)
                        {
                            Cfl += 64;
                        }
                        if (readerConfig.CMB_continuous_output)
                        {
                            Cfl += 32;
                        }
                        if (readerConfig.CMB_silent_output)
                        {
                            Cfl += 16;
                        }
                        if (readerConfig.CMB_pad_USB)
                        {
                            Cfl += 8;
                        }
                        if (readerConfig.CMB_EP1_CmdResp)
                        {
                            Cfl += 4;
                        }
                        if (readerConfig.CMB_CT_in_Data)
                        {
                            Cfl += 2;
                        }

                        temp1 = Conv.asciiToHex(Cfl, 2);

                        //Calculate good beep config
                        Cfl = 0;
                        if(readerConfig.goodBeepTypeLong)
                        {
                            Cfl += 128;
                        }
                        Cfl += (readerConfig.goodBeepNumBeeps << 4);

                        temp2 = Conv.asciiToHex(Cfl, 2);

                        //Convert remaining parameters
                        logUnitHex = Conv.asciiToHex(readerConfig.logicalUnit, 4);
                        cardType1Hex = Conv.asciiToHex(readerConfig.cardType1, 4);
                        cardType2Hex = Conv.asciiToHex(readerConfig.cardType2, 4);

                        Cfl = readerConfig.cardTypePri;

                        cardTypePriHex = Conv.asciiToHex(Cfl, 2);

                        // Field order matches the GS0 reply layout: mode byte, good-beep byte,
                        // logical unit, card type 1, card type 2, then priority. The last two
                        // literals join to form the padding plus the terminator.
                        retVal = "535330" + temp1 + temp2 + logUnitHex + cardType1Hex + cardType2Hex + cardTypePriHex + "30300" + "D";
                    }
                    break;
                case CCR_CMD.QS0:
                    retVal = "51533030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.GQ0:
                    retVal = "47513030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.CD0:
                    retVal = "43443030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.CQ0:
                    retVal = "43513030303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.PAS:
                    retVal = "50415330303030303030303030303030303030303030300D";
                    break;
                case CCR_CMD.G0:
                    // Only segments 0 to 3 produce a command; any other readSegment returns null.
                    if ((readSegment >= 0) && (readSegment < 0x04))
                    {
                        //convert segment to hex
                        segmentHex = Conv.asciiToHex(readSegment, 2);
                        // The segment digit becomes the third character of the command, the same
                        // position CCR_Decode_Response checks in replies for segments 1 to 3.
                        retVal = "4730" + segmentHex.Substring(segmentHex.Length - 2, 2) + "30303030303030303030303030303030303030300D";
                    }
                    else
                    {
                        retVal = null;
                    }
                    break;
                default:
                    retVal = null;
                    break;
            }

            return retVal;

        }

        /// <summary>
        /// Decodes respHex, the hex form of a reply to cmd, and returns whether it was accepted.
        /// The reply is first turned into characters and must pass CheckCCRResponse. After that,
        /// GS0, GL0, QS0 and G0 write their fields, and every other command needs only the check.
        /// Offsets below are character positions in the 24-character reply. Non-hex characters
        /// where a number is expected make Convert.ToInt16 throw instead of returning false.
        /// </summary>
        public bool CCR_Decode_Response(CCR_CMD cmd, string respHex)
        {
            CCRDataConverter dataConv = new CCRDataConverter();
            int tempVal1;
            string resp;

            //convert hex cmd response and response to ascii
            resp = dataConv.hexToAscii(respHex);

            if (CheckCCRResponse(resp))
            {
                switch (cmd)
                {
                    case CCR_CMD.GS0:
                        // Characters 3–4 hold the mode byte in the same layout SS0 builds; every
                        // flag is either set or cleared, so no earlier value survives a decode.
                        tempVal1 = Convert.ToInt16(resp.Substring(3, 2), 16);
                        if ((tempVal1 & 0x80) > 0)
                        {
                            readerConfig.CMB_beeper_automatic = true;
                        }
                        else
                        {
                            readerConfig.CMB_beeper_automatic = false;
                        }
                        if ((tempVal1 & 0x40) > 0)
                        {
                            readerConfig.CMB_led_automatic = true;
                        }
                        else
                        {
                            readerConfig.CMB_led_automatic = false;
                        }
                        if ((tempVal1 & 0x20) > 0)
                        {
                            readerConfig.CMB_continuous_output = true;
                        }
                        else
                        {
                            readerConfig.CMB_continuous_output = false;
                        }
                        if ((tempVal1 & 0x10) > 0)
                        {
                            readerConfig.CMB_silent_output = true;
                        }
                        else
                        {
                            readerConfig.CMB_silent_output = false;
                        }
                        if ((tempVal1 & 8) > 0)
                        {
                            readerConfig.CMB_pad_USB = true;
                        }
                        else
                        {
                            readerConfig.CMB_pad_USB = false;
                        }
                        if ((tempVal1 & 4) > 0)
                        {
                            readerConfig.CMB_EP1_CmdResp = true;
                        }
                        else
                        {
                            readerConfig.CMB_EP1_CmdResp = false;
                        }
                        if ((tempVal1 & 2) > 0)
                        {
                            readerConfig.CMB_CT_in_Data = true;
                        }
                        else
                        {
                            readerConfig.CMB_CT_in_Data = false;
                        }

                        // Characters 5–6 hold the good-beep byte; masking with 0x70 and shifting
                        // by 4 gives a count of 0 to 7. Example: 0xB0 gives a long beep type and 3
                        // beeps.
                        tempVal1 = Convert.ToInt16(resp.Substring(5, 2), 16);
                        if ((tempVal1 & 0x80) > 0)
                        {
                            readerConfig.goodBeepTypeLong = true;
                        }
                        else
                        {
                            readerConfig.goodBeepTypeLong = false;
                        }
                        readerConfig.goodBeepNumBeeps = (tempVal1 & 0x70) >> 4;

                        // Fixed offsets: logical unit at 7–10, card type 1 at 11–14, card type 2
                        // at 15–18, and priority at 19–20, parsed as hex.
                        readerConfig.logicalUnit = resp.Substring(7, 4);
                        readerConfig.cardType1 = resp.Substring(11, 4);
                        readerConfig.cardType2 = resp.Substring(15, 4);
                        readerConfig.cardTypePri = Convert.ToInt16(resp.Substring(19, 2), 16);
                        readerConfig.configValid = true;
                        return true;
                    case CCR_CMD.GL0:
                        //grab Reading field
                        tempVal1 = Convert.ToInt16(resp.Substring(3, 2), 16);
                        if ((tempVal1 & 0xC0) > 0)
                        {
                            if ((tempVal1 & 0xC0) >> 6 == 1)
                            {
                                ledConfig.Reading = CCR_LED_COLOR.RED;
                            }
                            else if ((tempVal1 & 0xC0) >> 6 == 2)
                            {
                                ledConfig.Reading = CCR_LED_COLOR.GREEN;
                            }
                            else
                            {
                                ledConfig.Reading = CCR_LED_COLOR.AMBER;
                            }
                        }
                        else
                        {
                            ledConfig.Reading = CCR_LED_COLOR.OFF;
                        }

                        //grab Good field
                        if ((tempVal1 & 0x30) > 0)
                        {
                            if ((tempVal1 & 0x30) >> 4 == 1)
                            {
                                ledConfig.Good = CCR_LED_COLOR.RED;
                            }
                            else if ((tempVal1 & 0x30) >> 4 == 2)
                            {
                                ledConfig.Good = CCR_LED_COLOR.GREEN;
                            }
                            else
                            {
                                ledConfig.Good = CCR_LED_COLOR.AMBER;
                            }
                        }
                        else
                        {
                            ledConfig.Good = CCR_LED_COLOR.OFF;
                        }

                        //grab Bad field
                        if ((tempVal1 & 0xC) > 0)
                        {
                            if ((tempVal1 & 0xC) >> 2 == 1)
                            {
                                ledConfig.Bad = CCR_LED_COLOR.RED;
                            }
                            else if ((tempVal1 & 0xC) >> 2 == 2)
                            {
                                ledConfig.Bad = CCR_LED_COLOR.GREEN;
                            }
                            else
                            {
                                ledConfig.Bad = CCR_LED_COLOR.AMBER;
                            }
                        }
                        else
                        {
                            ledConfig.Bad = CCR_LED_COLOR.OFF;
                        }

                        //grab Sending field
                        if ((tempVal1 & 0x3) > 0)
                        {
                            if ((tempVal1 & 0x3) == 1)
                            {
                                ledConfig.Sending = CCR_LED_COLOR.RED;
                            }
                            else if ((tempVal1 & 0x3) == 2)
                            {
                                ledConfig.Sending = CCR_LED_COLOR.GREEN;
                            }
                            else
                            {
                                ledConfig.Sending = CCR_LED_COLOR.AMBER;
                            }
                        }
                        else
                        {
                            ledConfig.Sending = CCR_LED_COLOR.OFF;
                        }

                        //grab Ready field
                        tempVal1 = Convert.ToInt16(resp.Substring(5, 2), 16);
                        if ((tempVal1 & 0x3) > 0)
                        {
                            if ((tempVal1 & 0x3) == 1)
                            {
                                ledConfig.Ready = CCR_LED_COLOR.RED;
                            }
                            else if ((tempVal1 & 0x3) == 2)
                            {
                                ledConfig.Ready = CCR_LED_COLOR.GREEN;
                            }
                            else
                            {
                                ledConfig.Ready = CCR_LED_COLOR.AMBER;
                            }
                        }
                        else
                        {
                            ledConfig.Ready = CCR_LED_COLOR.OFF;
                        }

                        //if we're here, we got a good response
                        ledConfig.configValid = true;

                        return true;
                    case CCR_CMD.QS0:
                        // Starts as valid and not ready. A status of 0 then means valid with no
                        // data waiting, 1 means data ready, and any other status marks the reply
                        // invalid, which is also the return value.
                        readState.QS0_valid = true;
	                    readState.DataReady = false;
	                    readState.CardTypeRead = null;

                        tempVal1 = Convert.ToInt16(resp.Substring(3, 2), 16);
                        if (tempVal1 == 1)
                        {
                            readState.DataReady = true;
                        }
                        else if (tempVal1 != 0)
                        {
                            readState.QS0_valid = false;
                        }

                        // The card type at characters 5–8 is stored whatever the status was.
                        readState.CardTypeRead = resp.Substring(5, 4);
                            
                        return readState.QS0_valid;
                    case CCR_CMD.G0:
                        // A segment 0 reply carries the card type and bit count and is parsed by
                        // DecodeReadData; G00_valid is cleared first, so a failed parse leaves it
                        // false.
                        if (readSegment == 0)
                        {
                            readState.G00_valid = false;
                            if (DecodeReadData(resp))
                            {
                                readState.G00_valid = true;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (readSegment <= 3)
                        {
                            // Character 2 of the reply must equal the requested segment; for
                            // example, readSegment 2 needs a reply whose third character is 2.
                            // Characters 3–22 then replace readDataASCII.
                            if (Convert.ToInt16(resp.Substring(2, 1), 16) == readSegment)
                            {
                                readDataASCII = resp.Substring(3, 20);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    // Nothing is decoded for these commands; passing CheckCCRResponse is the whole
                    // test.
                    case CCR_CMD.QRZ:
                    case CCR_CMD.QSV:
                    case CCR_CMD.QSX0:
                    case CCR_CMD.QSX1:
                    case CCR_CMD.BL:
                    case CCR_CMD.BS:
                    case CCR_CMD.SL0:
                    case CCR_CMD.FD0:
                    case CCR_CMD.FR0:
                    case CCR_CMD.FW0:
                    case CCR_CMD.GQ0:
                    case CCR_CMD.CD0:
                    case CCR_CMD.CQ0:
                    case CCR_CMD.PAS:
                    case CCR_CMD.SS0:
                        return true;
                    default:
                        return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts only a reply of exactly CCRLength (24) characters whose first character is "R".
        /// Any other length or first character returns false, and a null resp throws when its
        /// Length is read.
        /// </summary>
        public bool CheckCCRResponse(string resp)
        {
            if (resp.Length == CCRLength)
            {
                if (resp.Substring(0, 1) == "R")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a card-data reply, already converted to characters, that must start with "R00".
        /// Characters 3–6 are the card type, 7–8 the bit count in hex, and the rest from character
        /// 9, minus the last character, is the payload. validReadData and both bit counts are
        /// cleared first; a rejected reply leaves them cleared but keeps the old readDataASCII and
        /// readCardType.
        /// </summary>
        public bool DecodeReadData(string data)
        {
            CCRDataConverter dataConv = new CCRDataConverter();
            string binData;

            validReadData = false;
            numBitsRead = readState.bitsRead = 0;

            if (data.Substring(0, 3) == "R00")
            {
                // This branch depends on readerConfig.CMB_CT_in_Data matching the reader's mode,
                // so a GS0 reply must be decoded first or the flag set directly; otherwise
                // ReaderReset leaves it false.
                if (readerConfig.CMB_CT_in_Data)
                {
                    numBitsRead = readState.bitsRead = Convert.ToInt16(data.Substring(7, 2), 16);
                    readCardType = data.Substring(3, 4);
                    // The payload is passed through HexToBin and then BinToHex before it is
                    // stored.
                    binData = dataConv.HexToBin(data.Substring(9, (data.Length - 10)));
                    readDataASCII = dataConv.BinToHex(binData);
                }
                else
                {
                    numBitsRead = readState.bitsRead = Convert.ToInt16(data.Substring(7, 2), 16);
                    readCardType = data.Substring(3, 4);
                    // The payload is data.Length − 10 characters starting at 9, so the last
                    // character is dropped; a 24-character reply gives 14.
                    readDataASCII = data.Substring(9, (data.Length - 10));
                }
                readDateTime = DateTime.Now;
                validReadData = true;

                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// This routine is used when processing EP1 data coming from the reader
        /// </summary>
        /// <param name="dataHex">The hex string of the data to process</param>
        /// <param name="commandTooLong">Input param for indication if command data is too long</param>
        /// <param name="type">Output param indicating the type of data present in the string</param>
        public static bool EP1DataComplete(String dataHex, ref bool commandTooLong, ref CCREP1Type type)
        {
            CCRDataConverter dataConv = new CCRDataConverter();
            bool foundTerm = false;
            // Both ref parameters are overwritten here, so their incoming values are ignored.
            commandTooLong = false;
            type = CCREP1Type.Unknown;

            string data = dataConv.hexToAscii(dataHex);

            // Fewer than 8 characters counts as incomplete: the method returns false, type stays
            // Unknown and commandTooLong stays false.
            if (data.Length < 8)
            {
                return false;
            }

            string rid = data.Substring(0, 1);

            //See if we know we have the terminating char
            for (int i = 0; i < dataHex.Length; i += 2)
            {
                if (dataHex.Substring(i, 2) == "0D")
                {
                    foundTerm = true;
                }
            }

            //If we know we have the terminating char, define data type
            if (foundTerm)
            {
                // A terminated reply is complete only if it starts with "R" or "E"; any other
                // start falls through to the length test. Example: "R00…" gives CardData and "E…"
                // gives CommandReponse.
                if (rid == "R" || rid == "E")
                {
                    if (data.Substring(0, 3) == "R00")
                    {
                        type = CCREP1Type.CardData;
                    }
                    else
                    {
                        type = CCREP1Type.CommandReponse;
                    }
                    return true;
                }
            }

            //If we don't know we have the terminating char, 
            //See that we don't have too much data
            if (data.Length >= 32)
            {
                commandTooLong = true;
            }

            return false;
            
        }

        /// <summary>
        /// This routine discards any extra data after the terminating character.
        /// It assumes the terminating char is present.
        /// </summary>
        /// <param name="dataHex">A string of hex digits with the terminating char present</param>
        /// <returns>A string in Hex that has only data out to the terminating char</returns>
        public static string StripTrailingChar(String dataHex)
        {
            CCRDataConverter dataConv = new CCRDataConverter();
            StringBuilder sb = new StringBuilder();

            // Advances one hex digit at a time, unlike the pair-aligned scan in EP1DataComplete,
            // and copies digits until the next two are "0D". It then appends the terminator, so
            // "41420D3030" becomes "41420D". If "0D" never appears, Substring throws
            // ArgumentOutOfRangeException near the end of the string.
            for (int i = 0; dataHex.Substring(i, 2) != "0D" ; i++)
            {
                sb.Append(dataHex[i]);
            }
            sb.Append("0D");

            return sb.ToString();
        }

        //convert a clr hid report into a hex string
        public static string convertCmdResponseHex(HidReport resp)
        {
            StringBuilder SB = new StringBuilder();

            foreach (byte b in resp.data)
            {
                // Each byte becomes exactly two uppercase hex digits, so the result is twice as
                // long as resp.data, and a 0x0D byte appears as "0D", the form EP1DataComplete and
                // StripTrailingChar search for.
                SB.Append(b.ToString("X2"));
            }

            return SB.ToString();
        }
    }
}
