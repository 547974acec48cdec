/*
 * Builds an AddressDto holding a visiting address or a correspondence address from three kinds of
 * 0310 subject objects. The public extension methods take the object's choice array (Items or
 * Items1) and, for correspondence, its subcorrespondentieAdres group, and pass them to private
 * mappers. Each mapper first lets MapForeignaddress create the DTO from the foreign-residence
 * group. It then fills the domestic fields into that same DTO, and finally composes ForeignAddress
 * and appends a country name resolved from the land code. The result is null when neither a
 * foreign group nor a domestic group is present.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using log4net;
using System;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    /// <summary>
    /// Holds only extension methods and their helpers; the logger is the only state kept between
    /// calls.
    /// </summary>
    public static class AddressMapper
    {
        /// <summary>
        /// Shared log4net logger named after this class; every mapping step writes its intermediate
        /// values at debug level.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressMapper));

        /// <summary>
        /// Retrieves the visiting address from a <see cref="VESbasis"/> instance
        /// </summary>
        /// <param name="companyObject">Instance to retrieve visiting address from</param>
        /// <returns>Visiting address if found; null otherwise</returns>
        public static AddressDto GetVisitingAddress(this StUF.BG.v0310.VESbasis companyObject)
        {
            // VESbasis keeps its choice elements in Items, while the two other subject types use
            // Items1. A null object gives a null array, and so a null result.
            return MapVistingAddress(companyObject?.Items);
        }
        /// <summary>
        /// Retrieves the correspondence address from a <see cref="VESbasis"/> instance
        /// </summary>
        /// <param name="companyObject">Instance to retrieve correspondence address from</param>
        /// <returns>Correspondence address if found; null otherwise</returns>
        public static AddressDto GetCorrespondenceAddress(this StUF.BG.v0310.VESbasis companyObject)
        {
            // The correspondence group comes from its own property, but the foreign-residence
            // group is still searched for in the choice array.
            return MapCorrespondenceAddress(companyObject?.subcorrespondentieAdres, companyObject?.Items);
        }
        /// <summary>
        /// Retrieves the visiting address from a <see cref="NPSNININGbasis"/> instance
        /// </summary>
        /// <param name="npsPerson">instance to retrieve visiting address from</param>
        /// <returns>Visiting address if found; null otherwise</returns>
        public static AddressDto GetVisitingAddress(this StUF.BG.v0310.NPSNININGbasis npsPerson)
        {
            return MapVistingAddress(npsPerson?.Items1);
        }
        /// <summary>
        /// Retrieves the correspondence address from a <see cref="NPSNININGbasis"/> instance
        /// </summary>
        /// <param name="npsPerson">instance to retrieve correspondence address from</param>
        /// <returns>Correspondence address if found; null otherwise</returns>
        public static AddressDto GetCorrespondenceAddress(this StUF.BG.v0310.NPSNININGbasis npsPerson)
        {
            return MapCorrespondenceAddress(npsPerson?.subcorrespondentieAdres, npsPerson?.Items1);
        }
        /// <summary>
        /// Retrieves the visiting address from a <see cref="NNPINNbasis"/> instance
        /// </summary>
        /// <param name="companyObject">instance to retrieve visiting address from</param>
        /// <returns>Visiting address if found; null otherwise</returns>
        public static AddressDto GetVisitingAddress(this StUF.BG.v0310.NNPINNbasis companyObject)
        {
            return MapVistingAddress(companyObject?.Items1);
        }
        /// <summary>
        /// Retrieves the correspondence address from a <see cref="NNPINNbasis"/> instance
        /// </summary>
        /// <param name="companyObject">instance to retrieve correspondence address from</param>
        /// <returns>Correspondence address if found; null otherwise</returns>
        public static AddressDto GetCorrespondenceAddress(this StUF.BG.v0310.NNPINNbasis companyObject)
        {
            return MapCorrespondenceAddress(companyObject?.subcorrespondentieAdres, companyObject?.Items1);
        }

        #region Private Methods
        /// <summary>
        /// Returns null when the array is null or empty; otherwise it hands the first foreign group
        /// and the first visiting group to the overload below.
        /// </summary>
        private static AddressDto MapVistingAddress(object[] items)
        {
            AddressDto address = null;
            // An array that has entries but holds neither group type still ends up null, because
            // the overload only creates a DTO when it gets a group.
            if (items != null && items.Any())
            {
                // Only the first element of each type is used; any later duplicates of the same
                // type are ignored.
                var foreignAddress = items.OfType<StUF.BG.v0310.VerblijfBuitenlandGrp>().FirstOrDefault();
                var visitingAddress = items.OfType<StUF.BG.v0310.VerblijfsadresGrpbasis>().FirstOrDefault();
                address = MapVistingAddress(foreignAddress, visitingAddress);
            }
            return address;
        }

        private static AddressDto MapCorrespondenceAddress(StUF.BG.v0310.CorrespondentieAdresGrpbasis correspondentieAdres, object[] items)
        {
            // Unlike the visiting path, there is no emptiness check here: a null array or one
            // without a foreign group simply gives a null foreign group.
            var foreignAddress = items?.OfType<StUF.BG.v0310.VerblijfBuitenlandGrp>()?.FirstOrDefault();
            return MapCorrespondenceAddress(correspondentieAdres, foreignAddress);
        }

        /// <summary>
        /// Combines the correspondence group and the optional foreign group into one DTO. The
        /// postal-box branch and the street branch set Street, HouseNumber and MailAddress in
        /// different ways.
        /// </summary>
        private static AddressDto MapCorrespondenceAddress(StUF.BG.v0310.CorrespondentieAdresGrpbasis correspondentieAdres, StUF.BG.v0310.VerblijfBuitenlandGrp foreignAddress)
        {
            Logger.Debug("Mapping CorrespondenceAddress started");
            AddressDto address = null;
            // Passed by reference so the helper can create the DTO; the check below then creates
            // one only if no foreign group did.
            MapForeignaddress(ref address, foreignAddress);

            if (correspondentieAdres != null)
            {
                if (address == null)
                {
                    address = new AddressDto();
                }

                // A missing element leaves PostCode untouched, but the log line still runs and
                // records the current value.
                if (correspondentieAdres.postcode != null)
                {
                    address.PostCode = correspondentieAdres.postcode.Value;
                }
                Logger.DebugFormat("PostCode = {0}",address.PostCode);

                if (correspondentieAdres.wplwoonplaatsNaam != null)
                {
                    address.City = correspondentieAdres.wplwoonplaatsNaam.Value;
                }
                Logger.DebugFormat("City = {0}",address.City);

                // When Items is null or empty, only postcode, city and the foreign lines are
                // filled; Street, HouseNumber and MailAddress are never set.
                if (correspondentieAdres.Items != null && correspondentieAdres.Items.Any())
                {
                    var numberLetter = correspondentieAdres.Items.OfType<StUF.BG.v0310.Huisletteringe>().FirstOrDefault();
                    if (numberLetter != null)
                    {
                        address.HouseLetter = numberLetter.Value;
                    }
                    Logger.DebugFormat("HouseLetter = {0}", address.HouseLetter);

                    var numberAddon = correspondentieAdres.Items.OfType<StUF.BG.v0310.Huisnummertoevoeginge>().FirstOrDefault();
                    if (numberAddon != null)
                    {
                        address.HouseNumberAddon = numberAddon.Value;
                    }
                    Logger.DebugFormat("HouseNumberAddon = {0}", address.HouseNumberAddon);

                    var type = correspondentieAdres.Items.OfType<StUF.BG.v0310.PostadresTypee>().FirstOrDefault();
                    // A type element flagged with noValueSpecified is treated like a missing one,
                    // so the street branch in the else part runs instead.
                    if (type != null && !type.noValueSpecified)
                    {
                        var postAddressType = type.Value;
                        Logger.DebugFormat("PostadresTypee = {0}", postAddressType);
                        // Only these two enum values set Street; any other value leaves Street
                        // unchanged, and MailAddress then holds just the number.
                        if (postAddressType == StUF.BG.v0310.PostadresType.Item1)
                        {
                            address.Street = "Postbus";
                        }
                        else if (postAddressType == StUF.BG.v0310.PostadresType.Item0)
                        {
                            address.Street = "Antwoordnummer";
                        }
                        Logger.DebugFormat("Street = {0}", address.Street);

                        var addressTypeNumber = correspondentieAdres.Items.OfType<StUF.BG.v0310.PostadresNummere>().FirstOrDefault();
                        if (addressTypeNumber != null)
                        {
                            address.HouseNumber = addressTypeNumber.Value;
                            Logger.DebugFormat("HouseNumber = {0}",address.HouseNumber);
                        }
                        // Example: Street "Postbus" and HouseNumber "1234" give "Postbus 1234";
                        // with no number the format gives "Postbus ", and Trim removes the
                        // trailing space.
                        address.MailAddress = string.Format("{0} {1}", address.Street, address.HouseNumber).Trim();
                        Logger.DebugFormat("MailAddress = {0}", address.MailAddress);
                    }
                    else
                    {
                        // The naming-object value is preferred; the street-name element is read
                        // only when that element is absent or its Value is null.
                        var name = correspondentieAdres.Items.OfType<StUF.BG.v0310.NaamgevingObjecte>().FirstOrDefault();
                        StUF.BG.v0310.Straatnaame nameStreet;
                        var nameGivingObject = name;
                        if (name != null && nameGivingObject.Value != null)
                        {
                            address.Street = nameGivingObject.Value;
                        }
                        else
                        {
                            StUF.BG.v0310.Straatnaame straatnaame = correspondentieAdres.Items.OfType<StUF.BG.v0310.Straatnaame>().FirstOrDefault();
                            nameStreet = straatnaame;
                            if (straatnaame != null && nameStreet.Value != null)
                            {
                                address.Street = nameStreet.Value;
                            }
                        }
                        Logger.DebugFormat("Street = {0}", address.Street);

                        var addressTypeBuilding = correspondentieAdres.Items.OfType<StUF.BG.v0310.Huisnummeringe>().FirstOrDefault();
                        if (addressTypeBuilding != null)
                        {
                            address.HouseNumber = addressTypeBuilding.Value;
                        }
                        Logger.DebugFormat("HouseNumber = {0}", address.HouseNumber);

                        // Only the street branch delegates to ConstructMailAddress; the postal
                        // branch above assigns MailAddress directly.
                        address.ConstructMailAddress();
                    }
                }
            }

            if (address != null)
            {
                string countryName = string.Empty;
                // The country is looked up only when a foreign group carries a non-empty land
                // code; otherwise countryName stays empty and no fourth line is added.
                if (foreignAddress != null && foreignAddress.lndlandcode != null && !string.IsNullOrEmpty(foreignAddress.lndlandcode.Value))
                {
                    Logger.DebugFormat("CountryCode = {0}", foreignAddress.lndlandcode.Value);
                    countryName = foreignAddress.lndlandcode.Value.GetCountryName();
                    Logger.DebugFormat("CountryName = {0}", countryName);
                }

                // The composed text always holds three line breaks, even when every foreign line
                // is null or no foreign group was given, so a correspondence address never has an
                // empty ForeignAddress; the foreign lines are joined as plain text, so a brace in
                // any foreign line is kept as it is.
                address.ForeignAddress = address.ForeignAddress1 + Environment.NewLine + address.ForeignAddress2 + Environment.NewLine + address.ForeignAddress3 + Environment.NewLine;
                // A blank or whitespace-only name from the lookup is dropped, so ForeignAddress
                // keeps exactly three lines.
                if (!string.IsNullOrWhiteSpace(countryName))
                {
                    Logger.DebugFormat("Appending country name to ForeignAddress");
                    address.ForeignAddress += countryName + Environment.NewLine;
                }
            }
            Logger.Debug ("Mapping CorrespondenceAddress completed");
            return address;
        }
        /// <summary>
        /// Fills a DTO from the foreign group and the visiting-address group. After that it always
        /// calls ConstructMailAddress and composes ForeignAddress whenever a DTO exists.
        /// </summary>
        private static AddressDto MapVistingAddress(StUF.BG.v0310.VerblijfBuitenlandGrp foreignAddress, StUF.BG.v0310.VerblijfsadresGrpbasis visitingAddress)
        {
            Logger.Debug("Mapping visiting address");
            AddressDto address = null;
            // As in the correspondence path, the foreign lines are written first, and the visiting
            // fields then go into the same instance.
            MapForeignaddress(ref address, foreignAddress);

            if (visitingAddress != null)
            {
                if (address == null)
                {
                    address = new AddressDto();
                }

                if (visitingAddress.aoapostcode != null)
                {
                    address.PostCode = visitingAddress.aoapostcode.Value;
                }
                Logger.DebugFormat("PostCode = {0}", address.PostCode);

                // The city of the residence the address lies in wins when its name value is
                // non-null; otherwise the group's own city name is used, even if its Value is
                // null.
                if (visitingAddress.aoawoonplaatsWaarinGelegen != null && visitingAddress.aoawoonplaatsWaarinGelegen.wplwoonplaatsNaam != null && visitingAddress.aoawoonplaatsWaarinGelegen.wplwoonplaatsNaam.Value != null)
                {
                    address.City = visitingAddress.aoawoonplaatsWaarinGelegen.wplwoonplaatsNaam.Value;
                }
                else if (visitingAddress.wplwoonplaatsNaam != null)
                {
                    address.City = visitingAddress.wplwoonplaatsNaam.Value;
                }                
                Logger.DebugFormat("City = {0}",address.City);

                // Street is set from the street name first and then overwritten by the
                // public-space name when that one is non-empty, so the latter wins when both are
                // present.
                if (visitingAddress.gorstraatnaam != null)
                {
                    address.Street = visitingAddress.gorstraatnaam.Value;
                }
                if (visitingAddress.goropenbareRuimteNaam != null && !string.IsNullOrEmpty(visitingAddress.goropenbareRuimteNaam.Value))
                {
                    address.Street = visitingAddress.goropenbareRuimteNaam.Value;
                }
                Logger.DebugFormat("Street = {0}",address.Street);


                // Empty strings are skipped here and for the letter and addon below, so an empty
                // element leaves the field as it was.
                if (visitingAddress.aoahuisnummer != null && !string.IsNullOrEmpty(visitingAddress.aoahuisnummer.Value))
                {
                    address.HouseNumber = visitingAddress.aoahuisnummer.Value;
                }
                Logger.DebugFormat("HouseNumber = {0}",address.HouseNumber);

                if (visitingAddress.aoahuisletter != null && !string.IsNullOrEmpty(visitingAddress.aoahuisletter.Value))
                {
                    address.HouseLetter = visitingAddress.aoahuisletter.Value;
                }
                Logger.DebugFormat("HouseLetter = {0}",address.HouseLetter);

                if (visitingAddress.aoahuisnummertoevoeging != null && !string.IsNullOrEmpty(visitingAddress.aoahuisnummertoevoeging.Value))
                {
                    address.HouseNumberAddon = visitingAddress.aoahuisnummertoevoeging.Value;
                    Logger.DebugFormat("HouseNumberAddon = {0}",address.HouseNumberAddon);
                }

                // ValidityPeriod is created only when missing, and only the start date is filled,
                // converted by DateMapper from the begin date of residence.
                if (visitingAddress.begindatumVerblijf != null)
                {
                    if (address.ValidityPeriod == null)
                    {
                        address.ValidityPeriod = new TimePeriodDto();
                    }
                    address.ValidityPeriod.StartDate = DateMapper.Getdate(visitingAddress.begindatumVerblijf);
                    Logger.DebugFormat("ValidityPeriod.StartDate = {0}", address.ValidityPeriod.StartDate);
                }
            }

            if (address != null)
            {
                string countryName1 = string.Empty;

                if (foreignAddress != null && foreignAddress.lndlandcode != null && !string.IsNullOrEmpty(foreignAddress.lndlandcode.Value))
                {
                    Logger.DebugFormat("CountryCode = {0}",foreignAddress.lndlandcode.Value);
                    countryName1 = foreignAddress.lndlandcode.Value.GetCountryName();
                    Logger.DebugFormat("CountryName = {0}",countryName1);
                }
                // Runs for every non-null result, including one built only from a foreign group
                // with no visiting fields.
                address.ConstructMailAddress();                

                // Same composition as for the correspondence address: three line breaks are always
                // present, and a brace in a foreign line is kept as plain text; the country name
                // is appended as a fourth line only when a non-blank name was resolved.
                address.ForeignAddress = address.ForeignAddress1 + Environment.NewLine + address.ForeignAddress2 + Environment.NewLine + address.ForeignAddress3 + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(countryName1))
                {
                    Logger.DebugFormat("Appending country name to ForeignAddress");                
                    address.ForeignAddress += countryName1 + Environment.NewLine;
                }
                Logger.DebugFormat("ForeignAddress = {0}",address.ForeignAddress);
            }
            Logger.Debug ("Mapping visiting address completed");
            return address;
        }

        /// <summary>
        /// Creates the DTO only when a foreign group exists and none was passed in, which is why
        /// address is a ref parameter. The caller then sees the new instance.
        /// </summary>
        private static void MapForeignaddress(ref AddressDto address, StUF.BG.v0310.VerblijfBuitenlandGrp foreignAddress)
        {
            if (foreignAddress != null)
            {
                if (address == null)
                {
                    address = new AddressDto();
                }

                // Each of the three lines is copied only when its element is present; absent lines
                // keep the value the DTO already had.
                if (foreignAddress.subadresBuitenland1 != null)
                {
                    address.ForeignAddress1 = foreignAddress.subadresBuitenland1.Value;
                }
                Logger.DebugFormat("ForeignAddress1 = {0}",address.ForeignAddress1);

                if (foreignAddress.subadresBuitenland2 != null)
                {
                    address.ForeignAddress2 = foreignAddress.subadresBuitenland2.Value;
                }
                Logger.DebugFormat("ForeignAddress2 = {0}",address.ForeignAddress2);                

                if (foreignAddress.subadresBuitenland3 != null)
                {
                    address.ForeignAddress3 = foreignAddress.subadresBuitenland3.Value;
                }
                Logger.DebugFormat("ForeignAddress3 = {0}", address.ForeignAddress3);
            }
        }
        #endregion
    }
}
