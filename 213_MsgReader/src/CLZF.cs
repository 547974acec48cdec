using System;
using System.IO;
using System.Text;

namespace LZF.NET
{
    /// <summary>
    /// Compressed RTF of a message body (PR_RTF_COMPRESSED, as in MS-OXRTFCP): "LZFu" content is
    /// decompressed against the 4096-byte dictionary that starts with the RTF prefix; "MELA"
    /// content is stored as it is.
    /// </summary>
    public static class CLZF
    {
        private const uint Compressed = 0x75465A4C; // "LZFu"
        private const uint Uncompressed = 0x414C454D; // "MELA"
        private const string Prefix = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";

        public static byte[] decompressRTF(byte[] src)
        {
            if (src == null || src.Length < 16)
                throw new ArgumentException("Compressed RTF needs a 16-byte header.", nameof(src));
            int compSize = BitConverter.ToInt32(src, 0);
            int rawSize = BitConverter.ToInt32(src, 4);
            uint compType = BitConverter.ToUInt32(src, 8);
            int end = Math.Min(src.Length, compSize + 4);

            if (compType == Uncompressed)
            {
                var raw = new byte[Math.Min(rawSize, src.Length - 16)];
                Array.Copy(src, 16, raw, 0, raw.Length);
                return raw;
            }
            if (compType != Compressed)
                throw new InvalidDataException("Unknown compressed RTF type 0x" + compType.ToString("X8") + ".");

            var dictionary = new byte[4096];
            byte[] prefix = Encoding.ASCII.GetBytes(Prefix);
            Array.Copy(prefix, dictionary, prefix.Length);
            int write = prefix.Length;
            var output = new MemoryStream(rawSize);
            int pos = 16;
            while (pos < end)
            {
                int control = src[pos++];
                for (int bit = 0; bit < 8 && pos < end; bit++)
                {
                    if ((control & (1 << bit)) == 0)
                    {
                        byte b = src[pos++];
                        output.WriteByte(b);
                        dictionary[write] = b;
                        write = (write + 1) & 0xFFF;
                    }
                    else
                    {
                        if (pos + 1 >= end)
                            return output.ToArray();
                        int reference = (src[pos] << 8) | src[pos + 1];
                        pos += 2;
                        int offset = reference >> 4;
                        int length = (reference & 0xF) + 2;
                        if (offset == write)
                            return output.ToArray();
                        for (int i = 0; i < length; i++)
                        {
                            byte b = dictionary[(offset + i) & 0xFFF];
                            output.WriteByte(b);
                            dictionary[write] = b;
                            write = (write + 1) & 0xFFF;
                        }
                    }
                }
            }
            return output.ToArray();
        }
    }
}
