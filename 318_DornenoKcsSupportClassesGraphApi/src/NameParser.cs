using System;
using System.Collections;
using System.Diagnostics;

namespace Dorneno.Kcs.SupportClasses.GraphApi
{
    /// <summary>
    /// Parse a person's name as specified by Office 365, in "DisplayName".
    /// </summary>
    /// <remarks>
    /// Detect surname prefixes typical for Dutch names, such as "de", "van", "ter", "te" and the like.
    /// </remarks>
    class NameParser
    {
        private static readonly string[] m_asPrefixes;
        private static readonly char[] m_acCommaSpace;

        /// <summary>
        /// Extracts the set of prefixes for names.
        /// </summary>
        internal static string[] Prefixes
        {
            get { return m_asPrefixes; }
        }
        /// <summary>
        /// The results are sorted by longest length first, so that "onder het" prevails over "onder".
        /// </summary>
        static NameParser()
        {
            m_asPrefixes = new String[]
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
                "zur ",
            };
            m_acCommaSpace = new char[] { ',', ' ' };
            // Sorting longest first makes the loop below try "van der " before "van " and "de ",
            // so the longest matching prefix wins. Ties keep no defined order, because Array.Sort
            // is not stable.
            System.Array.Sort(m_asPrefixes, new SortByDescLength());
        }

