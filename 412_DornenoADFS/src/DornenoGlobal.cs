using System;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Web.UI;

namespace Dorneno.ADFS
{
   internal class DornenoGlobal
   {
      #region Static methods

      #region Non-Dorneno.Common routines

      /// <summary>
      /// Voegt baseUrl en subUrl samen tot één URL door ervoor te zorgen dat er slechts één '/' aanwezig is tussen beide delen
      /// </summary>
      /// <param name="sBaseUrl">2de URL-component</param>
      /// <param name="sSubUrl">1ste URL-component</param>
      /// <returns>Compleet samengevoegde URL</returns>
      public static string AssembleUrl(string sBaseUrl, string sSubUrl)
      {
         if (sBaseUrl == null) sBaseUrl = string.Empty;
         if (sSubUrl == null) sSubUrl = string.Empty;

         // Trims every slash at the seam and puts exactly one back, so "a/" + "/b" and "a" + "b"
         // both give "a/b". Null parts count as empty, so two nulls give "/".
         return sBaseUrl.TrimEnd('/') + "/" + sSubUrl.TrimStart('/');
      }

      #endregion

      #region Moved from Dorneno.Data.ADO.DBConvert

      /// <summary>
      /// Geeft de gevraagde waarde terug zonder spaties ervoor en erachter en als het geen string type is waar we in werken, dan alle overbodige 0'en achter de komma wordt eraf gehaald.
      /// </summary>
      /// <param name="o">De te converteren waarde.</param>
      /// <returns></returns>
      public static string ConvertNullAndTrim(object o)
      {
         if (o != null)
         {
            string sValue;
            Type tData = o.GetType();
            sValue = o.ToString().Trim();

            //Er worden in sommige gevallen nul-en achter de komma gezet. Dit is vooral het geval bij derde-partij componenten! Te vinden in Velocity ;-)
            if (tData != typeof(string) && tData != typeof(DateTime))
            {
               int iKommaIndex;

               //Okay, we hebben een decimaleteken in het getal zitten (Ik weet dat het aanknoeien met .Net is...)! We zijn daar al net ;-)...
               iKommaIndex = sValue.LastIndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
               // Index 0 is skipped, so a value that starts with the separator is left alone.
               if (iKommaIndex > 0)
               {
                  // Walks back from the end, dropping trailing zeros and then the separator
                  // itself. In a culture using "," this turns "12,500" into "12,5" and "3,00" into
                  // "3". It stops at the first other digit, so "10,05" stays as it is.
                  for (int i = sValue.Length - 1; i >= iKommaIndex; i--)
                  {
                     if (sValue[i] == '0' || i == iKommaIndex)
                        sValue = sValue.Substring(0, i);
                     else
                        break;
                  }
               }
            }

            return sValue;
         }
         else
            return string.Empty;
      }

      /// <summary>
      /// Geeft 'False' terug wanneer het object nog 'null' is. 
      /// 
      /// 'True' wordt terug gegeven wanneer de volgende strings worden meegegeven: 'J', 'Y', '1', 'TRUE', 'ON', 'WAHR', 'WAAR', 'VRAI', 'YES', 'JA'.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public static bool ConvertNullToBool(object o)
      {
         bool bCheck = false;

         try
         {
            if (o != null && o != DBNull.Value)
            {
               if (o.GetType() != typeof(string))
               {
                  try
                  {
                     // Non-string values go through Convert first; if that fails or gives false,
                     // the trimmed text is still matched against the list below.
                     bCheck = Convert.ToBoolean(o);
                  }
                  catch
                  { }
               }

               //Als het al true is dan hebben we ook geen tijd er meer aan te besteden! :-))))A
               if (!bCheck)
               {
                  // Upper-casing makes the match case-insensitive, so "yes", "Yes" and "YES" all
                  // count as true. Any text not in the list gives false.
                  string sCheckString = ConvertNullAndTrim(o).ToUpper();

                  switch (sCheckString)
                  {
                     case "1":
                     case "J":
                     case "Y":
                     case "TRUE":
                     case "WAHR":
                     case "WAAR":
                     case "VRAI":
                     //Dot-Net/C# equivalents
                     case "YES":
                     case "JA":
                     case "ON":
                        bCheck = true;
                        break;
                  }//switch
               }
            }
            else
               return false;
         }
         catch
         { }

         return (bCheck);
      }

      /// <summary>
      /// Gives 'DateTime.MinValue' when the given object is still 'null'.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public static DateTime ConvertNullToDate(object o)
      {
         DateTime dCheck = DateTime.MinValue;

         try
         {
            if (o != null && o != DBNull.Value)
            {
               // Only strings and DateTime values are converted; any other type yields
               // DateTime.MinValue.
               if (o is string)
                  dCheck = StringToDate((string)o);
               else if (o is DateTime)
                  dCheck = (DateTime)o;
            }
         }
         catch (Exception e)
         {
            Trace.Write(e.ToString ());
         }

         return dCheck;
      }

