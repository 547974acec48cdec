using System.Collections.Generic;

namespace Dorneno.Shared
{
    /// <summary>
    /// Compares byte arrays in length-constant time. This comparer 
    /// method is used so that string comparisons cannot be used to 
    /// determine the secret string.
    /// </summary>
    public class SlowByteArrayEqualityComparer : IEqualityComparer<byte[]>
    {
        public bool Equals(byte[] x, byte[] y)
        {
            // A length mismatch sets diff without returning early, so the loop still runs over the
            // shorter length.
            uint diff = (uint)x.Length ^ (uint)y.Length;

            for (int i = 0; i < x.Length && i < y.Length; i++)
                diff |= (uint)x[i] ^ (uint)y[i];

            return diff == 0;
        }

        public int GetHashCode(byte[] obj)
        {
            // Content hash code: equal contents in two arrays give equal codes.
            unchecked
            {
                int hash = 17;
                foreach (byte b in obj)
                    hash = hash * 31 + b;
                return hash;
            }
        }
    }
}