        /// <summary>
        /// Extract surname prefix and detect and correct surname components.
        /// </summary>
        /// <param name="sFirstName">The person's first name.</param>
        /// <param name="sSurname">The person's surname, may contain hyphens.</param>
        /// <param name="sDisplayName">The person's display name, as passed by Office 365 from Exchange.</param>
        /// <returns></returns>
        internal static string ExtractPrefix(ref string sFirstName, ref string sSurname, string sDisplayName = null)
        {
            // Copies the optional display name into a local so the ref overload can be called. The
            // rebuilt display name is dropped.
            return ExtractPrefix(ref sFirstName, ref sSurname, ref sDisplayName);
        }
        /// <summary>
        /// Extract surname prefix and detect and correct surname components.
        /// </summary>
        /// <param name="sFirstName">The person's first name.</param>
        /// <param name="sSurname">The person's surname, may contain hyphens.</param>
        /// <param name="sDisplayName">The person's display name, as passed by Office 365 from Exchange.</param>
        /// <returns></returns>
        internal static string ExtractPrefix(ref string sFirstName, ref string sSurname, ref string sDisplayName)
        {
            string sPrefix = string.Empty;

            // Any exception is only traced, and the prefix found so far is returned. The ref
            // parameters may already have been partly changed by then.
            try
            {
                // Whitespace or null becomes empty, so the IndexOf and Contains calls below never
                // see null. Through the ref parameter, the caller gets an empty string back.
                if (String.IsNullOrWhiteSpace(sDisplayName))
                {
                    sDisplayName = String.Empty;
                }

                //  Try to extract prefix from ", firstname" portion of a name
                //  that has the form: "surname, first name" or "surname, prefix, first name".
                if (!string.IsNullOrEmpty(sFirstName))
                {
                    string sCommaFirstName1 = ", " + sFirstName;

                    //  Retrieve the "surname, " part.
                    int nPos = sDisplayName.IndexOf(sCommaFirstName1);
                    // A position of 0 means there is no surname before the comma, so this form is
                    // skipped.
                    if (nPos > 0)
                    {
                        //  Assign surname from "surname, firstname" part of display name.
                        string sSurnameInDisplayName = sDisplayName.Substring(0, nPos);

                        //  Possibly assign prefix if we see "surname, prefix, first name".
                        sPrefix = sDisplayName.Substring(nPos + sCommaFirstName1.Length).Trim();
                        // The surname keeps its "prefix surname" form only when it starts with the
                        // prefix followed by the display name's surname. Otherwise the display
                        // name's surname replaces it, so no prefix is added that the surname
                        // itself lacks.
                        if (sSurname != null && sSurname.StartsWith(sPrefix + " " + sSurnameInDisplayName))
                        {
                            //  sSurname contains "surname, prefix". Trim off "prefix, " part, as it will be
                            //  reassembled it in sDisplayName so that it matches the property values.
                            sSurname = sSurname.Substring(sPrefix.Length + 1);
                        }
                        else
                        {
                            //  Make sure no prefix is assigned if it is not contained in Office 365 surname, e.g.
                            //  assign "Dampier" so that resulting assembled "Dampier,William what;what" and distinct
                            //  from "van Dampier,William what;what".
                            sSurname = sSurnameInDisplayName;
                        }
                        // The display name is rebuilt whether or not the prefix turns out valid. An
                        // invalid leftover is then cleared, so it is not returned and the prefix loop
                        // below still runs.
                        sDisplayName = AssembleFullName(sFirstName, sPrefix, sSurname);

                        if (IsValidPrefix(sPrefix))
                        {
                            return sPrefix;
                        }
                        sPrefix = string.Empty;
                    }
                }


                // Requiring the first name strictly inside the display name rules out "First
                // Surname" and "Surname First". Only text after the first name is taken as a
                // prefix candidate.
                if (sDisplayName.Length > 0 && !string.IsNullOrEmpty(sSurname) && !string.IsNullOrEmpty(sFirstName) &&
                    sDisplayName.Contains(sFirstName) && !sDisplayName.StartsWith(sFirstName) && !sDisplayName.EndsWith(sFirstName))
                {
                    //	sDisplayName = "Firstname lastname [prefix]"
                    int nPos = sDisplayName.IndexOf(sFirstName);
                    if (nPos > 0)
                    {
                        // Everything after the first name is the candidate, e.g. "Jan Meer van
                        // der" with first name "Jan" gives "Meer van der". That is a valid prefix
                        // only if it matches a list entry exactly.
                        sPrefix = sDisplayName.Substring(nPos + sFirstName.Length).Trim();
                        if (IsValidPrefix(sPrefix))
                        {
                            // We have a good candidate
                            if (sSurname.EndsWith(sPrefix))
                            {
                                // Strip-off redundant prefix from surname
                                sSurname = sSurname.Substring(0, sSurname.Length - sPrefix.Length).TrimEnd();
                            }
                            return sPrefix;
                        }
                        else
                        {
                            // No prefix here
                            sPrefix = string.Empty;
                        }
                    }

                }

                //	Detect name components from prefixes in the first name and in surname components.
                //	If a prefix was thereby assigned, determine the full name from resulting 
                //	surname, first name and prefix components.
                if (!String.IsNullOrWhiteSpace(sFirstName)
                    && !String.IsNullOrWhiteSpace(sSurname)
                    && string.IsNullOrEmpty(sPrefix))
                {
                    foreach (string sPrefixToTest in Prefixes)
                    {
                        // This looks for "first prefix surname" anywhere in the display name,
                        // ignoring case. It is tried first because it is the only test that checks
                        // the display name itself.
                        if (sDisplayName.IndexOf(sFirstName + " " + sPrefixToTest + sSurname,
                            StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            //  D(firstname, prefix) + lastname.
                            sPrefix = sPrefixToTest.TrimEnd();
                            if (sSurname.StartsWith(sPrefixToTest, StringComparison.InvariantCultureIgnoreCase))
                            {
                                //	Remove the prefix from the surname
                                sSurname = sSurname.Substring(sPrefix.Length).TrimStart();
                            }
                            if (sSurname.EndsWith(", " + sPrefix, StringComparison.InvariantCultureIgnoreCase))
                            {
                                //	Remove ", prefix" from the surname
                                sSurname = sSurname.Substring(0,
                                    sSurname.Length - sPrefixToTest.TrimEnd().Length - 2);
                            }
                            if (sFirstName.TrimEnd().EndsWith(" " + sPrefix,
                                StringComparison.InvariantCultureIgnoreCase))
                            {
                                //	Remove padded prefix from first name
                                sFirstName = sFirstName.TrimEnd()
                                    .Substring(0, sFirstName.TrimEnd().Length - sPrefix.Length - 1).TrimEnd();
                            }
                            break;
                        }

                        // Only reached when the display name check above failed for this prefix.
                        // Because every entry ends in a space or an apostrophe, a surname such as
                        // "Dekker" does not match "de ".
                        if (sSurname.StartsWith(sPrefixToTest, StringComparison.InvariantCultureIgnoreCase))
                        {
                            //  d + laarhoven
                            sPrefix = sSurname.Substring(0, sPrefixToTest.Length).TrimEnd();
                            sSurname = sSurname.Substring(sPrefixToTest.Length).TrimStart();
                            break;
                        }

                        // The first (longest) match ends the loop, so shorter prefixes cannot
                        // overwrite sPrefix or cut the surname again.
                        if (sSurname.EndsWith(" " + sPrefixToTest.TrimEnd(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            //  jacod + la
                            sPrefix = sSurname.Substring(sSurname.Length - sPrefixToTest.Length).TrimStart();
                            // Trailing commas and spaces are trimmed, so "Jacod, la" gives the
                            // surname "Jacod".
                            sSurname = sSurname.Substring(0, sSurname.Length - sPrefixToTest.TrimEnd().Length).TrimEnd(m_acCommaSpace);
                            break;
                        }
                        else if (sFirstName.TrimEnd().EndsWith(" " + sPrefixToTest.TrimEnd(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            //  Pascal la + marr
                            sPrefix = sFirstName.TrimEnd().Substring(sFirstName.TrimEnd().Length - sPrefixToTest.TrimEnd().Length - 1).Trim();
                            // Trim first, then cut using the trimmed length, so trailing
                            // whitespace in sFirstName is handled.
                            sFirstName = sFirstName.TrimEnd().Substring(0, sFirstName.TrimEnd().Length - sPrefixToTest.TrimEnd().Length - 1).TrimEnd();
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(sPrefix))
                    {
                        //	Reassemble sDisplayName
                        sDisplayName = AssembleFullName(sFirstName, sPrefix, sSurname);
                    }
                }

            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return sPrefix;
        }
        private static bool IsValidPrefix(string sPrefix)
        {
            // List entries end in a space or an apostrophe and are lower case. Adding one space
            // after trimming means only space-ended entries can match, so "l'" never validates
            // here.
            sPrefix = sPrefix.ToLower().TrimEnd() + " ";
            return Array.IndexOf(m_asPrefixes, sPrefix) >= 0;
        }

        /// <summary>
        /// Reassemble sDisplayName
        /// </summary>
        /// <param name="sFirstName">First name, e.g. William</param>
        /// <param name="sPrefix">prefix, e.g. van der</param>
        /// <param name="sSurname">surname, e.g. Meer, may contain hyphens.</param>
        /// <returns></returns>
        internal static string AssembleFullName(string sFirstName, string sPrefix, string sSurname)
        {
            // An empty prefix gives "" after TrimStart, so there is no double space, e.g.
            // "William" + "Meer" gives "William Meer". A null prefix also gives "".
            return sFirstName + " " + (sPrefix + " ").TrimStart() + sSurname;
        }
    }

    #region IComparer implementation

    class SortByDescLength : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            int nLength1 = 0;
            int nLength2 = 0;
            try
            {
                nLength1 = x.ToString().Length;
                nLength2 = y.ToString().Length;
            }
            catch
            {
            }
            // Returns a positive value when y is longer, which puts longer strings first. If
            // ToString throws, that length stays 0.
            return nLength2 - nLength1;
        }
    }

    #endregion
}
