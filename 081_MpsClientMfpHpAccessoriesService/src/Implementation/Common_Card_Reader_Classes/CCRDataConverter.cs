using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    /// <summary>
    /// Conversions between the reader's hex frames, ASCII text and binary digit strings.
    /// </summary>
    public class CCRDataConverter
    {
        /// <summary>Hex of the ASCII characters of the value, left-padded with '0' characters to hexDigits.</summary>
        public string asciiToHex(string value, int hexDigits)
        {
            var text = (value ?? string.Empty).PadLeft(hexDigits / 2, '0');
            return string.Concat(Encoding.ASCII.GetBytes(text).Select(b => b.ToString("X2")));
        }

        public string asciiToHex(int value, int hexDigits)
        {
            return asciiToHex(value.ToString(CultureInfo.InvariantCulture), hexDigits);
        }

        /// <summary>ASCII text of a hex string; zero bytes (USB padding) are skipped.</summary>
        public string hexToAscii(string hex)
        {
            var sb = new StringBuilder();
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                var b = Convert.ToByte(hex.Substring(i, 2), 16);
                if (b != 0)
                {
                    sb.Append((char)b);
                }
            }
            return sb.ToString();
        }

        public string HexToBin(string hex)
        {
            return string.Concat(hex.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
        }

        public string BinToHex(string bin)
        {
            var padded = bin.PadLeft((bin.Length + 3) / 4 * 4, '0');
            var sb = new StringBuilder();
            for (int i = 0; i < padded.Length; i += 4)
            {
                sb.Append(Convert.ToInt32(padded.Substring(i, 4), 2).ToString("X"));
            }
            return sb.ToString();
        }

        /// <summary>Hex of the binary number without leading zeros.</summary>
        public string BinToHexHuman(string bin)
        {
            var hex = BinToHex(bin).TrimStart('0');
            return hex.Length == 0 ? "0" : hex;
        }

        public string BinToDec32(string bin)
        {
            return bin.Length == 0 ? "0" : Convert.ToUInt32(bin, 2).ToString(CultureInfo.InvariantCulture);
        }

        public string BinToDecExtended(string bin)
        {
            var value = BigInteger.Zero;
            foreach (var c in bin)
            {
                value = value * 2 + (c == '1' ? 1 : 0);
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Reverses the bit order inside each byte of a hex string (LSB-first to MSB-first).</summary>
        public string reorderBitsOfByte(string hex)
        {
            var sb = new StringBuilder();
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                var bits = Convert.ToString(Convert.ToByte(hex.Substring(i, 2), 16), 2).PadLeft(8, '0');
                sb.Append(Convert.ToByte(new string(bits.Reverse().ToArray()), 2).ToString("X2"));
            }
            return sb.ToString();
        }

        public void invertBits(ref StringBuilder bin)
        {
            for (int i = 0; i < bin.Length; i++)
            {
                bin[i] = bin[i] == '1' ? '0' : '1';
            }
        }

        /// <summary>Reverses the order of the 8-bit groups of a binary string.</summary>
        public string swapByteOrder(string bin)
        {
            var sb = new StringBuilder();
            for (int end = bin.Length; end > 0; end -= 8)
            {
                var start = Math.Max(0, end - 8);
                sb.Append(bin.Substring(start, end - start));
            }
            return sb.ToString();
        }

        public string swapBinaryOrder(string bin)
        {
            return new string(bin.Reverse().ToArray());
        }
    }
}
