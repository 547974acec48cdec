using Dorneno.Integrations.Base;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DtoDocument = Dorneno.Integrations.Base.Dtos.DocumentDto;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    /// <summary>
    /// Contains an abstraction of the StUF-LVO request message.
    /// </summary>
    public abstract class BaseStUfLvoRequestEntity
    {
        /// <summary>
        /// Defines the service setting to determine the use of OLO case description as Dorneno Case Description.
        /// </summary>
        protected const string SETTING_USE_CASE_DESCRIPTION_FROM_OLO = "UseCaseDescriptionFromOLO";

        /// <summary>
        /// Defines the service setting to determine the usage of a specific Case Type configured by the administrator.
        /// </summary>
        protected const string SETTING_SOURCE = "Source";

        /// <summary>
        /// A <see cref="ILog"/> object used for logging.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds an instance of a <see cref="StufLvoDocumentEntity"/> object.
        /// </summary>
        private StufLvoDocumentEntity stufLvoDocument;

        /// <summary>
        /// contains IConfigurationManager
        /// </summary>
        private IConfigurationSettingManager configurationSettingManager;


        /// <summary>
        /// Initializes a new instance of the <see cref="BaseStUfLvoRequestEntity"/> class.
        /// </summary>
        public BaseStUfLvoRequestEntity()
        {
            this.Representators = new List<object>();
            this.Initiators = new List<object>();
        }

        /// <summary>
        ///  gets or sets the object of IConfigurationSettingManager
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                return this.configurationSettingManager ?? (this.configurationSettingManager = BootStraper.configurationSettingManager);
            }

            set
            {
                this.configurationSettingManager = value;
            }
        }

        /// <summary>
        /// Gets or sets the StUF request message type.
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'stuurgegevens' (meta information) of the StUF request message.
        /// </summary>
        protected Stuurgegevens Stuurgegevens { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'aanvraaggegevens' (about the Building permit) of the StUF request message.
        /// </summary>
        public VRGAanvraagGegevensGrp AanvraagGegevens { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'heeftbijlage' (about the enclosed documents) of the StUF request message.
        /// </summary>
        protected VRGEDCkennisgeving[] HeeftBijlage { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'isvoor' (about the municipality) of the StUF request message.
        /// </summary>
        protected VRGLOCkennisgeving IsVoor { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'isAangevraagdDoor' (about the customer) of the StUF request message.
        /// </summary>
        protected List<object> Initiators { get; set; }

        /// <summary>
        /// Gets or sets a reference to the 'heeftGemachtigde' (about the customer) of the StUF request message.
        /// </summary>
        protected List<object> Representators { get; set; }

        /// <summary>
        /// Gets or sets a reference to the the Xml of StUF request message.
        /// </summary>
        public string XmlMessage { get; set; }

        /// <summary>
        /// Gets or sets a FTP manager.
        /// </summary>
        protected IFtpManager FtpManager { get; set; }

        /// <summary>
        /// Gets or sets the type description for the Document.
        /// </summary>
        protected string DocumentTypeDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the document is for publication.
        /// </summary>
        protected bool ForPublication { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the source of document.
        /// </summary>
        protected string Source { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the document is processed or not.
        /// </summary>
        protected bool IsProcessed { get; set; }

        /// <summary>
        /// Gets or sets the document date.
        /// </summary>
        protected Datume DocumentDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the request type is complete or partial.
        /// </summary>
        public RequestType RequestType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to verify case existence during OnVerify rule.
        /// </summary>
        public bool VerifyCaseExistance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to close active role.
        /// </summary>
        public bool CloseActiveRole { get; set; }

        /// <summary>
        /// The failed files.
        /// </summary>
        public List<FileDto> FailedFiles { get; set; }

        /// <summary>
        /// Gets and sets a reference to <see cref="StufLvoDocumentEntity"/>.
        /// </summary>
        private StufLvoDocumentEntity StufLvoDocument
        {
            get
            {
                return stufLvoDocument ?? (stufLvoDocument = new StufLvoDocumentEntity(HeeftBijlage, FtpManager));
            }
        }

        /// <summary>
        /// Validates the request message.
        /// </summary>
        public virtual void Validate()
        {
            Logger.Debug("BaseStUFEntity.Validate: Start");

            if (this.Stuurgegevens == null)
            {
                throw new StUfLvoBusinessException("StUF0001");
            }

            // The settings are built before any validation step and read
            // AanvraagGegevens.aanvraagnummer when it is present; a missing number is reported by
            // ValidateCaseDetails.
            StufLvoDocumentSettings documentSettings = new StufLvoDocumentSettings()
            {
                CreateSeparateDocumentRecords = Settings.Instance.CreateSeparateDocumentRecords,
                CreatedDate = DateTime.Now,
                DocumentTypeDescription = this.DocumentTypeDescription,
                ExternalReference = this.AanvraagGegevens != null && this.AanvraagGegevens.aanvraagnummer != null ? this.AanvraagGegevens.aanvraagnummer.Value : null,
                DocumentDate = this.DocumentDate,
                ForPublication = ForPublication,
                IsProcessed = IsProcessed,
                Source = Settings.Instance.Source,
                XmlMessage = this.XmlMessage
            };

            // The document entity is created lazily on first access and keeps these settings, so
            // GetDocuments later works with the same settings set here.
            this.StufLvoDocument.DocumentSettings = documentSettings;

            // The checks run in this order and the first failure throws a
            // StUfLvoBusinessException, so a message with several problems reports only the first
            // one found.
            ValidateSender();
            ValidateReceiverOrganisation();
            ValidateReceiverApplication();
            ValidateCaseDetails();
            // This step also copies FailedFiles from the document entity, so callers can read the
            // failed files after Validate without calling GetDocuments.
            ValidateDocumentDetails();
            ValidateCitizen();

            Logger.DebugFormat(
                "DocumentTypeDescription {0}",
                documentSettings.DocumentTypeDescription);
            Logger.Debug("BaseStUFEntity.Validate: End");
        }

        /// <summary>
        /// Gets the Case.
        /// </summary>
        /// <returns>The <see cref="CaseDto"/>.</returns>
        public virtual CaseDto GetCase()
        {
            Logger.Debug("GetCase: Start");
            var dornenoCase = new CaseDto
            {
                IntakeId = this.AanvraagGegevens.aanvraagnummer.Value,
                UniqueId = this.AanvraagGegevens.aanvraagnummer.Value
            };
            Logger.InfoFormat("OLO Number = {0}", dornenoCase.IntakeId);

            // A project description takes precedence: when both values are present, only
            // Description is filled and RequestName stays unset.
            if (Settings.Instance.UseCaseDescriptionFromOLO)
            {
                if (this.AanvraagGegevens.projectOmschrijving != null)
                {
                    dornenoCase.Description = this.AanvraagGegevens.projectOmschrijving.Value;
                    Logger.DebugFormat("Case.Description = {0}", dornenoCase.Description);
                }
                else if (this.AanvraagGegevens.aanvraagNaam != null)
                {
                    dornenoCase.RequestName = this.AanvraagGegevens.aanvraagNaam.Value;
                    Logger.DebugFormat("Case.RequestName = {0}", dornenoCase.RequestName);
                }
            }

            if (this.AanvraagGegevens.aanvraagdatum != null)
            {
                // The cast assumes aanvraagdatum is always a DatumMetIndicator; any other type
                // makes the cast throw here.
                dornenoCase.StartDate = ((DatumMetIndicator)this.AanvraagGegevens.aanvraagdatum).Value.ToDate();
                Logger.DebugFormat("Case.StartDate = {0}", dornenoCase.StartDate.Value.ToString(CultureInfo.InvariantCulture));
            }

            // The case type code comes from parsing the serialized XML message, so XmlMessage must
            // be set before GetCase is called.
            string initiatorCode = new InitiatorCodeParser(this.MessageType, null, this.XmlMessage).GetInitiatorCode();
            Logger.InfoFormat("Initiator code is {0}", initiatorCode);

            dornenoCase.CaseType = new CaseTypeDto { Code = initiatorCode };
            dornenoCase.XmlMessage = this.XmlMessage;
            dornenoCase.CloseSimilarRoles = this.CloseActiveRole;
            Logger.DebugFormat("CloseSimilarRoles =  {0}", dornenoCase.CloseSimilarRoles);
            Logger.Debug("GetCase: End");
            return dornenoCase;
        }

        /// <summary>
        /// Gets the Document list.
        /// </summary>
        /// <returns>List of <see cref="DtoDocument"/>.</returns>
        public virtual List<DtoDocument> GetDocuments()
        {
            Logger.Debug("GetDocument: Start");

            // Repeated calls reuse the same lazily created document entity and overwrite
            // FailedFiles with its current list.
            var documentList = this.StufLvoDocument.GetDocuments(null);
            this.FailedFiles = this.StufLvoDocument.FailedFiles;

            Logger.Debug("GetDocument: End");
            return documentList;
        }

        /// <summary>
        /// Gets the customer list.
        /// </summary>
        /// <returns>List of <see cref="CustomerDto"/>.</returns>
        public virtual List<CustomerDto> GetCustomers()
        {
            Logger.Debug("GetCustomers: Start");
            Logger.DebugFormat("Total Initiators = '{0}'", this.Initiators.Count);
            Logger.DebugFormat("Total Representators = '{0}'", this.Representators.Count);

            var customerList = new List<CustomerDto>();
            // Initiators are added before representatives, so applicants always come first in the
            // returned list.
            customerList.AddRange(this.GetCustomers(this.Initiators, RoleType.ApplicantContact));
            customerList.AddRange(this.GetCustomers(this.Representators, RoleType.PetitionerProxy));

            Logger.DebugFormat("Total Customers: '{0}'", customerList.Count);
            Logger.Debug("GetCustomers: End");
            return customerList;
        }

        /// <summary>
        /// Gets the SystemDto object.
        /// </summary>
        /// <returns>The SystemDto object.</returns>
        public virtual SystemDto GetSenderSystem()
        {
            Logger.Debug("GetSenderSystem: Start");

            // Returns null instead of throwing when the control data or the sender is absent.
            SystemDto system = null;
            if (this.Stuurgegevens != null && this.Stuurgegevens.zender != null)
            {
                system = new SystemDto
                {
                    Application = this.Stuurgegevens.zender.applicatie,
                    Organization = this.Stuurgegevens.zender.organisatie
                };
                Logger.DebugFormat("Sender.Application={0} Sender.Organization={1}", system.Application, system.Organization);
            }

            Logger.Debug("GetSenderSystem: End");
            return system;
        }

        /// <summary>
        /// Gets the BAGDto object.
        /// </summary>
        /// <returns>The BAGDto object.</returns>
        public virtual BAGDto GetBAGObject()
        {
            BAGDto bagObject = null;
            try
            {
                Logger.Debug("GetBAGObject: Start");

                // Only the first non-null address item under 'isvoor' is used; any further
                // locations in the message are ignored.
                if (this.IsVoor != null && this.IsVoor.gerelateerde != null && this.IsVoor.gerelateerde.Items != null)
                {
                    var itemLoc = this.IsVoor.gerelateerde.Items.OfType<LOCAOAkennisgeving>().FirstOrDefault(x => x != null);
                    if (itemLoc != null && itemLoc.gerelateerde != null && itemLoc.gerelateerde.adresAanduidingGrp != null)
                    {
                        var adrs = itemLoc.gerelateerde.adresAanduidingGrp;
                        var postalCode = adrs.aoapostcode.GetValue<string>(null);
                        var houseNumber = adrs.aoahuisnummer.GetValue<string>(null);
                        var houseLetter = adrs.aoahuisletter.GetValue<string>(null);
                        var houseNoExt = adrs.aoahuisnummertoevoeging.GetValue<string>(null);
                        // The dash separator is added only when both a house letter and an
                        // extension are present, so 12, A and 1 give "12A-1", while 12 with
                        // extension 1 gives "121".
                        if (houseLetter != null && houseNoExt != null)
                        {
                            houseNoExt = "-" + houseNoExt;
                        }

                        Logger.DebugFormat(
                            "AOAPostcode='{0}' AOAHuisnummer='{1}' AOAhuisletter='{2}', AOAhuisnummertoevoeging={3}",
                            postalCode.ToDornenoLogString(),
                            houseNumber.ToDornenoLogString(),
                            houseLetter.ToDornenoLogString(),
                            houseNoExt.ToDornenoLogString());

                        // The unique id is the parts concatenated without separators and with all
                        // spaces removed, for example postcode "1234 AB", number 5 and letter B
                        // giving "1234AB5B".
                        var uniqueId = string.Format(
                            "{0}{1}{2}{3}",
                            postalCode ?? string.Empty,
                            houseNumber ?? string.Empty,
                            houseLetter ?? string.Empty,
                            houseNoExt ?? string.Empty).Replace(" ", string.Empty);
                        Logger.DebugFormat("BAGObject.UniqueId={0}", uniqueId.ToDornenoLogString());

                        // When every address part is missing the id is empty, and the method
                        // returns null instead of a BAG object with an empty id.
                        if (string.IsNullOrWhiteSpace(uniqueId))
                        {
                            Logger.Error("Generated BAGObject.UniqueId is null. Can't create BAGObject.");
                        }
                        else
                        {
                            bagObject = new BAGDto
                            {
                                UniqueId = uniqueId
                            };
                        }
                    }
                }

                Logger.Debug("GetBAGObject: End");
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to retrieve BAGObject details from the message.");
                Logger.Error(ex);
            }

            return bagObject;
        }

        /// <summary>
        /// The get location details.
        /// </summary>
        /// <returns>
        /// The location details.
        /// </returns>
        public virtual string GetLocationDetails()
        {
            string locationDetails = null;
            try
            {
                Logger.Debug("GetLocationDetails: Start");

                if (this.IsVoor != null && this.IsVoor.gerelateerde != null && this.IsVoor.gerelateerde.Items != null)
                {
                    var itemLoc = this.IsVoor.gerelateerde.Items.OfType<LOCAOAkennisgeving>().FirstOrDefault(x => x != null);
                    if (itemLoc != null && itemLoc.gerelateerde != null && itemLoc.gerelateerde.adresAanduidingGrp != null)
                    {
                        Logger.Debug("Constructing Location details...");
                        var adrs = itemLoc.gerelateerde.adresAanduidingGrp;

                        // Parts are always joined with single spaces, so a missing part leaves a
                        // doubled space in the text, for example "Main st 5  1234AB Town" when the
                        // house letter is empty.
                        locationDetails = string.Format(
                            "{0} {1} {2} {3} {4} {5} {6}",
                            adrs.goropenbareRuimteNaam.GetValue(string.Empty) ?? string.Empty,
                            adrs.gorstraatnaam.GetValue(string.Empty) ?? string.Empty,
                            adrs.aoahuisnummer.GetValue(string.Empty) ?? string.Empty,
                            adrs.aoahuisletter.GetValue(string.Empty) ?? string.Empty,
                            adrs.aoahuisnummertoevoeging.GetValue(string.Empty) ?? string.Empty,
                            adrs.aoapostcode.GetValue(string.Empty) ?? string.Empty,
                            adrs.wplwoonplaatsNaam.GetValue(string.Empty) ?? string.Empty);

                        Logger.DebugFormat("Location details ={0}", locationDetails);
                    }
                }

                Logger.Debug("GetLocationDetails: End");
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to retrieve location details from the message.");
                Logger.Error(ex);
            }

            return locationDetails;
        }

        /// <summary>
        /// Validates if the sender is valid.
        /// </summary>
        private void ValidateSender()
        {
            Logger.Debug("ValidateSender: Start");

            // A missing sender and an empty sender application both give StUF0002 without the
            // sender value, since there is none to report.
            if (this.Stuurgegevens.zender == null)
            {
                throw new StUfLvoBusinessException("StUF0002");
            }

            if (string.IsNullOrEmpty(this.Stuurgegevens.zender.applicatie))
            {
                throw new StUfLvoBusinessException("StUF0002");
            }

            var sender = this.Stuurgegevens.zender.applicatie;

            Logger.InfoFormat("SenderApplication in request message is {0}", this.Stuurgegevens.zender.applicatie);

            // The sender must match a configured vendor application.
            if (!IsSenderRegistered(sender))
            {
                throw new StUfLvoBusinessException("StUF0002", sender);
            }

            Logger.Debug("ValidateSender: End");
        }

        /// <summary>
        /// The is sender registered.
        /// </summary>
        /// <param name="senderApplication">
        /// The sender application.
        /// </param>
        /// <returns>
        /// The flag that indicates if the sender is registered.
        /// </returns>
        private bool IsSenderRegistered(string senderApplication)
        {
            Logger.DebugFormat("Verifing if the vendor '{0}' registered...", senderApplication);
            var vendors = this.ConfigurationSettingManager.GetVendors();
            bool isRegistered = false;

            if (vendors != null)
            {
                // Vendors that are null or have no application name are dropped first, so the
                // comparison below never runs on a null Application.
                vendors = vendors.Where(x => x != null && !string.IsNullOrEmpty(x.Application)).ToList();
                Logger.DebugFormat("Total Vendors configured: '{0}'", vendors.Count());
                // The application name is compared ignoring case, so "Portal" and "PORTAL" both
                // match the same vendor.
                isRegistered = vendors.Any(x => x.Application.Equals(senderApplication, StringComparison.InvariantCultureIgnoreCase));
            }

            Logger.DebugFormat("Vendor verification result: '{0}'", isRegistered);
            return isRegistered;
        }

        /// <summary>
        /// Validates if the receiver organisation is valid.
        /// </summary>
        private void ValidateReceiverOrganisation()
        {
            Logger.Debug("ValidateReceiverOrganisation: Start");

            string organization = Settings.Instance.ReceiverOrganization;

            Logger.InfoFormat("ReceiverOrganization in request message is {0}", this.Stuurgegevens.ontvanger.organisatie);
            Logger.DebugFormat("ReceiverOrganization in configuration setting is {0}", organization);

            if (string.IsNullOrWhiteSpace(this.Stuurgegevens.ontvanger.organisatie)
                || this.Stuurgegevens.ontvanger.organisatie != organization)
            {
                throw new StUfLvoBusinessException("StUF0003", organization);
            }

            Logger.Debug("ValidateReceiverOrganisation: End");
        }

        /// <summary>
        /// Validates the receiver application.
        /// </summary>
        private void ValidateReceiverApplication()
        {
            Logger.Debug("ValidateReceiverApplication: Start");
            var receiver = Settings.Instance.ReceiverApplication;

            // A missing receiver application gets the same code as a mismatch, and both report the
            // configured value.
            if (string.IsNullOrEmpty(this.Stuurgegevens.ontvanger.applicatie))
            {
                throw new StUfLvoBusinessException("StUF0004", receiver);
            }

            Logger.InfoFormat("ReceiverApplication in request message is {0}", this.Stuurgegevens.ontvanger.applicatie);
            Logger.DebugFormat("ReceiverApplication in configuration setting is {0}", receiver);

            // Unlike the sender check, this comparison is exact and case-sensitive.
            if (this.Stuurgegevens.ontvanger.applicatie != receiver)
            {
                throw new StUfLvoBusinessException("StUF0004", receiver);
            }

            Logger.Debug("ValidateReceiverApplication: End");
        }

        /// <summary>
        /// Validates the case details.
        /// </summary>
        private void ValidateCaseDetails()
        {
            Logger.Debug("ValidateCaseDetails: Start");
            // A number made up only of whitespace counts as missing, because it is used as both
            // the intake id and the unique id of the case.
            if (this.AanvraagGegevens == null || this.AanvraagGegevens.aanvraagnummer == null
                || string.IsNullOrWhiteSpace(this.AanvraagGegevens.aanvraagnummer.Value))
            {
                throw new StUfLvoBusinessException("StUF3101");
            }

            Logger.Debug("ValidateCaseDetails: End");
        }

        /// <summary>
        /// Validates the document details for blank or empty fields.
        /// </summary>
        private void ValidateDocumentDetails()
        {
            // The document entity records the files that failed, and they are copied here so the
            // result is visible on this object.
            this.StufLvoDocument.Validate();
            this.FailedFiles = this.StufLvoDocument.FailedFiles;
        }

        /// <summary>
        /// Validates the citizen details.
        /// </summary>
        private void ValidateCitizen()
        {
            Logger.Debug("ValidateCitizen:Start");
            // Both roles are checked, and the first invalid number in either list stops
            // validation.
            this.ValidateBSNumber(this.Initiators);
            this.ValidateBSNumber(this.Representators);
            Logger.Debug("ValidateCitizen:End");
        }

        /// <summary>
        /// Validates the BSN.
        /// </summary>
        /// <param name="lvoCustomers">Initiator or Representator.</param>
        private void ValidateBSNumber(List<object> lvoCustomers)
        {
            Logger.Debug("ValidateBSNumber:Start");
            if (lvoCustomers.Count > 0)
            {
                foreach (var customer in lvoCustomers)
                {
                    // Only natural persons carry a citizen service number; company entries fail
                    // this cast and are skipped.
                    var person = customer as NPSLVOkennisgeving;

                    if (person != null && person.Items != null)
                    {
                        // Only the first BSN element of a person is checked.
                        var bsn = person.Items.OfType<BSNe>().FirstOrDefault();
                        if (bsn != null)
                        {
                            Logger.DebugFormat("bsn : {0}", bsn.Value);
                            const string BSNPattern = @"^[0-9]{8,9}$";
                            // An empty BSN is accepted; a non-empty one must consist of 8 or 9
                            // digits only, so "12345678" passes and "1234-5678" or "1234567890"
                            // fail.
                            if (!string.IsNullOrEmpty(bsn.Value) && !Regex.IsMatch(bsn.Value, BSNPattern))
                            {
                                throw new StUfLvoBusinessException("BE130302");
                            }
                        }
                    }
                }

                Logger.Debug("ValidateBSNumber:End");
            }
        }

        /// <summary>
        /// Gets the customers.
        /// </summary>
        /// <param name="lvoCustomers">LVO Customer.</param>
        /// <param name="roleName">Role name</param>
        /// <returns>customerList</returns>
        private List<CustomerDto> GetCustomers(List<object> lvoCustomers, RoleType roleName)
        {
            Logger.DebugFormat("GetCustomers : Start");
            List<CustomerDto> customerList = new List<CustomerDto>();

            if (lvoCustomers.Any())
            {
                // At most one person and one company are taken per role, the first of each type in
                // the list, so any further entries of the same type are not returned.
                var customerRolePerson = lvoCustomers.FirstOrDefault(item => item is NPSLVOkennisgeving) as NPSLVOkennisgeving;

                if (customerRolePerson != null)
                {
                    Logger.Debug("Setting Person's details...");
                    StufLvoPersonEntity person = new StufLvoPersonEntity(customerRolePerson, roleName);
                    customerList.Add(person.GetCustomer());
                }

                // A company is added after the person, so a role with both yields two customers in
                // that order.
                var customerRoleCompany = lvoCustomers.FirstOrDefault(item => item is StufLvoCompanyData) as StufLvoCompanyData;

                if (customerRoleCompany != null)
                {
                    Logger.Debug("Setting Company's details...");
                    StufLvoCompanyEntity compony = new StufLvoCompanyEntity(customerRoleCompany, roleName);
                    customerList.Add(compony.GetCustomer());
                }
            }

            Logger.DebugFormat("GetCustomers : End");
            return customerList;
        }
    }
}
