/*
 * Decides whether two Base64 strings are equal by decoding both and comparing the bytes with an
 * injected byte-array comparer, SlowByteArrayEqualityComparer by default; hash codes are taken
 * from the decoded bytes too.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Shared
{
    public class Base64StringEqualityComparer : IEqualityComparer<String>
    {
        private readonly IEqualityComparer<Byte[]> byteArrayComparer;

        public Base64StringEqualityComparer() : this(new SlowByteArrayEqualityComparer()) { }

        public Base64StringEqualityComparer(IEqualityComparer<Byte[]> comparer)
        {
            this.byteArrayComparer = comparer;
        }

        #region IEqualityComparer<String> Members

        public bool Equals(String x, String y)
        {
            // Two nulls are equal and one null is unequal, without decoding anything.
            if (x == null)
                return y == null;
            if (y == null)
                return false;

            // Text that is not valid Base64 throws FormatException here rather than comparing
            // unequal.
            var xBytes = Convert.FromBase64String(x);
            var yBytes = Convert.FromBase64String(y);

            return byteArrayComparer.Equals(xBytes, yBytes);
        }

        public int GetHashCode(String obj)
        {
            // Hash codes come from the decoded bytes, not the text.
            return byteArrayComparer.GetHashCode(Convert.FromBase64String(obj));
        }

        #endregion
    }
}
