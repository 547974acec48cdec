/*
 * Checks SOAP callers by means of a Token field that holds an encrypted string, with an optional
 * nonce after the last '|'. The decrypted token must start with the caller's IPv4 address in hex
 * and end with a UTC tick count within five minutes of now.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Decos.TorraDex
{
  public class Header : SoapHeader
  {
    public string Token;
    public string Nonce;

    public bool Authenticated()
    {
      try
      {
        // The hex IP is computed before the nonce is split off and the token decrypted; any
        // failure in these steps is caught and returns false.
        String hip = HexIP(Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(System.Web.HttpContext.Current));
        UpdateNonceFromToken();
        string decrypt = Dorneno.EvdaBex.Encryption.RijndaelDecrypt(Token);

        // is het hexip bekend?
        if (decrypt.StartsWith(hip))
        {
          // The text after the IP prefix must parse as a tick count. It is accepted only if it
          // lies between UtcNow minus five minutes and UtcNow plus five minutes.
          long tk = Convert.ToInt64(decrypt.Substring(hip.Length));

          DateTime dtTokenDueDate = DateTime.UtcNow;
          dtTokenDueDate = dtTokenDueDate.AddMinutes(5);

          if (tk <= dtTokenDueDate.Ticks && tk >= DateTime.UtcNow.AddMinutes(-5).Ticks)
          {
            return true;
          }
        }

        return false;
      }
      catch
      {
        return false;
      }
    }

    private void UpdateNonceFromToken()
    {
      if (!string.IsNullOrEmpty(Token))
      {
        // Token is changed in place, so a second call strips a further '|' segment. A '|' at index
        // 0 is ignored because colonpos must be greater than 0.
        int colonpos = Token.LastIndexOf('|');
        if (colonpos > 0)
        {
          Nonce = Token.Substring(colonpos + 1);
          Token = Token.Substring(0, colonpos);
        }
      }
    }

    public static string HexIP(string sIP)
        {
            try
            {
                string[] asParts = sIP.Split(".".ToCharArray()[0]);
                if (asParts.Length != 4)
                {
                    return string.Empty;
                }
                string result = "";
                for (int i = 0; i < asParts.Length; i++)
                {
                    int nr = Convert.ToInt32(asParts[i]);
                    result += nr.ToString("x2");
                }
                return result.ToUpper();
            }
            catch
            {
            }
            return "";
        }

    }
}
