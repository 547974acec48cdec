using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    /// <summary>
    /// Person related extensions
    /// </summary>
    public static class PersonExtension
    {
        #region Private Static Variables

        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonExtension));

        #endregion

        #region Public Method

        /// <summary>
        /// Wraps the partner in a PartnerDto with no concatenated surname. A null partner is
        /// passed on as a null wrapper.
        /// </summary>
        public static void ConstructMarriedPersonName(this PersonDto person, PersonDto partner)
        {
            PartnerDto partnerInformation = new PartnerDto();
            partnerInformation.Person = partner;

            ConstructMarriedPersonName(person, partner != null ? partnerInformation : null, null);
        }

        /// <summary>
        /// StUF0101_Retrieval_Married Woman name
        /// Construct FullName and Surname of person based on their marriage
        /// - will check if indication name of user is set
        /// - will check if person sex is not neutral
        /// - will check if partner is set
        ///
        /// Conditions
        /// Indication Name Values
        /// N = Use witness Name
        /// V = use witness Name
        /// E = Use witness Name
        /// P = use partner Name
        /// O = use birth Name
        /// 
        /// Rules   v = Dutch Lands Denmark Belgie
        /// Surname: 
        /// - vN  Surname = person.Prefix & " " & partner.Prefix & " " & partner.Surname & " " & person.Surname 
        /// - vV  Surname = person.Prefix & " " & partner.Prefix & " " & partner.Surname & " " & person.Surname 
        /// - vE = AANVANG.GBAV.GESLACHTSNAAM
        /// - vP = partner.Prefix & " " & partner.Surname
        /// - vO = AANVANG.GBAV.GESLACHTSNAAM
        /// 
        /// Prefix: 
        /// - vN  = AANVANG.GBAV.VOORVOEGSELGESLACHTSNAAM
        /// - vV  = partner.Prefix (if indication is not set = use N)
        /// - vE  = AANVANG.GBAV.VOORVOEGSELGESLACHTSNAAM
        /// - vP  = partner.Prefix
        /// - vO  = AANVANG.GBAV.VOORVOEGSELGESLACHTSNAAM
        /// 
        /// FullName: 
        /// - vN  AANVANG.GBAV.GESLACHTSNAAM – partner.Prefix partnerSurname, person.Prefix1 person.Surname1, person.FirstLetters
        /// - vV  AANVANG.GBAV.GESLACHTSNAAM – partner.Prefix partnerSurname, person.Prefix1 person.Surname1, person.FirstLetters
        /// - vE  AANVANG.GBAV.GESLACHTSNAAM person.Prefix1, person.FirstLetters
        /// - vP  person.Prefix1 Surname person.FirstLetters1
        /// - vO  AANVANG.GBAV.GESLACHTSNAAM person.Prefix1, person.FirstLetters1
        /// 
        /// </summary>
        /// <param name="person"></param>
        /// <param name="partner"></param>
        public static void ConstructMarriedPersonName(this PersonDto person, PartnerDto partner, string concatenatedSurname)
        {
            Logger.Debug("Construct married woman name : starts");

            Logger.DebugFormat("person.IndicationNameUse : {0}", person.IndicationNameUse);

            // Nothing changes when the partner, the sex or the name-use indication is missing, or
            // when the sex is Neutral. N, P and V also need a partner surname. Without one they
            // fall into the E or O branches.
            if (partner != null)
            {
                if (person.Sex != null)
                {
                    //verify if the person is not gender neutral and the Indication name is setmarried
                    if (person.Sex != Gender.Neutral && !string.IsNullOrWhiteSpace(person.IndicationNameUse))
                    {
                        //N = Use witness Name
                        if (person.IndicationNameUse == "N" && !string.IsNullOrWhiteSpace(partner.Person.Surname))
                        {
                            // For example, Surname "Jansen", partner "de Vries" and FirstLetters
                            // "A.B." give FullName "Jansen - de Vries, A.B." and Surname
                            // "Jansen-de Vries".
                            person.FullName = string.Format("{0} - {1}"
                              , (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty)
                              , (!string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix + " " : string.Empty) + partner.Person.Surname + (!string.IsNullOrWhiteSpace(person.FirstLetters) ? ", " + person.FirstLetters : string.Empty)
                            );

                            // A non-empty concatenatedSurname always wins over the built surname,
                            // in every branch that sets Surname.
                            person.Surname = (!string.IsNullOrWhiteSpace(concatenatedSurname) ? (concatenatedSurname) : string.Format("{0}-{1}", (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty), (!string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix + " " : string.Empty) + partner.Person.Surname));
                        }
                        //P = use partner Name
                        else if (person.IndicationNameUse == "P" && !string.IsNullOrWhiteSpace(partner.Person.Surname))
                        {
                            // The prefix is followed by a space even when it is empty, so the
                            // FullName here can contain double spaces.
                            person.FullName = string.Format("{0} {1}"
                                , (!string.IsNullOrWhiteSpace(partner.Person.Surname) ? partner.Person.Surname : string.Empty)
                                , (!string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix : string.Empty) + " " + (!string.IsNullOrWhiteSpace(person.FirstLetters) ? ", " + person.FirstLetters : string.Empty)
                            );

                            person.Surname = (!string.IsNullOrWhiteSpace(concatenatedSurname) ? (concatenatedSurname) : (!string.IsNullOrWhiteSpace(partner.Person.Surname) ? partner.Person.Surname : string.Empty));
                            person.Prefix = !string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix : string.Empty;

                        }
                        //V = use witness Name
                        else if (person.IndicationNameUse == "V" && !string.IsNullOrWhiteSpace(partner.Person.Surname))
                        {
                            person.FullName = string.Format("{0} - {1}"
                                , (!string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix + " " : string.Empty) + (!string.IsNullOrWhiteSpace(partner.Person.Surname) ? partner.Person.Surname : string.Empty)
                                //if the FirstLetters is not empty it has comma before the FirstLetters
                                , (!string.IsNullOrWhiteSpace(person.Prefix) ? person.Prefix + " " : string.Empty) + (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty) + (!string.IsNullOrWhiteSpace(person.FirstLetters) ? string.Format(", {0}", person.FirstLetters) : (""))
                            );
                            // A missing or empty setting converts to false, which means the
                            // partner-first surname is built. A value other than true or false
                            // makes Convert.ToBoolean throw.
                            string strAvoidSurname = EnvironmentVariable.Get("StUF_AvoidSurnameFromPartnerName");
                            Logger.Debug("AvoidSurnameFromPartnerName environment value = " + strAvoidSurname);

                            if (!Convert.ToBoolean(strAvoidSurname))
                            {
                                // The partner comes first here, for example "Vries-de Jong" for
                                // partner "Vries" and person "de Jong".
                                person.Surname = (!string.IsNullOrWhiteSpace(concatenatedSurname)
                                    ? (concatenatedSurname)
                                    : string.Format(
                                        "{0}-{1}",
                                        (!string.IsNullOrWhiteSpace(partner.Person.Surname) ? partner.Person.Surname : string.Empty),
                                        ((!string.IsNullOrWhiteSpace(person.Prefix)) ? person.Prefix + " " : string.Empty) + (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty)));
                            }

                            person.Prefix = !string.IsNullOrWhiteSpace(partner.Person.Prefix) ? partner.Person.Prefix : string.Empty;
                        }
                        //E = Use witness Name
                        else if (person.IndicationNameUse == "E")
                        {
                            // E leaves Surname and Prefix unchanged and only rebuilds FullName.
                            person.FullName = string.Format("{0} {1}{2}"
                                , (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty)
                                , !string.IsNullOrWhiteSpace(person.Prefix) ? person.Prefix + " " : string.Empty
                                , (!string.IsNullOrWhiteSpace(person.FirstLetters) ? string.Format(", {0}", person.FirstLetters) : string.Empty)
                            );
                        }
                        //O = use birth Name:
                        else
                        {
                            person.FullName = string.Format("{0} {1}{2}"
                                , (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty)
                                , !string.IsNullOrWhiteSpace(person.Prefix) ? person.Prefix + " " : string.Empty 
                                , (!string.IsNullOrWhiteSpace(person.FirstLetters) ? string.Format(", {0}", person.FirstLetters) : string.Empty));
                                 person.Surname = (!string.IsNullOrWhiteSpace(concatenatedSurname) ? (concatenatedSurname) :
                                (!string.IsNullOrWhiteSpace(person.Surname) ? person.Surname : string.Empty));
                        }

                        // Removes a leading prefix from the surname so it is not shown twice. This
                        // runs after every branch, because the surname built in V and the
                        // concatenatedSurname can begin with the prefix. A null Surname together
                        // with a non-empty prefix throws here.
                        if (!string.IsNullOrEmpty(person.Prefix) && person.Surname.StartsWith(person.Prefix + " "))
                        {
                            person.Surname = person.Surname.Substring(person.Prefix.Length + 1);
                        }
                    }
                }
            }

            Logger.DebugFormat("FullName {0}", person.FullName);
            Logger.DebugFormat("Surname {0}", person.Surname);
            Logger.DebugFormat("Prefix {0}", person.Prefix);

            Logger.Debug("Construct married woman name : Ends");
        }

        /// <summary>
        /// StUF0101_Retreival_Construct person salutation
        /// Construct person salutation based on Sex/Gender
        /// 
        /// Geachte heer
        /// Geachte mevrouw
        /// Geachte heer, mevrouw
        /// </summary>
        /// <param name="person"></param>
        public static void ConstructPersonSalutation(this PersonDto person)
        {
            Logger.Debug("ConstructPersonSalutation(Person): Start");

            string salutation = null;

            //StUF0101_Retreival_Construct person salutation
            if (person != null && person.Sex != null)
            {
                // A Sex value that no case covers sets Salutation to null. A null Sex leaves it
                // unchanged.
                switch (person.Sex)
                {
                    case Gender.Male:
                        {
                            salutation = "Geachte heer";
                            break;
                        }
                    case Gender.Female:
                        {
                            salutation = "Geachte mevrouw";
                            break;
                        }
                    case Gender.Neutral:
                        {
                            salutation = "Geachte heer, mevrouw";
                            break;
                        }
                }

                person.Salutation = salutation;

                Logger.DebugFormat("Salutation {0}", person.Salutation);
            }

            Logger.Debug("ConstructPersonSalutation(Person): End");
        }

        /// <summary>
        /// 
        /// Supported Gender Values
        /// 
        /// M - Male
        /// V - Female
        /// O - Other
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="gender"></param>
        /// <returns></returns>
        public static bool ParseGender(string value, out Gender gender)
        {
            bool retValue = false;
            // Neutral is also the out value when parsing fails, so callers must check the return
            // value rather than the gender.
            gender = Gender.Neutral;

            Gender? parsedGender = ParseGender(value);
            if (parsedGender != null)
            {
                gender = parsedGender.Value;
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// 
        /// Supported Gender Values
        /// 
        /// M - Male
        /// V - Female
        /// O - Other
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Gender? ParseGender(this string value)
        {
            Gender? retValue = null;

            if (value == null)
                return null;

            // Uppercased with the current culture. Only a single M, V or O is recognised, so an
            // empty or unknown value returns null.
            switch (value.ToUpper())
            {
                case "M":
                    retValue = Gender.Male;
                    break;
                case "V":
                    retValue = Gender.Female;
                    break;
                case "O":
                    retValue = Gender.Neutral;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Verifies if the BSN is valid
        /// </summary>
        /// <param name="bsn"></param>
        /// <returns></returns>
        public static bool IsValidBsn(this string bsn)
        {
            return IsValidBsn(bsn, true);
        }

        /// <summary>
        /// Verifies if the BSN is valid
        /// </summary>
        /// <param name="bsn"></param>
        /// <param name="checkElfProef"></param>
        /// <returns></returns>
        public static bool IsValidBsn(this string bsn, bool checkElfProef)
        {
            // Without the eleven-test, any whole number above zero passes.
            if (checkElfProef == false)
            {
                return BasicBsnValidation(bsn);
            }

            int parsedBsn;
            return ParseBsn(bsn, out parsedBsn);
        }

        /// <summary>
        /// Validates the maximum 9-digit BSN
        ///
        /// BSNs that are not valid must not be sent to/returned by the BRP. The BSN must be a positive number of at most 9 digits, and pass the BSN eleven-test: 
        ///     9(d_8) + 8(d_7) + 7(d_6) + 6(d_5) + 5(d_4) + 4(d_3) + 3(d_2) + 2(d_1) – d_0 mod 11 = 0
        /// where d_x is the digit at position x of the BSN (d_8 is the most significant (leftmost) digit and d_0 the least significant (rightmost) digit).
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bsn"></param>
        /// <returns></returns>
        public static bool ParseBsn(string value, out int bsn)
        {
            bool retValue = false;
            bsn = 0;

            try
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // The pattern is not anchored, so the first run of 8 or 9 digits inside a
                    // longer string is used. For example "x1234567890" takes "123456789". An
                    // 8-digit value is checked as if it had a leading zero.
                    Regex regPattern = new Regex("[0-9]{8,9}");
                    Match m = regPattern.Match(value);
                    if (m.Success)
                    {
                        int parsedValue = Convert.ToInt32(m.Value, CultureInfo.InvariantCulture);

                        if (ValidateElfProef(parsedValue))
                        {
                            retValue = true;
                            bsn = parsedValue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return retValue;
        }

        /// <summary>
        /// Transforms the specified gender enum value to string short value
        /// representation for GBA queries.
        /// 
        /// M: Male
        /// V: Female
        /// O: Undefined
        /// 
        /// </summary>
        /// <param name="gender"></param>
        /// <returns></returns>
        public static string GetSexValue(this Gender? gender)
        {
            if (gender == null)
            {
                return null;
            }

            return GetSexValue(gender.Value);
        }

        /// <summary>
        /// Transforms the specified gender enum value to string short value
        /// representation for GBA queries.
        /// 
        /// M: Male
        /// V: Female
        /// O: Undefined
        /// 
        /// </summary>
        /// <param name="gender"></param>
        /// <returns></returns>
        public static string GetSexValue(this Gender gender)
        {
            // A Gender value that no case covers maps to an empty string, not null.
            string gbaSexValue = string.Empty;

            switch (gender)
            {
                case Gender.Male:
                    gbaSexValue = "M";
                    break;

                case Gender.Female:
                    gbaSexValue = "V";
                    break;

                case Gender.Neutral:
                    gbaSexValue = "O";
                    break;
            }

            return gbaSexValue;
        }

        /// <summary>
        /// Concatenates all the initials in the first names.
        /// </summary>
        /// <param name="person"></param>
        public static void ConstructFirstLetters(this Dtos.PersonDto person)
        {
            if (person != null)
            {
                string initials = null;

                if (!string.IsNullOrWhiteSpace(person.FirstLetters))
                {
                    // Adds a dot after each character not already followed by one. Spaces are
                    // skipped, for example "A B" gives "A.B.".
                    char[] firstLetters = person.FirstLetters.ToCharArray();
                    for (int i = 0; i < firstLetters.Length; i++)
                    {
                        if (firstLetters[i] != ' ')
                        {
                            int index = i < (firstLetters.Length - 1) ? i + 1 : i;
                            if (firstLetters[index] != '.' && firstLetters[i] != '.')
                            {
                                initials = initials + (firstLetters[i] + ".");
                            }
                            else
                            {
                                initials = initials + firstLetters[i];
                            }
                        }
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(person.FirstNames))
                    {
                        // Takes the first character of each space-separated name. For example "Jan
                        // Pieter" gives "J.P.".
                        initials = person.FirstNames.Split(' ').Aggregate(initials, (current, t) => current + (t.Trim().Length > 0 ? t.Substring(0, 1) + "." : ""));
                    }
                }

                if (initials != null)
                {
                    // Collapses any character repeated in a row. This removes doubled dots, but it
                    // also merges equal initials, so "A.A." stays the same while "AA." becomes
                    // "A.".
                    initials = Regex.Replace(initials, @"(.)\1+", @"$1");
                    person.FirstLetters = initials;
                }

                Logger.DebugFormat("Constructed FirstLetters={0}", initials);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Verifies the passed int value by using the 11-test/ELFPROEF
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool ValidateElfProef(int value)
        {
            int div = 1000000000;
            int checksum = 0;
            int remainder = value;
            int mod11 = 0;

            // Weights 9 down to 2 are applied to the digits from the hundred-millions place to the
            // tens place. The last digit is left in remainder and has to equal the weighted sum
            // mod 11. For example, 111222333 gives 96; 96 mod 11 is 8, which does not equal 3, so
            // it fails.
            for (int i = 9; i > 1; i--)
            {
                checksum += (i * (remainder / (div = div / 10)));
                remainder %= div;
            }

            Math.DivRem(checksum, 11, out mod11);

            if (remainder == mod11)
            {
                return true;
            }

            Logger.DebugFormat(CultureInfo.InvariantCulture, "Elfproef for {0} failed.", value);
            return false;
        }

        /// <summary>
        ///  Basic BSN validation that just checks for range.
        /// </summary>
        /// <param name="bsn"></param>
        /// <returns></returns>
        private static bool BasicBsnValidation(string bsn)
        {
            bool retValue = false;

            int parsedBsn;
            if (int.TryParse(bsn, out parsedBsn))
            {
                // Zero and negative numbers fail, as does text that does not fit in an int.
                retValue = parsedBsn > 0;
            }

            return retValue;
        }

        #endregion
    }
}
