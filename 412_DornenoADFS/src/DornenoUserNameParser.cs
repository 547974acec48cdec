using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;

namespace Dorneno.ADFS
{
    public class UserNameParser
    {
        static private readonly string[] m_asPrefixes;
        static readonly char[] m_acCommaSpace = new char[] { ',', ' ' };

        static UserNameParser()
        {
            m_asPrefixes = new string[]
            {
                "a ",
                "aan ",
                "aan de ",
                "aan den ",
                "aan der ",
                "aan het ",
                "aan t ",
                "aan 't ",
                "af ",
                "al ",
                "am ",
                "am de ",
                "auf ",
                "auf dem ",
                "auf den ",
                "auf der ",
                "auf ter ",
                "aus ",
                "aus dem ",
                "aus den ",
                "aus der ",
                "aus m ",
                "aus 'm ",
                "ben ",
                "bij ",
                "bij de ",
                "bij den ",
                "bij het ",
                "bij t ",
                "bij 't ",
                "bin ",
                "boven d ",
                "boven d'",
                "d ",
                "d' ",
                "da ",
                "dal ",
                "dal'",
                "dalla ",
                "das ",
                "de ",
                "de die ",
                "de die le ",
                "de l ",
                "de l'",
                "de la ",
                "de las ",
                "de le ",
                "de van der ",
                "deca ",
                "degli ",
                "dei ",
                "del ",
                "della ",
                "den ",
                "der ",
                "des ",
                "di ",
                "die le ",
                "do ",
                "don ",
                "dos ",
                "du ",
                "el ",
                "het ",
                "i ",
                "im ",
                "in ",
                "in de ",
                "in den ",
                "in der ",
                "in het ",
                "in t ",
                "in 't ",
                "l ",
                "l'",
                "la ",
                "las ",
                "le ",
                "les ",
                "lo ",
                "los ",
                "of ",
                "onder ",
                "onder de ",
                "onder den ",
                "onder het ",
                "onder t ",
                "onder 't ",
                "op ",
                "op de ",
                "op den ",
                "op der ",
                "op gen ",
                "op het ",
                "op t ",
                "op 't ",
                "op ten ",
                "over ",
                "over de ",
                "over den ",
                "over het ",
                "over t ",
                "over 't ",
                "s ",
                "'s ",
                "s'",
                "t ",
                "'t ",
                "te ",
                "ten ",
                "ter ",
                "tho ",
                "thoe ",
                "thor ",
                "to ",
                "toe ",
                "tot ",
                "uijt ",
                "uijt de ",
                "uijt den ",
                "uijt 't ",
                "uijt te de ",
                "uijt ten ",
                "uit ",
                "uit de ",
                "uit den ",
                "uit het ",
                "uit t ",
                "uit 't ",
                "uit te de ",
                "uit ten ",
                "unter ",
                "van ",
                "van de ",
                "van de l ",
                "van de l'",
                "van den ",
                "van der ",
                "van gen ",
                "van het ",
                "van la ",
                "van t ",
                "van 't ",
                "van ter ",
                "van van de ",
                "ver ",
                "vom ",
                "von ",
                "von dem ",
                "von den ",
                "von der ",
                "von t ",
                "von 't ",
                "voor ",
                "voor de ",
                "voor den ",
                "voor in t ",
                "voor in 't ",
                "voor 't ",
                "vor ",
                "vor der ",
                "zu ",
                "zum ",
                "zur "
            };
            Array.Sort(m_asPrefixes, new DornenoSortByDescLength());
        }

        public static string[] Prefixes
        {
            get
            {
                return m_asPrefixes;
            }
        }

        public static string ExtractPrefix(ref string sFirstName, ref string sSurname, string sDisplayName = null)
        {
            return ExtractPrefix(ref sFirstName, ref sSurname, ref sDisplayName);
        }

