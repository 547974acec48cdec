/*
 * Parses and orders version strings that have at least three dot-separated whole-number parts,
 * such as "v1.2.3". TryParse strips every "v" and counts the leading numeric parts. It builds an
 * instance holding the stripped text only when that count reaches three. CompareTo(string) parses
 * its argument first, then hands off to CompareTo(AcceptVersionHeader), which compares the first
 * three parts as integers. Null, empty or unparsable input is ordered as greater (1) instead of
 * throwing, and any exception is written to Trace.
 */
using Dorneno.EvdaBex;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;

namespace SydaFen.RestApi.Model
{
    public class AcceptVersionHeader : IComparable<string>, IComparable<AcceptVersionHeader>
    {
        public string Value { get; set; }

        public static bool TryParse(string sRequestedVersion, out AcceptVersionHeader avh)
        {
            try
            {
                if (!string.IsNullOrEmpty(sRequestedVersion))
                {
                    // Every "v" is removed, not only a leading one, so "v1.2.3" becomes "1.2.3"
                    // and that stripped text is what gets stored.
                    sRequestedVersion = sRequestedVersion.Replace("v", "");
                    var iNumericCount = 0;
                    // Counting stops at the first non-numeric part: "1.2.x.4" counts 2 and fails,
                    // while "1.2.3.beta" counts 3 and passes.
                    foreach (string sPart in sRequestedVersion.Split('.'))
                    {
                        if (!DornenoGlobal.IsNumeric(sPart, DornenoGlobal.IsNumericCheck.NoDecimals))
                            break;
                        iNumericCount++;
                    }

                    if (iNumericCount >= 3)
                    {
                        avh = new AcceptVersionHeader()
                        {
                            Value = sRequestedVersion
                        };

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // On failure the out value is a new instance with a null Value, so a caller that
            // ignores the return value gets the empty-Value branches of CompareTo.
            avh = new AcceptVersionHeader();
            return false;
        }
        
        public int CompareTo(string sOtherVersion)
        {
            if (TryParse(sOtherVersion, out AcceptVersionHeader avh))
                return CompareTo(avh);

            // An unparsable argument makes this instance sort above it.
            return 1;
        }

        public int CompareTo(AcceptVersionHeader other)
        {
            int iResult = 1;

            try
            {
                // Put non-initialised or in-valid version strings at the bottom of the order list..
                if (other == null)
                    return 1;

                // this is how to tell when version is v0
                if (string.IsNullOrEmpty(Value) && string.IsNullOrEmpty(other.Value))
                    return 0;

                // When only one side is empty the result is 1 either way, so swapping the operands
                // does not flip the sign.
                if (string.IsNullOrEmpty(Value) && !string.IsNullOrEmpty(other.Value))
                    return 1;

                if (!string.IsNullOrEmpty(Value) && string.IsNullOrEmpty(other.Value))
                    return 1;

                if (string.Compare(Value, other.Value) == 0)
                    return 0;

                var aMyVersion = Value.Split('.');
                var aOtherVersion = other.Value.Split('.');
                for (int i = 0; i < Math.Min(aMyVersion.Length, 3); i++)
                {
                    // Both parts must parse as int; "1.2.3" against "1.2.x" returns 1 at the third
                    // position.
                    if (int.TryParse(aMyVersion[i], out int myVersionInt) && int.TryParse(aOtherVersion[i], out int otherVersionInt))
                    {
                        // This/Mine is greater than other..
                        if (myVersionInt > otherVersionInt)
                            return 1;

                        // This/Mine is lesser than other..
                        if (otherVersionInt > myVersionInt)
                            return -1;
                    }
                    else
                    {
                        return iResult; // Not Matched..
                    }
                }
                return 0;   // Exact Same Version Matched..
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }


            return iResult;
        }
    }
}
