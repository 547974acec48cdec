using System.Collections.Generic;
using System.Text;

namespace Dorneno.Kcs.Users.Authentication.Coordinator
{
    /// <summary>
    /// LZ-based compression of a string into UTF-16 characters carrying 15 bits each (the format
    /// of the lz-string library's compressToUTF16, which the web client decompresses).
    /// </summary>
    public static class CompressDecompress
    {
        public static string compressToUTF16(string input)
        {
            if (input == null) return string.Empty;
            return Compress(input, 15, v => (char)(v + 32)) + " ";
        }

        private delegate char CharOf(int value);

        private static string Compress(string input, int bitsPerChar, CharOf charOf)
        {
            var dictionary = new Dictionary<string, int>();
            var toCreate = new HashSet<string>();
            string w = string.Empty;
            int enlargeIn = 2, dictSize = 3, numBits = 2, value = 0, position = 0;
            var output = new StringBuilder();

            void Write(int bits, int v)
            {
                for (int i = 0; i < bits; i++)
                {
                    value = (value << 1) | (v & 1);
                    if (position == bitsPerChar - 1)
                    {
                        position = 0;
                        output.Append(charOf(value));
                        value = 0;
                    }
                    else
                    {
                        position++;
                    }
                    v >>= 1;
                }
            }

            void Emit()
            {
                if (toCreate.Contains(w))
                {
                    int c = w[0];
                    if (c < 256)
                    {
                        Write(numBits, 0);
                        Write(8, c);
                    }
                    else
                    {
                        Write(numBits, 1);
                        Write(16, c);
                    }
                    if (--enlargeIn == 0)
                    {
                        enlargeIn = 1 << numBits;
                        numBits++;
                    }
                    toCreate.Remove(w);
                }
                else
                {
                    Write(numBits, dictionary[w]);
                }
                if (--enlargeIn == 0)
                {
                    enlargeIn = 1 << numBits;
                    numBits++;
                }
            }

            foreach (char ch in input)
            {
                string c = ch.ToString();
                if (!dictionary.ContainsKey(c))
                {
                    dictionary[c] = dictSize++;
                    toCreate.Add(c);
                }
                string wc = w + c;
                if (dictionary.ContainsKey(wc))
                {
                    w = wc;
                    continue;
                }
                Emit();
                dictionary[wc] = dictSize++;
                w = c;
            }
            if (w.Length > 0)
            {
                Emit();
            }
            Write(numBits, 2);
            while (true)
            {
                value <<= 1;
                if (position == bitsPerChar - 1)
                {
                    output.Append(charOf(value));
                    break;
                }
                position++;
            }
            return output.ToString();
        }
    }
}
