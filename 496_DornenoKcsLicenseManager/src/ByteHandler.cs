/*
 * Converts between byte arrays, strings and 32-bit integers, and joins byte arrays. Strings map
 * one byte per character. ToString widens each byte into a character code from 0 to 255, and
 * GetBytes(string) keeps only the first byte BitConverter yields for each character, so the two
 * round-trip only for characters up to 255. Range reads stop at the end of the source array.
 * Depending on the method, null input gives an empty string or a null array, or counts as empty.
 */
using System;
using System.Linq;
using System.Text;

namespace Dorneno.Kcs.License.Manager
{
    public static class ByteHandler
    {
        #region ToString(byte[] value, int startIndex, int length)
        public static string ToString(byte[] value, int startIndex, int length)
        {
            string result = string.Empty;
            if (value != null)
            {
                StringBuilder buffer = new StringBuilder("");
                // The second byte stays zero, so each char gets the source byte as one half and
                // zero as the other; on a little-endian machine the byte is the low half, e.g.
                // 0x41 gives 'A'.
                byte[] b = new byte[2];
                // The loop ends after length characters or at the array end, whichever comes
                // first, so an oversized length just yields a shorter string.
                for (int i = 0; i < length && (startIndex < value.Length); i++, startIndex++)
                {
                    b[0] = value[startIndex];
                    buffer.Append(BitConverter.ToChar(b, 0));
                }

                result = buffer.ToString();
            }
            return result;
        }
        #endregion

        #region ToString(byte[] value)
        public static string ToString(byte[] value)
        {
            string result = string.Empty;
            if (value != null)
            {
                result = ToString(value, 0, value.Length);
            }
            return result;
        }
        #endregion

        #region ToInt32(byte[] value, int startIndex, int length)
        public static int ToInt32(byte[] value, int startIndex, int length)
        {
            // GetBytes zero-fills the buffer to length bytes and BitConverter reads its first
            // four, so length must be at least 4; bytes past the fourth are ignored.
            byte[] fourBytes = GetBytes(value, startIndex, length);
            return BitConverter.ToInt32(fourBytes, 0);
        }
        #endregion

        #region ToInt32(byte[] value)
        public static int ToInt32(byte[] value)
        {
            return BitConverter.ToInt32(value, 0);
        }
        #endregion

        #region GetBytes(string value)
        public static byte[] GetBytes(string value)
        {
            byte[] result = null;
            if(value != null)
            {
                result = new byte[value.Length];
                char[] chars = value.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    // BitConverter orders bytes by machine endianness; on a little-endian machine
                    // bytes[0] is the low byte, so 'A' (U+0041) gives 0x41 and U+0141 also gives
                    // 0x41.
                    byte[] bytes = BitConverter.GetBytes(chars[i]);
                    result[i] = bytes[0];
                }
            }
            return result;
        }
        #endregion

        #region GetBytes(int value)
        public static byte[] GetBytes(int value)
        {
            return BitConverter.GetBytes(value);
        }
        #endregion

        #region GetBytes(byte[] value, int startIndex, int length)
        public static byte[] GetBytes(byte[] value, int startIndex, int length)
        {
            byte[] result = null;
            if (value != null)
            {
                // The result always has length bytes and positions beyond the source end stay
                // zero, e.g. a 3-byte source with startIndex 1 and length 4 gives {v[1], v[2], 0,
                // 0}.
                result = new byte[length];

                for (int i = 0; i < length && (startIndex < value.Length); i++, startIndex++)
                {
                    result[i] = value[startIndex];
                }
            }
            return result;
        }
        #endregion

        #region Add(byte[] value1, byte[] value2)
        /// <summary>
        /// A null input counts as empty, so two nulls give a zero-length array, not null.
        /// </summary>
        public static byte[] Add(byte[] value1, byte[] value2)
        {
            int totalLength = 0;
            int i = 0;
            if (value1 != null)
            {
                totalLength = value1.Length;
            }
            if (value2 != null)
            {
                totalLength = totalLength + value2.Length;
            }

            byte[] result = new byte[totalLength];

            if (value1 != null)
            {
                for (int count = 0; count < value1.Length; count++)
                {
                    result[i] = value1[count];
                    i++;
                }
            }
            if (value2 != null)
            {
                for (int count = 0; count < value2.Length; count++)
                {
                    result[i] = value2[count];
                    i++;
                }
            }

            return result;

        }
        #endregion
    }
}
