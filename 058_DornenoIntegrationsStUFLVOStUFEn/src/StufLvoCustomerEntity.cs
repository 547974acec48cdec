/*
 * Base for entities that turn StUF-LVO data into a CustomerDto, with GetCustomer left to
 * subclasses such as the company entity. The static helpers each map one address group to an
 * AddressDto: correspondence, foreign visiting and residential. Each helper returns a new
 * AddressDto that is never null and is left empty when the input is null, so callers can assign
 * the result without checks. The helpers share no state beyond the logger, so they can be called
 * in any order.
 */
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using log4net;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    public abstract class StufLvoCustomerEntity
    {
        #region Logger

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoCustomerEntity));

        #endregion

        #region Methods

        /// <summary>
        /// Each implementation returns the customer built from its own request data, and the
        /// company entity caches that result.
        /// </summary>
        public abstract CustomerDto GetCustomer();

        /// <summary>
        /// Get the Correspondence Address
        /// </summary>
        protected static AddressDto GetCorrespondenceAddress(CorrespondentieAdresGrpbasis correspondentieAdresGrpbasis)
        {
            // Starts as an empty address, so a null group or a missing postcode still yields a
            // non-null result with every field unset.
            var correspondenceAddress = new AddressDto();
            Logger.Debug("GetCorrespondenceAddress: Start");
            // The postcode controls everything else. Without it no other element is read, so a
            // group with only a city and a street returns an empty address.
            if (correspondentieAdresGrpbasis != null && correspondentieAdresGrpbasis.postcode != null)
            {
                correspondenceAddress = new AddressDto
                {
                    PostCode = correspondentieAdresGrpbasis.postcode.Value,
                    City = correspondentieAdresGrpbasis.wplwoonplaatsNaam != null ? correspondentieAdresGrpbasis.wplwoonplaatsNaam.Value : null
                };

                //the typee houseLetter is a choice

                if (correspondentieAdresGrpbasis.Items != null)
                {
                    // Items is a mixed array of choice elements, so each part is found by its
                    // type. Only the first match of each type counts.
                    var houseLetter =correspondentieAdresGrpbasis.Items.FirstOrDefault(item => item != null && item is Huisletteringe) as Huisletteringe;
                    if (houseLetter != null)
                    {
                        correspondenceAddress.HouseLetter = houseLetter.Value;
                        Logger.DebugFormat("HouseLetter : {0}", correspondenceAddress.HouseLetter);
                    }
                    //1 choice is postadres
                    var postAddressType = correspondentieAdresGrpbasis.Items.FirstOrDefault(item => item != null && item is PostadresTypee) as PostadresTypee;
                    // An element with noValueSpecified set counts as absent, which sends the group
                    // down the street-address branch.
                    if (postAddressType != null && !postAddressType.noValueSpecified)
                    {
                        Logger.DebugFormat("PostAddressType: {0}", postAddressType.Value);
                        // For a post address the street is a fixed label, not a name. Value0 gives
                        // "Antwoordnummer", Value1 gives "Postbus", and any other value leaves
                        // Street unset. For example, Value1 with a PostadresNummere of 123 gives
                        // Street "Postbus" and HouseNumber 123.
                        if (postAddressType.Value ==  PostadresType.Value0)
                        {
                            correspondenceAddress.Street = "Antwoordnummer";
                        }
                        else if (postAddressType.Value == PostadresType.Value1)
                        {
                            correspondenceAddress.Street = "Postbus";
                        }
                        Logger.DebugFormat("Street : {0}", correspondenceAddress.Street);

                        // In this branch the number comes from PostadresNummere, and any
                        // Straatnaame or Huisnummeringe in Items is ignored.
                        var houseNumber = correspondentieAdresGrpbasis.Items.FirstOrDefault(item => item != null && item is PostadresNummere) as PostadresNummere;
                        if (houseNumber != null)
                        {
                            correspondenceAddress.HouseNumber = houseNumber.Value;
                            Logger.DebugFormat("HouseNumber : {0}", correspondenceAddress.HouseNumber);
                        }
                    }
                    //2 choice
                    else
                    {
                        // The street-address branch reads Huisnummeringe and Straatnaame, and a
                        // PostadresNummere in Items is ignored here.
                        var houseNumber  = correspondentieAdresGrpbasis.Items.FirstOrDefault(item => item != null && item is Huisnummeringe) as Huisnummeringe;
                        if (houseNumber != null)
                        {
                            correspondenceAddress.HouseNumber = houseNumber.Value;
                            Logger.DebugFormat("HouseNumber : {0}", correspondenceAddress.HouseNumber);
                        }
                        var street = correspondentieAdresGrpbasis.Items.FirstOrDefault(item => item != null && item is Straatnaame) as Straatnaame;
                        if (street != null)
                        {
                            correspondenceAddress.Street = street.Value;
                            Logger.DebugFormat("Street : {0}", correspondenceAddress.Street);
                        }
                    }
                    Logger.Debug("Created correspondence address successfully.");
                }
                Logger.Debug("GetCorrespondenceAddress: End");
                return correspondenceAddress;
            }

            // Reached when the group or its postcode is null, and returns the empty address
            // created at the start.
            return correspondenceAddress;
        }

        /// <summary>
        /// Get the Visiting Address
        /// </summary>
        protected static AddressDto GetVisitingAddress(VerblijfBuitenlandGrp verblijfBuitenlandGrp)
        {
            Logger.Debug("GetVisitingAddress: Start");
            // Only the foreign-address fields are filled here, so postcode, street and house
            // number stay unset.
            var visitingAddress = new AddressDto();

            if (verblijfBuitenlandGrp != null)
            {
                // The country code and the three address lines are each copied on their own, so
                // any subset of them may be present.
                if (verblijfBuitenlandGrp.lndlandcode != null)
                {
                    visitingAddress.CountryCode = verblijfBuitenlandGrp.lndlandcode.Value;
                    Logger.DebugFormat("CountryCode : {0}", visitingAddress.CountryCode);
                }
                if (verblijfBuitenlandGrp.subadresBuitenland1 != null)
                {
                    visitingAddress.ForeignAddress1 = verblijfBuitenlandGrp.subadresBuitenland1.Value;
                    Logger.DebugFormat("ForeignAddress1 : {0}", visitingAddress.ForeignAddress1);
                }
                if (verblijfBuitenlandGrp.subadresBuitenland2 != null)
                {
                    visitingAddress.ForeignAddress2 = verblijfBuitenlandGrp.subadresBuitenland2.Value;
                    Logger.DebugFormat("ForeignAddress2 : {0}", visitingAddress.ForeignAddress2);
                }
                if (verblijfBuitenlandGrp.subadresBuitenland3 != null)
                {
                    visitingAddress.ForeignAddress3 = verblijfBuitenlandGrp.subadresBuitenland3.Value;
                    Logger.DebugFormat("ForeignAddress3 : {0}", visitingAddress.ForeignAddress3);
                }
                Logger.Debug("Created visiting address successfully.");
            }

            Logger.Debug("GetVisitingAddress: End");
            return visitingAddress;
        }



        /// <summary>
        /// Get the Residential Address details
        /// </summary>
        protected static AddressDto GetResidentialAddress(VerblijfsadresGrpbasis verblijfsadresGrpbasis)
        {
            Logger.Debug("GetResidentialAddress: Start");
            var residentialAddress = new AddressDto();
            // Each part is copied only when its element exists, and a null group gives an empty
            // address.
            if (verblijfsadresGrpbasis != null)
            {
                if (verblijfsadresGrpbasis.aoahuisletter != null)
                {
                    residentialAddress.HouseLetter = verblijfsadresGrpbasis.aoahuisletter.Value;
                    Logger.DebugFormat("HouseLetter : {0}", residentialAddress.HouseLetter);
                }

                if (verblijfsadresGrpbasis.aoahuisnummer != null)
                {
                    residentialAddress.HouseNumber = verblijfsadresGrpbasis.aoahuisnummer.Value;
                    Logger.DebugFormat("HouseNumber : {0}", residentialAddress.HouseNumber);
                }
                if (verblijfsadresGrpbasis.wplwoonplaatsNaam != null)
                {
                    residentialAddress.City = verblijfsadresGrpbasis.wplwoonplaatsNaam.Value;
                    Logger.DebugFormat("City : {0}", residentialAddress.City);
                }
                if (verblijfsadresGrpbasis.aoapostcode != null)
                {
                    residentialAddress.PostCode = verblijfsadresGrpbasis.aoapostcode.Value;
                    Logger.DebugFormat("PostCode : {0}", residentialAddress.PostCode);
                }
                if (verblijfsadresGrpbasis.aoahuisnummertoevoeging != null)
                {
                    residentialAddress.HouseNumberAddon = verblijfsadresGrpbasis.aoahuisnummertoevoeging.Value;
                    Logger.DebugFormat("HouseNumberAddon : {0}", residentialAddress.HouseNumberAddon);
                }

                // Street prefers goropenbareRuimteNaam and falls back to gorstraatnaam. Unlike the
                // other parts, a value that is empty or only whitespace counts as missing here,
                // and if both are missing Street stays unset. For example, a blank
                // goropenbareRuimteNaam with gorstraatnaam "Dorpsstraat" gives Street
                // "Dorpsstraat".
                if (verblijfsadresGrpbasis.goropenbareRuimteNaam != null && !string.IsNullOrWhiteSpace(verblijfsadresGrpbasis.goropenbareRuimteNaam.Value))
                {
                    residentialAddress.Street = verblijfsadresGrpbasis.goropenbareRuimteNaam.Value;
                }
                else if (verblijfsadresGrpbasis.gorstraatnaam != null && !string.IsNullOrWhiteSpace(verblijfsadresGrpbasis.gorstraatnaam.Value))
                {
                    residentialAddress.Street = verblijfsadresGrpbasis.gorstraatnaam.Value;
                }
                Logger.DebugFormat("Street is {0}", residentialAddress.Street);
                Logger.Debug("Created residential address successfully.");
            }
            Logger.Debug("GetResidentialAddress: End");
            return residentialAddress;
        }
        #endregion
    }
}