        public static string ExtractPrefix(ref string sFirstName, ref string sSurname, ref string sDisplayName)
        {
            string sPrefix = string.Empty;

            try
            {
                if (string.IsNullOrWhiteSpace(sDisplayName))
                    sDisplayName = string.Empty;

                // DisplayName in the form "Surname, FirstName Prefix"
                if (!string.IsNullOrEmpty(sFirstName))
                {
                    string sLookFor = ", " + sFirstName;
                    int nIndexOf = sDisplayName.IndexOf(sLookFor);
                    if (nIndexOf > 0)
                    {
                        string sNewSurname = sDisplayName.Substring(0, nIndexOf);
                        sPrefix = sDisplayName.Substring(nIndexOf + sLookFor.Length).Trim();
                        if (sSurname != null && sSurname.StartsWith(sPrefix + " " + sNewSurname))
                            sSurname = sSurname.Substring(sPrefix.Length + 1);
                        else
                            sSurname = sNewSurname;

                        string sBestPrefix = GetBestPrefix(sPrefix);
                        if (sBestPrefix != null)
                            sPrefix = sBestPrefix;

                        sDisplayName = AssembleFullName(sFirstName, sPrefix, sSurname);

                        if (IsValidPrefix(sPrefix))
                            return sPrefix;
                        sPrefix = string.Empty;
                    }
                }

                if(sDisplayName.Length > 0 &&
                   !string.IsNullOrEmpty(sSurname) && !string.IsNullOrEmpty(sFirstName) && 
                   sDisplayName.Contains(sFirstName) && !sDisplayName.StartsWith(sFirstName) && 
                   !sDisplayName.EndsWith(sFirstName))
                {
                    int nIndexOfFirstName = sDisplayName.IndexOf(sFirstName);
                    if (nIndexOfFirstName > 0)
                    {
                        sPrefix = sDisplayName.Substring(nIndexOfFirstName + sFirstName.Length).Trim();
                        if(IsValidPrefix(sPrefix))
                        {
                            if (sSurname.EndsWith(sPrefix))
                                sSurname = sSurname.Substring(0, sSurname.Length - sPrefix.Length).TrimEnd();

                            return sPrefix;
                        }
                        sPrefix = string.Empty;
                    }
                }

                // Extract prefix using subnames
                if (!string.IsNullOrWhiteSpace(sFirstName) && !string.IsNullOrWhiteSpace(sSurname) && string.IsNullOrEmpty(sPrefix))
                {
                    foreach (string sPossiblePrefix in Prefixes)
                    {
                        if (sDisplayName.IndexOf(sFirstName + " " + sPossiblePrefix + sSurname, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            sPrefix = sPossiblePrefix.TrimEnd();
                            if (sSurname.StartsWith(sPossiblePrefix, StringComparison.InvariantCultureIgnoreCase))
                                sSurname = sSurname.Substring(sPrefix.Length).TrimStart();

                            // remove comma
                            if (sSurname.EndsWith(", " + sPrefix, StringComparison.InvariantCultureIgnoreCase))
                                sSurname = sSurname.Substring(0, sSurname.Length - sPossiblePrefix.TrimEnd().Length - 2);

                            // remove misplaced prefix
                            if (sFirstName.TrimEnd().EndsWith(" " + sPrefix, StringComparison.InvariantCultureIgnoreCase))
                                sFirstName = sFirstName.TrimEnd().Substring(0, sFirstName.TrimEnd().Length - sPrefix.Length - 1).TrimEnd();

                            break;
                        }
                        else if (sSurname.StartsWith(sPossiblePrefix, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sPrefix = sSurname.Substring(0, sPossiblePrefix.Length).TrimEnd();
                            sSurname = sSurname.Substring(sPossiblePrefix.Length).TrimStart();
                            break;
                        }
                        else if (sSurname.EndsWith(" " + sPossiblePrefix.TrimEnd(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            sPrefix = sSurname.Substring(sSurname.Length - sPossiblePrefix.Length).TrimStart();
                            sSurname = sSurname.Substring(0, sSurname.Length - sPossiblePrefix.TrimEnd().Length).TrimEnd(m_acCommaSpace);
                            break;
                        }
                        else if (sFirstName.TrimEnd().EndsWith(" " + sPossiblePrefix.TrimEnd(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            sPrefix = sFirstName.TrimEnd().Substring(sFirstName.TrimEnd().Length - sPossiblePrefix.TrimEnd().Length - 1).Trim();
                            sFirstName = sFirstName.TrimEnd().Substring(0, sFirstName.TrimEnd().Length - sPossiblePrefix.TrimEnd().Length - 1).TrimEnd();
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(sPrefix))
                        sDisplayName = AssembleFullName(sFirstName, sPrefix, sSurname);
                }
            }
            catch(Exception theException)
            {
                Trace.Write(theException);
            }
            return sPrefix;
        }

        private static string GetBestPrefix(string sPrefix)
        {
            if (!string.IsNullOrEmpty(sPrefix) && !IsValidPrefix(sPrefix))
            {
                foreach (string sPossiblePrefix in Prefixes)
                {
                    if (sPrefix.StartsWith(sPossiblePrefix, StringComparison.InvariantCultureIgnoreCase))
                    {
                        string sPart = sPrefix.Substring(sPossiblePrefix.Length).Trim();
                        if (sPart.Length > 0 && !char.IsLetter(sPart[0]))
                            return sPossiblePrefix.TrimEnd();
                    }
                }
            }

            sPrefix = sPrefix.Trim();
            return (sPrefix.Length>0 && !char.IsLetter(sPrefix[0]) && sPrefix[0] != '\'') ? string.Empty : null;
        }

        private static bool IsValidPrefix(string sPrefix)
        {
            sPrefix = sPrefix.ToLower().TrimEnd() + " ";
            return Array.IndexOf(m_asPrefixes, sPrefix) >= 0;
        }

        internal static string AssembleFullName(string sFirstName, string sPrefix, string sSurname)
        {
            return sFirstName + " " + (sPrefix + " ").TrimStart() + sSurname;
        }
    }

    class DornenoSortByDescLength : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            int nxLength = 0;
            int nyLength = 0;
            try
            {
                nxLength = x.ToString().Length;
                nyLength = y.ToString().Length;
            }
            catch
            {
            }
            return nyLength - nxLength;
        }
    }
}
