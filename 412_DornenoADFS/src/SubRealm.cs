/*
 * Removes one trailing /aspx, /admin or /info segment from a URL, matched without regard to case,
 * after trimming trailing slashes; null or empty input comes back unchanged.
 */
using System;

namespace Dorneno.ADFS
{
  public class SubRealm
  {
    public const string Aspx = "/aspx";
    public const string Admin = "/admin";
    public const string Info = "/info";
    public static string StripFromUrl(string sUrl)  
    {
      if (!string.IsNullOrEmpty(sUrl))
      {
        sUrl = sUrl.TrimEnd('/');
        // Only the first matching suffix is cut, once: "site/Admin//" becomes "site".
        if      (sUrl.EndsWith(Aspx, StringComparison.InvariantCultureIgnoreCase))  sUrl = sUrl.Substring(0, sUrl.Length - Aspx.Length);
        else if (sUrl.EndsWith(Admin, StringComparison.InvariantCultureIgnoreCase)) sUrl = sUrl.Substring(0, sUrl.Length - Admin.Length);
        else if (sUrl.EndsWith(Info, StringComparison.InvariantCultureIgnoreCase))  sUrl = sUrl.Substring(0, sUrl.Length - Info.Length);
      }
      return sUrl;
    }
  }
}