      /// <summary>
      /// Geeft 0 als het object nog 'null' is.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public static int ConvertNullToInt32(object o)
      {
         int iValue = 0;

         try
         {
            // A null object passes this check, and Convert.ToInt32 turns null into 0.
            if (o != DBNull.Value)
            {
               // Non-numeric strings are skipped here so they give 0 without an exception. Numeric
               // strings with a separator, such as "1.5", can still make Convert throw, and the
               // catch then leaves 0.
               if (!(o is string) || IsNumeric((string)o))
                  iValue = Convert.ToInt32(o);
            }
         }
         catch
         { }

         return iValue;
      }
      #endregion

      #region Moved from Dorneno.Common.Server

      /// <summary>
      /// Retrieves the 64-bit equivalent (Wow6432Node) of a given local machine 32-bit registry key, if necessary.
      /// </summary>
      /// <param name="sRegistryKey">32-bit registry key.</param>
      /// <returns>Registry key (possibly a 64-bit equivalent of a 32-bit registry key).</returns>
      public static string GetMachineWow6432RegistryKey(string sRegistryKey)
      {
         // Leading backslashes are removed first, so the "SOFTWARE\" prefix check also matches
         // "\SOFTWARE\...".
         sRegistryKey = sRegistryKey.TrimStart('\\');
         // Only a 64-bit process (pointer size 8) gets a rewritten key. A key that already
         // contains Wow6432Node is returned unchanged, so calling this twice does not add it
         // twice.
         if (IntPtr.Size==8 && // 64-bit and key can use Wow6434Node?
            sRegistryKey.StartsWith(@"SOFTWARE\",StringComparison.InvariantCultureIgnoreCase) &&  // A Software key?
            sRegistryKey.IndexOf(@"Wow6432Node\",StringComparison.InvariantCultureIgnoreCase) < 0)  // It hasn't been converted yet?
         {
            // Class keys get the node after "SOFTWARE\Classes\". Every other Software key gets it
            // straight after "SOFTWARE\".
            if (sRegistryKey.StartsWith(@"SOFTWARE\Classes\", StringComparison.InvariantCultureIgnoreCase))
               sRegistryKey = @"SOFTWARE\Classes\Wow6432Node\" + sRegistryKey.Substring(@"SOFTWARE\Classes\".Length);  // Convert to an 'Wow6432Node' registry key
            else
               sRegistryKey = @"SOFTWARE\Wow6432Node\" + sRegistryKey.Substring(@"SOFTWARE\".Length);  // Convert to an 'Wow6432Node' registry key
         }
         return sRegistryKey;
      }
      #endregion

      #region Moved from Dorneno.Utilities.Misc
      /// <summary>
      /// This is a flag set: tests are done with bitwise AND, and Default allows both a sign and a
      /// separator.
      /// </summary>
      public enum IsNumericCheck
      {
         AllowOnlyDigits = 0,
         AllowDecimalSeparator = 1,
         AllowSign = 2,
         Default = AllowSign | AllowDecimalSeparator
      }

      /// <summary>
      /// Geeft false terug als sNumber niet volgens nummer-standaarden is opgebouwd. ( ^-?(\d+|(\d*(\,|\.)\d*))$ ). (Met uitzondering van '%'. Dit is ook geldig)
      /// </summary>
      /// <param name="sNumber">String die aan de berekening moet voldoen.</param>
      /// <returns></returns>
      public static bool IsNumeric(string sNumber)
      {
         return IsNumeric(sNumber, IsNumericCheck.Default);
      }

      /// <summary>
      /// Geeft false terug als sNumber niet volgens nummer-standaarden is opgebouwd. ( ^-?(\d+|(\d*(\,|\.)\d*))$ ).
      /// </summary>
      /// <param name="sNumber">String die aan de berekening moet voldoen.</param>
      /// <param name="checkNumberStyle">Deze waarde kan naar believen worden gewijzigd. 'IsNumeric.Default' is geheel negationabel.</param>
      /// <returns></returns>
      public static bool IsNumeric(string sNumber, IsNumericCheck checkNumberStyle)
      {
         // A null or empty string is never numeric.
         if (sNumber == null || sNumber.Length == 0)
            return false;
         else
         {
            char[] arrSigns = sNumber.ToCharArray();
            for (int i = 0; i < arrSigns.Length; i++)
            {
               // char.IsDigit also accepts digits from other Unicode scripts, not only '0' to '9'.
               if (!char.IsDigit (arrSigns[i]))
               {
                  switch (arrSigns[i])
                  {
                     case '%':
                        // A '%' is allowed only as the last character, and only when separators
                        // are allowed, so "50%" passes under Default but fails with
                        // AllowOnlyDigits.
                        if (i >= arrSigns.Length - 1 && (checkNumberStyle & IsNumericCheck.AllowDecimalSeparator) == IsNumericCheck.AllowDecimalSeparator)
                           continue;
                        else
                           return false;
                     case ',':
                     case '.':
                        // The number of separators is not limited, so "1.2.3" and "." both count
                        // as numeric.
                        if ((checkNumberStyle & IsNumericCheck.AllowDecimalSeparator) == IsNumericCheck.AllowDecimalSeparator)
                           continue;
                        else
                           return false;
                     case '-':
                        // A minus sign is allowed only as the very first character.
                        if (i == 0 && (checkNumberStyle & IsNumericCheck.AllowSign) == IsNumericCheck.AllowSign)
                           continue;
                        else
                           return false;
                     default:
                        return false;
                  }//switch
               }//if
            }//for
         }

         return true;
      }

      /// <summary>
      /// Returns true if the supplied number is hexadecimal.
      /// Possible syntaxes are: HHHH, xHHHH, #xHHHH
      /// </summary>
      /// <param name="sHexValue"></param>
      /// <returns></returns>
      public static bool IsHexaDecimal(string sHexValue)
      {
         if (sHexValue == null)
            return false;
         else
         {
            if (sHexValue.StartsWith("#"))
            {
               sHexValue = sHexValue.Substring(1);

               // After a '#' an 'x' is required, so "#FF" is rejected while "FF" and "#xFF" are
               // accepted.
               if (!sHexValue.StartsWith("x"))
                  return (false);
            }

            int iOffset = sHexValue.StartsWith("x") ? 1 : 0;
            // A bare "x" or an empty string has no digits and is rejected. The 'x' is
            // case-sensitive, so "XFF" fails.
            if (sHexValue.Length == iOffset)
               return (false);

            for (int i = iOffset; i < sHexValue.Length; i++)
            {
               char c = sHexValue[i];
               if (!char.IsDigit(c) && (c < 'a' || c > 'f') && (c < 'A' || c > 'F'))
               {
                  return (false);
               }
            }
            return (true);
         }
      }

      /// <summary>
      /// Returns true if the given value is a valid timestamp (i.e. yyyyMMddHHmmss)
      /// </summary>
      /// <param name="sDateValue"></param>
      /// <returns></returns>
      public static bool IsTimestamp(string sDateValue)
      {
         // Only the shape is checked, exactly 14 digits; TimestampToDate still decides whether the
         // date is real.
         return sDateValue != null && sDateValue.Length == 14 && IsNumeric(sDateValue, IsNumericCheck.AllowOnlyDigits);
      }

      public static bool IsAlphabetic(string s)
      {
         return !string.IsNullOrEmpty(s) && s.All(char.IsLetter);
      }

      /// <summary>
      /// Converts a string (European or US format) to a DateTime object. If it is not possible to create
      /// a DateTime object, DateTime.MinValue is returned.
      /// </summary>
      /// <param name="sDateValue"></param>
      /// <returns></returns>
      public static DateTime StringToDate(string sDateValue)
      {
         DateTime dResult = DateTime.MinValue;

         try
         {
            // Fourteen-digit strings are read as yyyyMMddHHmmss first; anything else goes to the
            // general date parser.
            if (IsTimestamp (sDateValue))
               dResult = TimestampToDate(sDateValue);
            else
               dResult = DornenoDate.StringToDate (sDateValue);
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }

         return dResult;
      }
     
      public static string TimestampString(DateTime dt)
      {
         // This is the inverse of TimestampToDate; 5 March 2021 14:07:09 becomes "20210305140709".
         return dt.ToString("yyyyMMddHHmmss");
      }

      public static DateTime TimestampToDate(string sTimeStamp)
      {
         try
         {
            // Longer strings are allowed and characters after position 14 are ignored. An
            // impossible date such as month 13 throws inside the try and gives DateTime.MinValue.
            if (sTimeStamp.Length >= 14)
               return new DateTime(Convert.ToInt16(sTimeStamp.Substring(0, 4)), Convert.ToInt16(sTimeStamp.Substring(4, 2)), Convert.ToInt16(sTimeStamp.Substring(6, 2)), Convert.ToInt16(sTimeStamp.Substring(8, 2)), Convert.ToInt16(sTimeStamp.Substring(10, 2)), Convert.ToInt16(sTimeStamp.Substring(12, 2)), 0);
         }
         catch
         {}

         return DateTime.MinValue;
      }
      #endregion

      #endregion
      #region Constructor

      public DornenoGlobal()
      {
      }
      #endregion
   }
}
