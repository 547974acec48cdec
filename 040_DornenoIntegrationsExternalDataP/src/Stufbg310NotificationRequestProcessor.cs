/*
 * Applies StUF-BG 3.10 person and company change notifications to stored entities. ProcessMessage
 * keeps the given settings and dispatches on the message's runtime type to one of three handlers.
 * Each handler takes the last non-null object in the notification and asks a QueryAlldetails
 * overload whether name or address fields are present. If none are, the whole object is mapped to
 * a DTO and passed on with queryDetails false; otherwise only identifiers are copied and
 * queryDetails is true. ProcessPerson and ProcessCompany copy the stored settings onto
 * ConnectEntityService and then delete, insert or update according to the header's mutation type.
 */
using System.Linq;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.StUF.BG.v0310;
using Rebus.Bus;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    public class Stufbg310NotificationRequestProcessor : INotificationRequestProcessor
    {
        /// <summary>Processes the message.</summary>
        /// <param name="requestMessage">The request message.</param>
        /// <param name="settings">The settings.</param>
        public void ProcessMessage(NotificationMessage requestMessage, Common.Settings settings)
        {
            // Settings has to be stored before dispatch, because ProcessPerson and ProcessCompany
            // read it back and hand it to ConnectEntityService; each call overwrites the value
            // left by the previous one.
            Settings = settings;
            // These are three independent type checks rather than an else chain; a message that
            // matches none of the three types falls through and nothing is processed or logged.
            if (requestMessage is NPSLK01Request)
            {
                ProcessNpsLk01Message(requestMessage);
            }
            if (requestMessage is VESLK01Request)
            {
                ProcessVesLk01Message(requestMessage);
            }
            if (requestMessage is MACLK01Request)
            {
                ProcessMacLk01Message(requestMessage);
            }
        }

        /// <summary>
        /// Holds the settings from the most recent ProcessMessage call so the private handlers can
        /// reach them without another parameter.
        /// </summary>
        private Common.Settings Settings { get; set; }

        /// <summary>Processes the NpsLk01 Message.</summary>
        /// <param name="requestMessage">The request message.</param>
        private void ProcessNpsLk01Message(NotificationMessage requestMessage)
        {
            var npschangemsg = requestMessage as NPSLK01Request;
            var person = new PersonDto();
            if (npschangemsg != null)
            {
                // Last with a predicate returns the final non-null element; it throws
                // InvalidOperationException when the array is empty or every element is null, so a
                // notification needs at least one object.
                var npsresult =
                    npschangemsg.NpsLk01.@object.Last(x=>x!=null);
                // The result decides between two paths: true means name or foreign-address data is
                // present and only identifiers are forwarded, while false means the notification's
                // own values are mapped as they stand.
                var QueryAlldetails = this.QueryAlldetails(npsresult);
                // query all the details
                if (!QueryAlldetails)
                {
                    // PersonMapper maps the complete notification object; the second argument is
                    // passed as null here, and queryDetails false tells the entity service not to
                    // look up further details.
                    person = PersonMapper.ToPerson(npsresult, null);
                    ProcessPerson(npschangemsg.HeaderInfo, person, npschangemsg.CorrelationId, false);
                    return;
                }
                // extract bsn number from items
                if (npsresult.Items != null && npsresult.Items.Any())
                {
                    // Only the first BSNe among the items is used; if Items is null or empty, or
                    // holds no BSNe, BsnNumber stays unset and the receiving key must identify the
                    // person instead.
                    var bsn = npsresult.Items.OfType<BSNe>().FirstOrDefault();
                    if (bsn != null)
                        person.BsnNumber = bsn.Value;
                }
                person.ItemKey = npsresult.sleutelOntvangend;
                Logger.DebugFormat("Processing Citizen with : BsnNumber='{0}' KeyReceiver='{1}'", person.BsnNumber,
                    person.ItemKey);
                // At least one identifier must be non-blank. With both BSN and receiving key empty
                // or whitespace, an error is logged and the person is dropped without any insert,
                // update or delete.
                if (!string.IsNullOrWhiteSpace(person.BsnNumber) || !string.IsNullOrWhiteSpace(person.ItemKey))
                {
                    ProcessPerson(npschangemsg.HeaderInfo, person, npschangemsg.CorrelationId, true);
                }
                else
                {
                    Logger.Error("No Identifier present to process Citizen.");
                }
            }
        }

        /// <summary>Processes the Ves Lk01 Message.</summary>
        /// <param name="requestMessage">The request message.</param>
        private void ProcessVesLk01Message(NotificationMessage requestMessage)
        {
            var vsechangemsg = requestMessage as VESLK01Request;
            var company = new CompanyDto();
            if (vsechangemsg != null)
            {
                // This uses the same last-non-null selection as the person path, so the same
                // exception applies when no non-null object exists.
                var vesresult = vsechangemsg.VesLk01.@object.Last(x=>x!=null);
                var QueryAlldetails = this.QueryAlldetails(vesresult);
                // query all the details
                if (!QueryAlldetails)
                {
                    // CompanyMapper maps the full VES object when no trade name is present; the
                    // company is then forwarded with queryDetails false.
                    company = CompanyMapper.ToCompany(vesresult);
                    ProcessCompany(vsechangemsg.HeaderInfo, company, vsechangemsg.CorrelationId, false);
                    return;
                }
                if (vesresult != null)
                {
                    company.ItemKey = vesresult.sleutelOntvangend;
                    company.KeySender = vesresult.sleutelVerzendend;
                    // A missing vestigingsNummer leaves VestigingsNummer null, which the
                    // identifier check below treats as blank.
                    company.VestigingsNummer =
                            vesresult.vestigingsNummer != null ? vesresult.vestigingsNummer.Value : null;
                    Logger.DebugFormat("VestigingsNummer='{0}'  KeySender='{1}' KeyReceiver='{2}'",
                        company.VestigingsNummer, company.KeySender, company.ItemKey);
                    // The identifier check accepts either the sending key or the establishment
                    // number; the receiving key is logged but is not enough on its own, unlike the
                    // receiving key in the person path.
                    if (!string.IsNullOrWhiteSpace(company.KeySender) || !string.IsNullOrWhiteSpace(company.VestigingsNummer))
                    {
                        ProcessCompany(vsechangemsg.HeaderInfo, company, vsechangemsg.CorrelationId, true);
                    }
                    else
                    {
                        Logger.Error("No Identifier present to process Company.");
                    }
                }
            }
        }
        /// <summary>Processes the Mac Lk01 Message.</summary>
        /// <param name="requestMessage">The request message.</param>
        private void ProcessMacLk01Message(NotificationMessage requestMessage)
        {
            var macchangemsg = requestMessage as MACLK01Request;
            var Company = new CompanyDto();
            if (macchangemsg != null)
            {
                // This follows the same pattern as the VES handler, but the identifier taken from
                // a MAC object is the trade registration number instead of an establishment
                // number.
                var macresult = macchangemsg.MacLk01.@object.Last(x=>x!=null);
                var QueryAlldetails = this.QueryAlldetails(macresult);
                // query all the details
                if (!QueryAlldetails)
                {
                    Company = CompanyMapper.ToCompany(macresult);
                    ProcessCompany(macchangemsg.HeaderInfo, Company, macchangemsg.CorrelationId, false);
                    return;
                }
                if (macresult != null)
                {
                    Company.ItemKey = macresult.sleutelOntvangend;
                    Company.KeySender = macresult.sleutelVerzendend;
                    int kvkNummer;
                    // TryParse leaves kvkNummer at 0 when the value is missing (null), blank or
                    // not an integer. For example, "12345678" yields 12345678, while "abc" yields
                    // 0, and then only the sending key can identify the company.
                    int.TryParse(macresult.kvkNummer?.Value, out kvkNummer);
                    Company.TradeRegistrationNumber = kvkNummer;
                    // IsLegalPerson is set only on this MAC identifier path; the VES path leaves
                    // the DTO's default in place.
                    Company.IsLegalPerson = true;
                    Logger.Debug($"kvkNummer:'{Company.TradeRegistrationNumber}'  KeySender:'{Company.KeySender}' KeyReceiver:'{Company.ItemKey}'");
                    // A zero or negative trade registration number counts as absent, so the
                    // company goes through only if the sending key is non-blank or the parsed
                    // number is greater than zero.
                    if (!string.IsNullOrWhiteSpace(Company.KeySender) ||
                        Company.TradeRegistrationNumber > 0)
                    {
                        ProcessCompany(macchangemsg.HeaderInfo, Company, macchangemsg.CorrelationId, true);
                    }
                    else
                    {
                        Logger.Error("No Identifier present to process Company.");
                    }
                }
            }
        }
        /// <summary>Processes the person.</summary>
        /// <param name="headerInfo">The header information.</param>
        /// <param name="person">The person.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="queryDetails">if set to <c>true</c> [query details].</param>
        private void ProcessPerson(HeaderInfoDto headerInfo, PersonDto person, string uniqueId, bool queryDetails)
        {
            Logger.Debug("ProcessPerson(HeaderInfo,Person,uniqueId): Starts");
            // The settings are assigned before any service call so that lookups and writes for
            // this person use the configuration of the current message.
            ConnectEntityService.Settings = Settings;

            if (person != null)
            {
                // headerInfo must not be null because MutationType is read without a check. The
                // match is case-sensitive: only "V", "T", "W" and "C" act, and any other code,
                // including lowercase letters, is ignored without logging.
                switch (headerInfo.MutationType)
                {
                    // A "V" mutation deletes the citizen only when HasLinkedEntities reports no
                    // links; a citizen that still has linked entities is kept and no message is
                    // logged.
                    case "V":
                        if (!ConnectEntityService.HasLinkedEntities(person))
                            ConnectEntityService.DeleteCitizen(person);
                        break;
                    case "T":
                        ConnectEntityService.Insert(person, uniqueId, queryDetails);
                        break;
                    case "W":
                    // "W" and "C" share the update path, and the same uniqueId and queryDetails
                    // values are passed on as for inserts.
                    case "C":
                        ConnectEntityService.Update(person, uniqueId, queryDetails);
                        break;
                }
            }
            Logger.Debug("ProcessPerson(HeaderInfo,Person,uniqueId): Ends");
        }
        /// <summary>Processes the company.</summary>
        /// <param name="headerInfo">The header information.</param>
        /// <param name="company">The company.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="queryDetails">if set to <c>true</c> [query details].</param>
        private void ProcessCompany(HeaderInfoDto headerInfo, CompanyDto company, string uniqueId, bool queryDetails)
        {
            Logger.Debug("ProcessCompany(HeaderInfo,company,uniqueId): Starts");
            // Settings are pushed to ConnectEntityService before the switch, just as in
            // ProcessPerson, because every branch calls into that service.
            ConnectEntityService.Settings = Settings;
            if (company != null)
            {
                switch (headerInfo.MutationType)
                {
                    case "V":
                        // A company with linked entities survives a "V" mutation; DeleteCompany
                        // runs only when HasLinkedEntities returns false.
                        if (!ConnectEntityService.HasLinkedEntities(company))
                            ConnectEntityService.DeleteCompany(company);
                        break;
                    case "T":
                        ConnectEntityService.Insert(company, uniqueId, queryDetails);
                        break;
                    case "W":
                    case "C":
                        ConnectEntityService.Update(company, uniqueId, queryDetails);
                        break;
                }
            }
            Logger.Debug("ProcessCompany(HeaderInfo,company,uniqueId): Ends");
        }
        // reference of the Logger
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(typeof(Stufbg310NotificationRequestProcessor));
        /// <summary>Queries the alldetails.</summary>
        /// <param name="npsObject">The NPS change kennisgeving object.</param>
        /// <returns></returns>
        private bool QueryAlldetails(NPSkennisgeving npsObject)
        {
            // The checks run in a fixed order as an else-if chain, so the first non-blank field
            // decides the result and is the only one named in the log. For example, with both
            // surname and initials set, the log says "Citizen surname".
            var isdetailsquery = false;
            VerblijfBuitenlandGrp whereGrp = null;
            var result = "";
            // if surname is present, then query all the details
            if (!string.IsNullOrWhiteSpace(npsObject.geslachtsnaam?.Value))
            {
                isdetailsquery = true;
                result = "Citizen surname";
            }
            // if voorletters is present, then query all the details
            else if (!string.IsNullOrWhiteSpace(npsObject.voorletters?.Value))
            {
                isdetailsquery = true;
                result = "Citizen firstletters";
            }
            // if voorvoegsel geslachtsnaam is present, then query all the details
            else if (!string.IsNullOrWhiteSpace(npsObject.voorvoegselGeslachtsnaam?.Value))
            {
                isdetailsquery = true;
                result = "Citizen prefix";
            }
            // if geslachtsnaam partner is present, then query all the details
            else if (!string.IsNullOrWhiteSpace(npsObject.geslachtsnaamPartner?.Value))
            {
                isdetailsquery = true;
                result = "Citizen partner surname";
            }
            // if voorvoegsel geslachtsnaam of partner is present, then query all the details
            else if (!string.IsNullOrWhiteSpace(npsObject.voorvoegselGeslachtsnaamPartner?.Value))
            {
                isdetailsquery = true;
                result = "Citizen partner prefix";
            }
            // if subadress buitenland present, then query all the details
            else if ((whereGrp = npsObject.Items1?.OfType<VerblijfBuitenlandGrp>().FirstOrDefault()) != null)
            {
                if (!string.IsNullOrWhiteSpace(whereGrp.subadresBuitenland1?.Value) ||
                    !string.IsNullOrWhiteSpace(whereGrp.subadresBuitenland2?.Value) ||
                    !string.IsNullOrWhiteSpace(whereGrp.subadresBuitenland3?.Value))
                {
                    isdetailsquery = true;
                    result = "Citizen foreign address";
                }
            }
            if (isdetailsquery)
            {
                Logger.InfoFormat("{0} has changed, so required to query all the details.", result);
            }
            else
            {
                Logger.DebugFormat("Quering all the details is not required.");
            }
            return isdetailsquery;
        }
        /// <summary>Queries the alldetails.</summary>
        /// <param name="vesObject">The VES change kennisgeving object.</param>
        /// <returns></returns>
        private bool QueryAlldetails(VESkennisgeving vesObject)
        {
            // Both trade-name checks run independently, so when both fields are present the same
            // debug line is written twice; the result is true if either one matches.
            var isdetailsquery = false;
            // if handelsnaam is present, then query all the details
            if (vesObject.handelsnaam != null && vesObject.handelsnaam.Any())
            {
                // Only the first non-null entry is inspected. For example, with handelsnaam [null,
                // " ", "A"] the entry " " is picked, it is blank, and "A" does not trigger a
                // details query.
                var handelsnaam = vesObject.handelsnaam.FirstOrDefault(x => x != null);
                if (handelsnaam != null && !string.IsNullOrWhiteSpace(handelsnaam.Value))
                {
                    isdetailsquery = true;
                    Logger.Debug("Company name present in request Message.querying all details");
                }
            }
            // if handelsnaamVerkort is present, then query all the details
            if (vesObject.handelsnaamVerkort != null && vesObject.handelsnaamVerkort.Any())
            {
                var verkort = vesObject.handelsnaamVerkort.FirstOrDefault(x => x != null);
                if (verkort != null && !string.IsNullOrWhiteSpace(verkort.Value))
                {
                    isdetailsquery = true;
                    Logger.Debug("Company name present in request Message.querying all details");
                }
            }
            return isdetailsquery;
        }
        /// <summary>Queries the alldetails.</summary>
        /// <param name="macObject">The MAC change kennisgeving object.</param>
        /// <returns></returns>
        private bool QueryAlldetails(MACkennisgeving macObject)
        {
            var isdetailsquery = false;
            // if handelsnaam is present, then query all the details
            var handelsnaam = macObject.handelsnaam?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x?.Value));
            if (handelsnaam != null)
            {
                isdetailsquery = true;
                Logger.Debug($"Handelsnaam present in request Message. Querying all details:'{isdetailsquery}'");
            }
            // if handelsnaamVerkort is present, then query all the details
            var verkort = macObject.handelsnaamVerkort?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x?.Value));
            if (verkort != null)
            {
                isdetailsquery = true;
                Logger.Debug($"HandelsnaamVerkort present in request Message. Querying all details:'{isdetailsquery}'");
            }
            return isdetailsquery;
        }

        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        public IBus Bus { get; set; }
    }
}
