/*
 * Ordered list of enum-keyed string pairs that serves as a composite primary key compared by
 * value. Two containers are equal when they have the same count and each position holds an equal
 * key and the same string, so order matters. The hash joins every key's text and value into one
 * string, so equal containers hash alike. ToString wraps the pairs in braces.
 */
using Dorneno.EldeTra.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace Dorneno.EldeTra
{
    public class PrimaryKeyContainer : List<KeyValuePair<System.Enum, string>>, IDbFileStoragePrimaryKeyContainer
    {
        public override bool Equals(object obj)
        {
            bool    bResult     = false;
            var     objCasted   = obj as PrimaryKeyContainer;

            // Another container is compared pair by pair; any other object falls back to the base
            // reference equality.
            if (objCasted != null)
            {
                bResult = Equals(this, objCasted);
            }
            else
            {
                bResult = base.Equals(obj);
            }

            return bResult;
        }

        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        #region IEqualityComparer<IDbFileStoragePrimaryKeyContainer> Members

        public bool Equals(IDbFileStoragePrimaryKeyContainer x, IDbFileStoragePrimaryKeyContainer y)
        {
            bool    bResult     = false;

            // Two nulls count as equal; a single null or differing counts give false.
            if (x == null && y == null)
            {
                bResult = true;
            }
            else if (x != null && y != null && x.Count == y.Count)
            {
                bResult = true;
                for (int iCount = 0; iCount < x.Count; iCount++)
                {
                    // Values are compared with the string operator, which is ordinal and
                    // case-sensitive.
                    if (!x[iCount].Key.Equals(y[iCount].Key) || x[iCount].Value != y[iCount].Value)
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            return bResult;
        }

        public int GetHashCode(IDbFileStoragePrimaryKeyContainer lstPrimaryKey)
        {
            var sTemp = string.Empty;

            foreach (var primaryKey in lstPrimaryKey)
            {
                // For example, keys A and B with values "1" and "2" build "A1B2".
                sTemp += $"{primaryKey.Key?.ToString()}{primaryKey.Value}";
            }

            return sTemp.GetHashCode();
        }

        public override string ToString()
        {
            StringBuilder   sbTemp  = new StringBuilder();

            sbTemp.Append("{");

            for (int iCount = 0; iCount < this.Count; iCount++)
            {
                sbTemp.Append(this[iCount]);
                // The separator goes only between items, giving "{[A, 1] | [B, 2]}" for two pairs.
                if (this.Count > iCount + 1)
                {
                    sbTemp.Append(" | ");
                }
            }

            sbTemp.Append("}");

            return sbTemp.ToString();
        }
        #endregion
    }
}
