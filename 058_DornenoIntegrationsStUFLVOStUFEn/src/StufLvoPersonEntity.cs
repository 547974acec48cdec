/*
 * Converts a StUF LVO natural-person record (NPSNININGbasis) into a PersonDto tagged with the role
 * that person plays in a request. GetCustomer builds the DTO once through GetPerson and caches it,
 * together with a RoleDto whose start date is the time of that first call. GetPerson copies each
 * optional element only when it is present and maps the sex indication through GetSexValue. It
 * then hands the address groups to FillPersonAddressDetails, which passes each group to its own
 * address converter method.
 */
namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    using System;
    using System.Linq;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
    using log4net;
    using Dorneno.Integrations.Common.Extensions;

    /// <summary>
    /// This entity class is used  to get Person data
    /// </summary>
    public class StufLvoPersonEntity : StufLvoCustomerEntity
    {
        #region Properties

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoPersonEntity));

        /// <summary>
        /// stuf model data object
        /// </summary>
        private readonly NPSNININGbasis natuurlijkPersoon;

        /// <summary>
        /// Person data
        /// </summary>
        private PersonDto personDto;

        /// <summary>
        /// Role name e.g Inintiator, Representor etc
        /// </summary>
        private RoleType roleName;

        #endregion

        #region constructor

        /// <summary>
        ///  Initializes a new instance of the <see cref="StufLvoPersonEntity"/> class.
        /// </summary>
        /// <param name="natuurlijkPersoon">npsNingbasis instance</param>
        /// <param name="roleName">role name e.g Initiator, representor etc.</param>
        public StufLvoPersonEntity(NPSNININGbasis natuurlijkPersoon, RoleType roleName)
        {
            // The record is only stored here; conversion waits until GetCustomer is first called.
            this.natuurlijkPersoon = natuurlijkPersoon;
            this.roleName = roleName;
        }

        #endregion

        #region methods

        /// <summary>
        /// The GetCustomer method is used to return CaseularCustomer type object based on argument supplied
        /// </summary>
        /// <returns>Return Customer data in CustomerDto format</returns>
        public override CustomerDto GetCustomer()
        {
            Logger.Debug("GetCustomer: Start");

            // Lazy cache: the first call builds the DTO and every later call returns that same
            // instance. Changes a caller makes to it are seen by later callers, and Role.StartDate
            // stays at the time of the first call.
            if (this.personDto == null)
            {
                // Requires a non-null natuurlijkPersoon: GetPerson returns null for null input,
                // and the next line dereferences the result.
                this.personDto = GetPerson(this.natuurlijkPersoon);
                this.personDto.Role = new RoleDto();
                this.personDto.Role.Type = this.roleName;
                Logger.DebugFormat("Role of the Person : {0} ", this.personDto.Role.Type);
                // StartDate is the local clock time of conversion, not a date taken from the
                // request.
                this.personDto.Role.StartDate = DateTime.Now;
                Logger.DebugFormat("Role Start date : {0} ", this.personDto.Role.StartDate);
            }

            Logger.Debug("GetCustomer: end");

            return this.personDto;
        }

        /// <summary>
        /// The GetPerson method is used to construct Person class object.
        /// </summary>
        /// <param name="natuurlijkPersoon">npsNingBasis type object</param>
        /// <returns>Return person object</returns>
        private static PersonDto GetPerson(NPSNININGbasis natuurlijkPersoon)
        {
            Logger.Debug("GetPerson: Start");

            PersonDto personDto = null;
            // A null record yields null rather than an empty DTO.
            if (natuurlijkPersoon != null)
            {
                personDto = new PersonDto();
                if (natuurlijkPersoon.Items != null)
                {
                    // Only the first BSNe among Items is used; other item types are skipped and
                    // any further BSNe values are ignored.
                    var bsn = natuurlijkPersoon.Items.OfType<BSNe>().FirstOrDefault();
                    if (bsn != null)
                    {
                        personDto.BsnNumber = bsn.Value;
                        Logger.InfoFormat("BSN value for Person : {0}", personDto.BsnNumber);
                    }
                }

                // Each element from here on is copied only when present, so an absent element
                // leaves the DTO property at its default.
                if (natuurlijkPersoon.voornamen != null)
                {
                    personDto.FirstNames = natuurlijkPersoon.voornamen.Value;
                    Logger.DebugFormat("Person.FirstNames : {0}", personDto.FirstNames);
                }

                if (natuurlijkPersoon.voorletters != null)
                {
                    personDto.FirstLetters = natuurlijkPersoon.voorletters.Value;
                    Logger.DebugFormat("Person.FirstLetters : {0}", personDto.FirstLetters);
                }

                if (natuurlijkPersoon.geslachtsaanduiding != null)
                {
                    personDto.Sex = GetSexValue(natuurlijkPersoon.geslachtsaanduiding.Value);
                    Logger.DebugFormat("Person.Sex : {0}", personDto.Sex);
                }

                if (natuurlijkPersoon.geslachtsnaam != null)
                {
                    // FullName receives only the surname, without prefix or initials; the prefix
                    // goes to Prefix just below.
                    personDto.Surname = personDto.FullName = natuurlijkPersoon.geslachtsnaam.Value;
                    Logger.DebugFormat("Person.SurName : {0}", personDto.Surname);
                }

                if (natuurlijkPersoon.voorvoegselGeslachtsnaam != null)
                {
                    personDto.Prefix = natuurlijkPersoon.voorvoegselGeslachtsnaam.Value;
                    Logger.DebugFormat("Person.Prefix : {0}", personDto.Prefix);
                }

                if (natuurlijkPersoon.subtelefoonnummer != null)
                {
                    personDto.PhoneNumber = natuurlijkPersoon.subtelefoonnummer.Value;
                    Logger.DebugFormat("Person.PhoneNumber : {0}", personDto.PhoneNumber);
                }

                if (natuurlijkPersoon.subemailadres != null)
                {
                    personDto.EmailAddress = natuurlijkPersoon.subemailadres.Value;
                    Logger.DebugFormat("Person.EmailAddress : {0}", personDto.EmailAddress);
                }

                if (natuurlijkPersoon.subfaxnummer != null)
                {
                    personDto.FaxNumber = natuurlijkPersoon.subfaxnummer.Value;
                    Logger.DebugFormat("Person.FaxNumber : {0}", personDto.FaxNumber);
                }

                if (natuurlijkPersoon.geboortedatum != null)
                {
                    personDto.BirthDay = natuurlijkPersoon.geboortedatum.Value.ToDate();
                    Logger.DebugFormat("Person.BirthDay : {0}", personDto.BirthDay);
                }

                // Source is always BRP for persons built here, whatever the request carried.
                personDto.Source = AddressSourceTypeDto.BRP;
                // Called only inside the null check, which FillPersonAddressDetails relies on
                // because it dereferences the record without checking it.
                FillPersonAddressDetails(natuurlijkPersoon, personDto);
            }

            Logger.Debug("GetPerson: End");

            return personDto;
        }



        /// <summary>
        /// The GetSexValue method is used to map StUFConstants value to the internal sex value
        /// </summary>
        /// <param name="geslachtsaanduiding">Geslachtsaanduiding</param>
        /// <returns>Return sex value</returns>
        private static string GetSexValue(Geslachtsaanduiding geslachtsaanduiding)
        {
            // Maps M, O and V to the same letters. Any other enum value keeps the empty string,
            // which GetPerson then stores as Sex.
            var sex = string.Empty;
            if (geslachtsaanduiding == Geslachtsaanduiding.M)
            {
                sex = "M";
            }

            if (geslachtsaanduiding == Geslachtsaanduiding.O)
            {
                sex = "O";
            }

            if (geslachtsaanduiding == Geslachtsaanduiding.V)
            {
                sex = "V";
            }

            return sex;
        }

        /// <summary>
        /// Fills the address details.
        /// </summary>
        /// <param name="npsniningbasis">The npsniningbasis.</param>
        /// <param name="person">The person.</param>
        private static void FillPersonAddressDetails(NPSNININGbasis npsniningbasis, PersonDto person)
        {
            Logger.Debug("FillPersonAddressDetails: Start");

            // Items1 mixes address kinds: a VerblijfsadresGrpbasis sets AdrVbl, a
            // VerblijfBuitenlandGrp sets AdrIns, and anything else is ignored. A later item of the
            // same kind overwrites an earlier one, so with two residential groups AdrVbl comes
            // from the second.
            if (npsniningbasis.Items1 != null)
            {
                foreach (var item in npsniningbasis.Items1)
                {
                    var residential = item as VerblijfsadresGrpbasis;
                    var notInTheNl = item as VerblijfBuitenlandGrp;

                    if (residential != null)
                    {
                        Logger.DebugFormat("Person has Residential Address (AdrVbl)");
                        person.AdrVbl = GetResidentialAddress(residential);
                    }
                    else if (notInTheNl != null)
                    {
                        Logger.DebugFormat("Person has Visiting Address(AdrIns)");
                        person.AdrIns = GetVisitingAddress(notInTheNl);
                    }
                }
            }

            // The correspondence address is read from its own element, independent of Items1, so a
            // person can end up with AdrVbl, AdrIns and AdrCor all set.
            if (npsniningbasis.subcorrespondentieAdres != null)
            {
                Logger.DebugFormat("Person has Correspondence Address(AdrCor)");
                person.AdrCor = GetCorrespondenceAddress(npsniningbasis.subcorrespondentieAdres);
            }

            Logger.Debug("FillPersonAddressDetails: End");
        }

        #endregion
    }
}
