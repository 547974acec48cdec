/*
 * Converts the people and organisations involved in a StUF ZKN case (ZAKbasis) into CustomerDto
 * objects, and back again. On read, each of the four relation arrays (initiator, belanghebbende,
 * gemachtigde, overig betrokkene) is walked. Every related item is dispatched by its runtime type
 * to the person, company, employee or organisational-unit converter, and the role converter
 * derives the Role from the link. On write, SetCustomers splits each customer list of a CaseDto by
 * role into those four arrays and appends to any links already present. Each new link gets a
 * contact point and extra elements, and case-level email, phone and payment id then go onto the
 * first initiator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using CTPbasis = Dorneno.Integrations.StUF.ZKN.v0310.CTPbasis;
using ElementenExtraElement = Dorneno.Integrations.StUF.ZKN.v0310.ExtraElementenExtraElement;
using ExtraElementenExtraElement = Dorneno.Integrations.StUF.ZKN.v0310.ExtraElementenExtraElement;
using NoValue = Dorneno.Integrations.StUF.NoValue;
using ZAKBTRbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTRbasis;
using ZAKBTRBLHbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTRBLHbasis;
using ZAKBTRCTPbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTRCTPbasis;
using ZAKBTRGMCbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTRGMCbasis;
using ZAKBTRINIbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTRINIbasis;
using ZAKBTROVRbasis = Dorneno.Integrations.StUF.ZKN.v0310.ZAKBTROVRbasis;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    /// <summary>
    /// Holds only the injected converters and logger, all read-only after construction, so one
    /// instance keeps no per-case state between calls.
    /// </summary>
    public class CustomerConverter : ICustomerConverter
    {
        private readonly ILog logger;
        private readonly ICompanyConverter companyConverter;
        private readonly IEmployeeConverter employeeConverter;
        private readonly IOrganisationalUnitConverter orgUnitConverter;
        private readonly IPersonConverter personConverter;
        private readonly IRoleConverter roleConverter;

        public CustomerConverter(ILog logger, IPersonConverter personConverter, ICompanyConverter companyConverter,
            IRoleConverter roleConverter, IEmployeeConverter employeeConverter,
            IOrganisationalUnitConverter orgUnitConverter)
        {
            this.logger = logger;
            this.personConverter = personConverter;
            this.companyConverter = companyConverter;
            this.roleConverter = roleConverter;
            this.employeeConverter = employeeConverter;
            this.orgUnitConverter = orgUnitConverter;
        }

        /// <summary>
        /// Picks the last non-null case in the array and converts it with full information. For
        /// example, [a, b, null] converts b. A null array, an empty one or one holding only nulls
        /// returns null rather than an empty list.
        /// </summary>
        public List<CustomerDto> ConvertFrom(ZAKbasis[] @object)
        {
            var stufCase = @object?.LastOrDefault(x => x != null);
            if (stufCase != null)
            {
                return ConvertFrom(stufCase, true);
            }

            return null;
        }

        /// <summary>
        /// Results come out in a fixed order: initiators, then belanghebbenden, gemachtigden and
        /// overige. An absent relation array adds nothing. zakkennisgeving itself must not be null,
        /// because its members are read without a check.
        /// </summary>
        public List<CustomerDto> ConvertFrom(ZAKbasis zakkennisgeving, bool fillAllInformation)
        {
            logger.Debug("Start");
            var allCustomers = new List<CustomerDto>();
            var customers = new List<CustomerDto>();

            if (zakkennisgeving.heeftAlsInitiator != null)
            {
                logger.DebugFormat(@"Retriving details for '{0}' Initiators...",
                    zakkennisgeving.heeftAlsInitiator.Count());
                // Only links with at least one related item take part; a link with a null or empty
                // Items array adds no customer.
                var initiators = zakkennisgeving.heeftAlsInitiator.Where(x =>
                        x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
                    .ToList();
                // One conversion per related item, so a link carrying two items yields two
                // entries. An entry is null when the item's type is not supported, and these nulls
                // stay in place until after the loop below.
                var heeftAlsInitiatorCustomers = initiators.SelectMany(x =>
                        x.gerelateerde.Items.Select(y => ConvertFrom(y, x, fillAllInformation))).ToList();
                // Repeats each link once per related item so both lists share indices. For
                // example, link A with two items and link B with one give customers [A1, A2, B1]
                // and links [A, A, B].
                var initiatorLinks = initiators.SelectMany(x => x.gerelateerde.Items.Select(y => x)).ToList();

                // The contact point is taken from the link that carried the related item at the
                // same position.
                for (var i = 0; i < heeftAlsInitiatorCustomers.Count; i++)
                {
                    // Only initiators take contact-point data on read. Any email, phone or contact
                    // name found here overwrites what the type converter set, field by field, and
                    // a missing field leaves the converted value alone.
                    var heeftAlsAanspreekpunt = initiatorLinks[i].heeftAlsAanspreekpunt;
                    if (heeftAlsAanspreekpunt != null && heeftAlsInitiatorCustomers[i] != null)
                    {
                        if (heeftAlsAanspreekpunt.gerelateerde != null)
                        {
                            if (heeftAlsAanspreekpunt.gerelateerde.emailadres != null)
                            {
                                heeftAlsInitiatorCustomers[i].EmailAddress =
                                    heeftAlsAanspreekpunt.gerelateerde.emailadres.Value;
                                logger.DebugFormat(@"EmailAddress for '{0}' Initiators...",
                                    heeftAlsInitiatorCustomers[i].EmailAddress);
                            }

                            if (heeftAlsAanspreekpunt.gerelateerde.telefoonnummer != null)
                            {
                                heeftAlsInitiatorCustomers[i].PhoneNumber =
                                    heeftAlsAanspreekpunt.gerelateerde.telefoonnummer.Value;
                                logger.DebugFormat(@"PhoneNumber for '{0}' Initiators...",
                                    heeftAlsInitiatorCustomers[i].PhoneNumber);
                            }

                            if (heeftAlsAanspreekpunt.gerelateerde.naam != null)
                            {
                                heeftAlsInitiatorCustomers[i].ContactPerson =
                                    heeftAlsAanspreekpunt.gerelateerde.naam.Value;
                                logger.DebugFormat(@"ContactPerson for '{0}' Initiators...",
                                    heeftAlsInitiatorCustomers[i].ContactPerson);
                            }
                        }
                        else
                        {
                            logger.Debug("gerelateerde is null");
                        }
                    }
                    else
                    {
                        logger.Debug("heeftAlsAanspreekpunt is null");
                    }
                }

                // Nulls are dropped only after the loop. Removing them earlier would shift the
                // customer list against initiatorLinks and attach contact points to the wrong
                // customers.
                heeftAlsInitiatorCustomers.RemoveAll(x => x == null);

                logger.DebugFormat(@"Total Initiators : {0}", heeftAlsInitiatorCustomers.Count);
                customers.AddRange(heeftAlsInitiatorCustomers);
            }

            if (zakkennisgeving.heeftAlsBelanghebbende != null)
            {
                logger.DebugFormat(@"Retriving details for '{0}' Belanghebbende...",
                    zakkennisgeving.heeftAlsBelanghebbende.Count());
                // No index pairing is needed here, so unsupported items are filtered out directly
                // in the query.
                var heeftAlsBelanghebbendeCustomers = zakkennisgeving.heeftAlsBelanghebbende.Where(x =>
                        x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
                    .SelectMany(x => x.gerelateerde.Items.Select(y => ConvertFrom(y, x, fillAllInformation)))
                    .Where(x => x != null).ToList();
                logger.DebugFormat(@"Total Belanghebbende : {0}", heeftAlsBelanghebbendeCustomers.Count);
                customers.AddRange(heeftAlsBelanghebbendeCustomers);
            }

            if (zakkennisgeving.heeftAlsGemachtigde != null)
            {
                logger.DebugFormat(@"Retriving details for '{0}' Gemachtigde ...",
                    zakkennisgeving.heeftAlsGemachtigde.Count());
                var heeftAlsGemachtigdeCustomers = zakkennisgeving.heeftAlsGemachtigde.Where(x =>
                        x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
                    .SelectMany(x => x.gerelateerde.Items.Select(y => ConvertFrom(y, x, fillAllInformation)))
                    .Where(x => x != null).ToList();
                logger.DebugFormat(@"Total Gemachtigde  : {0}", heeftAlsGemachtigdeCustomers.Count);
                customers.AddRange(heeftAlsGemachtigdeCustomers);
            }

            if (zakkennisgeving.heeftAlsOverigBetrokkene != null)
            {
                logger.DebugFormat(@"Retriving details for '{0}' Overige ...",
                    zakkennisgeving.heeftAlsOverigBetrokkene.Count());
                var heeftAlsOverigbetrokkeneCustomers = zakkennisgeving.heeftAlsOverigBetrokkene.Where(x =>
                        x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
                    .SelectMany(x => x.gerelateerde.Items.Select(y => ConvertFrom(y, x, fillAllInformation)))
                    .Where(x => x != null).ToList();
                logger.DebugFormat(@"Total Overige  : {0}", heeftAlsOverigbetrokkeneCustomers.Count);
                customers.AddRange(heeftAlsOverigbetrokkeneCustomers);
            }

            allCustomers.AddRange(customers);
            
            logger.Debug("End");
            
            return allCustomers;
        }

        
        /// <summary>
        /// Chooses a converter from the runtime type of the related item. NNP and VES both go to
        /// the company converter, which alone also receives the link. Any other type logs a warning
        /// and yields null, and the role is then not looked up.
        /// </summary>
        public CustomerDto ConvertFrom<T>(object zknCustomer, T zakbatbasis, bool fillAllInformation)
        where T : ZAKBTRbasis
        {
            logger.Debug(@"Retriving customer details...");
            CustomerDto customer;

            if (zknCustomer is NPSNININGbasis nps)
            {
                customer = personConverter.ConvertFrom(nps, fillAllInformation);
            }
            else if (zknCustomer is NNPINNbasis nnp)
            {
                customer = companyConverter.ConvertFrom(nnp, zakbatbasis, fillAllInformation);
            }
            else if (zknCustomer is VESbasis ves)
            {
                customer = companyConverter.ConvertFrom(ves,zakbatbasis, fillAllInformation);
            }
            else if (zknCustomer is MDWbasis mdw)
            {
                customer = employeeConverter.ConvertFrom(mdw, fillAllInformation);
            }
            else if (zknCustomer is OEHbasis orgunit)
            {
                customer = orgUnitConverter.ConvertFrom(orgunit, fillAllInformation);
            }
            else
            {
                logger.Warn("Customer details are not supported.");
                customer = null;
            }

            if (customer != null)
            {
                // The role comes from the link (its concrete ZAKBTR type and contents), not from
                // the related item.
                customer.Role = roleConverter.ConvertFrom(zakbatbasis);
            }

            return customer;
        }
        
        /// <summary>
        /// Persons and companies are always written with fillAllInformation false, while employees
        /// and organisational units pass the caller's flag through. Each list call appends to the
        /// arrays already on caseObject, so the four lists accumulate into the same relation
        /// arrays.
        /// </summary>
        public void SetCustomers(ZAKbasis caseObject, CaseDto stufCaseDto, Verwerkingssoort? verwerkingssoort, bool fillAllInformation = false)
        {
            logger.Debug("SetCustomers : Start");
            if (stufCaseDto.PersonList != null && stufCaseDto.PersonList.Any())
            {
                logger.DebugFormat(@"Processing Citizens...");
                // OfType upcasts the typed list to CustomerDto and also skips null entries.
                SetCustomers(stufCaseDto.PersonList.OfType<CustomerDto>().ToList(), caseObject, verwerkingssoort, false);
                logger.DebugFormat(@"Citizens processed successfully.");
            }

            if (stufCaseDto.CompanyList != null && stufCaseDto.CompanyList.Any())
            {
                logger.DebugFormat(@"Processing Companies...");
                SetCustomers(stufCaseDto.CompanyList.OfType<CustomerDto>().ToList(), caseObject, verwerkingssoort, false);
                logger.DebugFormat(@"Companies processed successfully.");
            }

            if (stufCaseDto.EmployeeList != null && stufCaseDto.EmployeeList.Any())
            {
                logger.Debug(@"Processing Employees...");
                SetCustomers(stufCaseDto.EmployeeList.OfType<CustomerDto>().ToList(), caseObject, verwerkingssoort, fillAllInformation);
                logger.Debug(@"Employees processed successfully.");
            }

            if (stufCaseDto.OrganisationalUnitList != null && stufCaseDto.OrganisationalUnitList.Any())
            {
                logger.Debug(@"Processing Organisational Units...");
                SetCustomers(stufCaseDto.OrganisationalUnitList.OfType<CustomerDto>().ToList(), caseObject, verwerkingssoort, fillAllInformation);
                logger.Debug(@"Organisational units processed successfully.");
            }

            // Runs after all lists so the first initiator may be one just created above. Only
            // index 0 receives the case-level email, phone and payment id.
            if (caseObject.heeftAlsInitiator != null && caseObject.heeftAlsInitiator.Any())
            {
                SetExtraElementInformation(stufCaseDto, caseObject.heeftAlsInitiator[0]);
            }
            logger.Debug("SetCustomers : End");
        }

        /// <summary>
        /// Keeps any existing links first and appends one new link per customer in list order.
        /// Customers whose conversion gives null are skipped. If no links exist at all, including
        /// the pre-existing ones, it returns null instead of an empty array. customers must not be
        /// null.
        /// </summary>
        public T[] ConvertToCustomers<T>(List<CustomerDto> customers, Verwerkingssoort? verwerkingssoort, T[] zakBtrBasis,
            bool fillAllInformation)
            where T : ZAKBTRbasis, new()
        {
            logger.DebugFormat(@"TotalCount='{0}'", customers.Count);
            var zakbtrbasis = new List<T>();

            if (zakBtrBasis != null && zakBtrBasis.Any())
            {
                zakbtrbasis.AddRange(zakBtrBasis);
            }

            foreach (var customer in customers)
            {
                var zknCustomer = ConvertToCustomer(customer, verwerkingssoort, fillAllInformation);
                if (zknCustomer != null)
                {
                    // Each new link wraps exactly one related item.
                    var zakbtrbasisItem = new T
                    {
                        heeftAlsAanspreekpunt = GetHeeftAlsAanspreekpunt<T>(customer, verwerkingssoort),
                        gerelateerde = new BTRbasis {Items = new[] {zknCustomer}},
                        extraElementen = GetExtraElements(customer)
                    };

                    if (customer.Role != null)
                    {
                        // Role details are applied after the link is built, so the role converter
                        // writes onto the finished object.
                        roleConverter.SetDetails(customer.Role, zakbtrbasisItem);
                    }

                    // A null verwerkingssoort leaves both the value and its Specified flag
                    // untouched on the link.
                    if (verwerkingssoort != null)
                    {
                        zakbtrbasisItem.verwerkingssoort = verwerkingssoort.Value;
                        zakbtrbasisItem.verwerkingssoortSpecified = true;
                    }

                    zakbtrbasis.Add(zakbtrbasisItem);
                }
            }

            if (!zakbtrbasis.Any())
            {
                return null;
            }

            return zakbtrbasis.ToArray();
        }

        /// <summary>
        /// Returns null when email, phone and contact name are all null or empty. Otherwise it
        /// builds a contact point whose entiteittype follows the link type, for example T =
        /// ZAKBTRGMCbasis gives "ZAKBTRGMCCTP". ZAKBTRINIbasis and any other type fall to the
        /// default.
        /// </summary>
        private ZAKBTRCTPbasis GetHeeftAlsAanspreekpunt<T>(CustomerDto customer, Verwerkingssoort? verwerkingssoort)
            where T : ZAKBTRbasis
        {
            ZAKBTRCTPbasis heeftAlsAanspreekpunt = null;
            if (string.IsNullOrEmpty(customer.EmailAddress) && string.IsNullOrEmpty(customer.PhoneNumber) && string.IsNullOrEmpty(customer.ContactPerson))
            {
                logger.DebugFormat("GetHeeftAlsAanspreekpunt: Skipped HeeftAlsAanspreekpunt as EmailAddress, PhoneNumber and ContactPerson are empty");
                return null;
            }

            logger.DebugFormat("GetHeeftAlsAanspreekpunt: Starts");

            // After the early return at least one value is non-empty, so this branch always runs.
            // That keeps heeftAlsAanspreekpunt non-null for the assignments below.
            if (!string.IsNullOrEmpty(customer.EmailAddress) || !string.IsNullOrEmpty(customer.PhoneNumber) || !string.IsNullOrEmpty(customer.ContactPerson))
            {
                string entiteittypeValue;

                // Matches on the simple class name string, so a type whose name is not listed gets
                // the initiator value.
                switch (typeof(T).Name)
                {
                    case "ZAKBTRBLHbasis":
                        entiteittypeValue = "ZAKBTRBLHCTP";
                        break;

                    case "ZAKBTRGMCbasis":
                        entiteittypeValue = "ZAKBTRGMCCTP";
                        break;

                    case "ZAKBTROVRbasis":
                        entiteittypeValue = "ZAKBTROVRCTP";
                        break;

                    default:
                        entiteittypeValue = "ZAKBTRINICTP";
                        break;
                }

                heeftAlsAanspreekpunt = new ZAKBTRCTPbasis
                {
                    entiteittype = entiteittypeValue,
                    gerelateerde = new CTPbasis()
                };

                // The processing kind is stamped on both the link and its related contact point.
                if (verwerkingssoort != null)
                {
                    heeftAlsAanspreekpunt.verwerkingssoort = verwerkingssoort.Value;
                    heeftAlsAanspreekpunt.verwerkingssoortSpecified = true;
                    heeftAlsAanspreekpunt.gerelateerde.verwerkingssoort = verwerkingssoort.Value;
                    heeftAlsAanspreekpunt.gerelateerde.verwerkingssoortSpecified = true;
                }
            }

            // Only non-empty values become elements; an empty string is treated the same as null.
            if (!string.IsNullOrEmpty(customer.EmailAddress))
            {
                heeftAlsAanspreekpunt.gerelateerde.emailadres = new Emailadrese { Value = customer.EmailAddress };
                logger.DebugFormat("emailadres:'{0}'", customer.EmailAddress);
            }

            if (!string.IsNullOrEmpty(customer.PhoneNumber))
            {
                heeftAlsAanspreekpunt.gerelateerde.telefoonnummer =
                    new Telefoonnummere { Value = customer.PhoneNumber };
                logger.DebugFormat("telefoonnummer:'{0}'", customer.PhoneNumber);
            }

            if (!string.IsNullOrEmpty(customer.ContactPerson))
            {
                heeftAlsAanspreekpunt.gerelateerde.naam = new ContactpersoonNaame { Value = customer.ContactPerson };
                logger.DebugFormat("contactperson:'{0}'", customer.ContactPerson);
            }

            logger.DebugFormat("GetHeeftAlsAanspreekpunt: Ends");

            return heeftAlsAanspreekpunt;
        }

        /// <summary>
        /// Returns null for a CompanyDto whose CompanyType is neither Nnp nor Ves, and for any
        /// other CustomerDto subtype. Persons and companies ignore fillAllInformation.
        /// </summary>
        public object ConvertToCustomer(CustomerDto customer, Verwerkingssoort? verwerkingssoort, bool fillAllInformation)
        {
            object zknCustomer = null;
            if (customer is PersonDto person)
            {
                zknCustomer = personConverter.ConvertToPerson(person, verwerkingssoort);
            }
            else if (customer is CompanyDto company)
            {
                if (company.CompanyType == CompanyType.Nnp)
                {
                    zknCustomer = companyConverter.ConvertToCompanyNnp(company, verwerkingssoort);
                }
                else if (company.CompanyType == CompanyType.Ves)
                {
                    zknCustomer = companyConverter.ConvertToCompanyVes(company, verwerkingssoort);
                }
            }
            else if (customer is EmployeeDto employee)
            {
                zknCustomer = employeeConverter.ConvertToMDW(employee, verwerkingssoort, fillAllInformation);
            }
            else if (customer is OrganisationalUnitDto organisationalUnit)
            {
                zknCustomer = orgUnitConverter.ConvertToOEH(organisationalUnit, verwerkingssoort, fillAllInformation);
            }

            return zknCustomer;
        }

        /// <summary>
        /// Splits the customers by role into four disjoint groups, each removed before the next is
        /// chosen. Initiators have no role or RoleType.Unknown. Belanghebbenden are Interested or
        /// either represented variant, and gemachtigden are Representative. Everything left becomes
        /// overig. For example, roles [null, Representative, Interested, X] go to initiator,
        /// gemachtigde, belanghebbende and overig respectively.
        /// </summary>
        private void SetCustomers(List<CustomerDto> customers, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool fillAllInformation = false)
        {
            logger.DebugFormat(@"TotalCount='{0}'", customers.Count);

            //make cloned copy of the original list
            var clonedCustomers = new List<CustomerDto>(customers);

            var initiators =
                clonedCustomers.Where(x => x.Role == null ||
                                           x.Role.Type == RoleType.Unknown).ToList();

            logger.DebugFormat(@"Processing Initators...");
            caseObject.heeftAlsInitiator = ConvertToCustomers<ZAKBTRINIbasis>(initiators, verwerkingssoort,
                caseObject.heeftAlsInitiator, fillAllInformation);
            // Except compares with CustomerDto's equality and yields distinct elements, so a
            // customer listed twice reaches the later groups only once.
            clonedCustomers = clonedCustomers.Except(initiators).ToList();
            logger.DebugFormat(@"Processing Initators completed.");

            logger.DebugFormat(@"Processing Belanghebbende...");
            // Role is dereferenced without a check here because customers with a null Role were
            // taken as initiators and removed above.
            var belanghebbende = clonedCustomers.Where(x => x.Role.Type == RoleType.Interested ||
                                                            x.Role.Type == RoleType.InterestedRepresentedNatural ||
                                                            x.Role.Type == RoleType.InterestedRepresentedNonNatural).ToList();
            caseObject.heeftAlsBelanghebbende = ConvertToCustomers(belanghebbende, verwerkingssoort,
                caseObject.heeftAlsBelanghebbende, fillAllInformation);
            clonedCustomers = clonedCustomers.Except(belanghebbende).ToList();
            logger.DebugFormat(@"Processing Belanghebbende completed.");

            logger.DebugFormat(@"Processing Gemachtigde...");
            var gemachtigde = clonedCustomers.Where(x => x.Role.Type == RoleType.Representative).ToList();
            caseObject.heeftAlsGemachtigde =
                ConvertToCustomers(gemachtigde,  verwerkingssoort, caseObject.heeftAlsGemachtigde, fillAllInformation);
            clonedCustomers = clonedCustomers.Except(gemachtigde).ToList();
            logger.DebugFormat(@"Processing Gemachtigde completed.");

            logger.DebugFormat(@"Processing Overige ...");
            // Catches every remaining role type, so no customer is dropped for an unlisted role.
            caseObject.heeftAlsOverigBetrokkene =
                ConvertToCustomers(clonedCustomers,verwerkingssoort, caseObject.heeftAlsOverigBetrokkene,
                    fillAllInformation);
            logger.DebugFormat(@"Processing Overige completed.");
        }


        /// <summary>
        /// Only a CompanyDto gets an extra element, named "kvkNummer". Any other customer returns
        /// null rather than an empty array.
        /// </summary>
        private ExtraElementenExtraElement[] GetExtraElements(CustomerDto customer)
        {
            var extraElements = new List<ExtraElementenExtraElement>();

            if (customer is CompanyDto companyDto)
            {
                var extraElement = new ExtraElementenExtraElement
                {
                    naam = "kvkNummer"
                };
            
                // Only a positive number is written as a value. Null, 0 or a negative number marks
                // the element geenWaarde with noValueSpecified set.
                if (companyDto.TradeRegistrationNumber.HasValue && companyDto.TradeRegistrationNumber > 0)
                {
                    extraElement.Value = companyDto.TradeRegistrationNumber.Value.ToString();                    
                }
                else
                {
                    extraElement.noValue = NoValue.geenWaarde;                    
                    extraElement.noValueSpecified = true;
                }

                extraElements.Add(extraElement);
                // Logs an empty value when the element was marked geenWaarde instead of carrying a
                // number.
                logger.DebugFormat("companyDto.TradeRegistrationNumber = {0}", extraElements[0].Value);
            }

            if (!extraElements.Any())
            {
                return null;
            }

            return extraElements.ToArray();
        }

        /// <summary>
        /// Turns the case's email, phone number and payment id into named extra elements on the
        /// given initiator, skipping values that are null or whitespace. Any exception is caught
        /// and logged at debug level only. Because the array is assigned last, a failure leaves the
        /// initiator unchanged.
        /// </summary>
        private void SetExtraElementInformation(CaseDto caseDto, ZAKBTRINIbasis heeftAlsInitiator)
        {
            logger.Debug("SetExtraElementInformation(Case):Start");

            try
            {
                var extraElements = new List<ElementenExtraElement>();

                logger.DebugFormat("Case Email address is : {0}", caseDto.EmailAddress);
                if (!string.IsNullOrWhiteSpace(caseDto.EmailAddress))
                {
                    var extraElement = new ElementenExtraElement
                    {
                        naam = "emailadres",
                        Value = caseDto.EmailAddress
                    };
                    extraElements.Add(extraElement);
                }

                logger.DebugFormat("Case Phone number is : {0}", caseDto.PhoneNumber);
                if (!string.IsNullOrWhiteSpace(caseDto.PhoneNumber))
                {
                    var extraElement = new ElementenExtraElement
                    {
                        naam = "telefoonnummer",
                        Value = caseDto.PhoneNumber
                    };
                    extraElements.Add(extraElement);
                }
                logger.DebugFormat("Case PaymentID: {0}", caseDto.PaymentID);
                if (!string.IsNullOrWhiteSpace(caseDto.PaymentID))
                {
                    var extraElement = new ElementenExtraElement
                    {
                        naam = "betalingsIdentificatie",
                        Value = caseDto.PaymentID
                    };
                    extraElements.Add(extraElement);
                }
                
                if (extraElements.Any())
                {
                    // New elements come first and existing ones follow, unmerged. An existing
                    // "emailadres" element therefore remains next to the new one.
                    if (heeftAlsInitiator.extraElementen != null)
                    {
                        extraElements.AddRange(heeftAlsInitiator.extraElementen);
                    }
                    heeftAlsInitiator.extraElementen = extraElements.ToArray();
                }
            }
            catch (Exception)
            {
                logger.Debug("Error while setting Extra Element Information.");
            }

            logger.Debug("SetExtraElementInformation(Case):End");
        }
    }
}
