using System;
using System.Security.Principal;
using System.Diagnostics;

namespace Dorneno.ADFS
{
  public class DornenoAppEmail
  {
    /// <summary>
    /// Null input throws inside the try and yields false; the loop stops at the first invalid
    /// entry.
    /// </summary>
    public static bool IsValidEmailAddress(string sEmailAddress)
    {
      bool bResult = false;

      try
      {
        // Splits the received list of emailaddresses by (;) to match to the unit-test data
        if (sEmailAddress.Length > 0)
        {
          string[] emailAddresses = sEmailAddress.Split(';');

          for (int i = 0; i < emailAddresses.Length; i++)
          {
            if (emailAddresses[i].Length > 0)
              bResult = System.Text.RegularExpressions.Regex.IsMatch(emailAddresses[i], @"^(([a-zA-Z0-9_\-\.\&]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+([;.](([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+)*$", System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(1));

            // If there is one emailaddress which is not valid get out.
            if (!bResult)
            {
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        bResult = false;
      }

      return bResult;
    }
  }
}
