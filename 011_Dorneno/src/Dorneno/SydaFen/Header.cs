/*
 * Checks a SOAP header token by decrypting it and requiring the plaintext to start with the
 * caller's IPv4 address in hex, followed by a UTC tick count within five minutes of now; any
 * exception counts as failure.
 */
using System;
using System.Web;

using System.Web.Services.Protocols;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
    // soap header
    public class Header : SoapHeader
    {
        public string Token;
        public bool Authenticated()
        {
            try
            {
                //check for valid soap header parameter
                string strHex = HexIP(DornenoGlobal.GetRemoteIP(HttpContext.Current));
                string strTokenPlainText = Encryption.RijndaelDecrypt(Token);
                if (strTokenPlainText.StartsWith(strHex))
                {
                    // The text after the hex prefix must parse as a long, and a parse error falls
                    // through to the catch and rejects.
                    long lTicks = Convert.ToInt64(strTokenPlainText.Substring(strHex.Length));
                    System.DateTime now = System.DateTime.UtcNow;
                    System.DateTime earliest = now.AddMinutes(-5);
                    // now is reused as the upper bound, so tokens up to five minutes ahead are
                    // accepted too.
                    now = now.AddMinutes(5);

                    if (lTicks >= earliest.Ticks && lTicks <= now.Ticks) //valid for 5 minutes
                        return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        public static string HexIP(String sIP)
        {
            try
            {
                String[] arrDots = sIP.Split(".".ToCharArray()[0]);
                // Input that does not split into exactly four dot-separated parts yields an empty
                // string.
                if (arrDots.Length != 4)
                    return string.Empty;

                string sHex = "";

                for (int iDot = 0; iDot < arrDots.Length; iDot++)
                {
                    int iNr = Convert.ToInt32(arrDots[iDot]);
                    sHex += iNr.ToString("x2");
                }

                return (sHex.ToUpper());
            }
            catch
            { }

            return "";
        }
    }
}
