/*
 * Collects the connection settings for a StUF BG exchange and declares the unwrapped WCF message
 * contracts that carry its request, response and fault bodies. SettingsProvider.Load stores the
 * caller's SettingDto list and reads the configuration file first. It then applies the list, so
 * list values overwrite configuration values. The endpoint group (URL, sender, recipient,
 * certificate) is taken from the list only when it holds a non-blank URL, while version, result
 * limit, sort key and impersonation are looked up key by key. Each message contract class wraps
 * exactly one body element.
 */
namespace Dorneno.Integrations.ExternalData.Provider {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    using Dorneno.Integrations.StUF.BG;
    using Dorneno.Integrations.ExternalData.Dtos.Extension;
    using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.Common.Web;

    public class SettingsProvider {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(SettingsProvider));
        /// <summary>
        /// Backing field for ConfigurationSettingManager; it stays null until the getter first runs
        /// or a caller assigns a manager.
        /// </summary>
        private Dorneno.Integrations.Configuration.IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Holds the list exactly as passed to Load, so it can be null even though LoadSettings
        /// works on an empty list in that case.
        /// </summary>
        protected IList<SettingDto> ProvidedSettings { get; private set; }

        /// <summary>
        /// Set only in LoadSettings and only to true, so a later Load without a URL does not clear
        /// it.
        /// </summary>
        protected bool IsEndpointDetailsSpecified { get; private set; }

        /// <summary>
        /// Filled only from the provided list; the configuration file never supplies a URL.
        /// </summary>
        public string Url { get; protected set; }

        /// <summary>
        /// Replaced only when a certificate actually loads, so a failed load from the list keeps
        /// the one loaded from configuration.
        /// </summary>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; protected set; }

        public string CertificatePassword { get; protected set; }

        public string SenderOrganization { get; protected set; }

        public string SenderApplication { get; protected set; }

        public string RecipientOrganization { get; protected set; }

        public string RecipientApplication { get; protected set; }

        public int MaximumSearchResults { get; protected set; }

        public bool UseImpersonation { get; protected set; }

        public string SortKey { get; protected set; }

        /// <summary>
        /// Unlike the other settings this has a public setter; configuration falls back to "0204"
        /// when the key is absent.
        /// </summary>
        public string StUFVersion { get; set; }

        /// <summary>
        /// Creates a default manager on first access; assigning one before Load makes
        /// LoadSettingFromConfigurationFile read from it instead.
        /// </summary>
        public Dorneno.Integrations.Configuration.IConfigurationSettingManager ConfigurationSettingManager {
            get {
                return this.configurationSettingManager ??
                       (this.configurationSettingManager = new Dorneno.Integrations.Configuration.ConfigurationSettingManager());
            }
            set {
                this.configurationSettingManager = value;
            }
        }

        public bool FilterOnOpenbareRuimteNaam { get; set; }

        /// <summary>
        /// The order matters: configuration is read before the list so that list entries overwrite
        /// it. Calling Load again repeats both steps on the same instance.
        /// </summary>
        public virtual void Load(System.Collections.Generic.IList<SettingDto> settings) {
            this.ProvidedSettings = settings;
            this.LoadSettingFromConfigurationFile();
            this.LoadSettings(settings);
        }

        private void LoadSettingFromConfigurationFile() {
            // Initialize runs before any value is read from the manager.
            this.ConfigurationSettingManager.Initialize();
            // The password is read first because SetCertificate needs it on the next line.
            this.CertificatePassword = this.ConfigurationSettingManager.GetStringValue("CertificatePassword");
            this.SetCertificate(this.ConfigurationSettingManager.GetStringValue("CertificateFilePath"), this.CertificatePassword);
            // The configuration keys differ from the list keys for the same values, e.g.
            // DornenoOrganisation here against SenderOrganization in LoadSettings.
            this.SenderOrganization = this.ConfigurationSettingManager.GetStringValue("DornenoOrganisation");
            this.SenderApplication = this.ConfigurationSettingManager.GetStringValue("DornenoApplication");
            this.RecipientOrganization = this.ConfigurationSettingManager.GetStringValue("SyncDataBrokerOrganisation");
            this.RecipientApplication = this.ConfigurationSettingManager.GetStringValue("SyncDataBrokerApplication");
            this.MaximumSearchResults = this.ConfigurationSettingManager.GetIntegerValue("MaximumSearchResults");
            this.StUFVersion = this.ConfigurationSettingManager.GetStringValue("StUFVersion", "0204");
            // The configuration key SendGebruikerNode feeds the same property that the list sets
            // through UseImpersonation.
            this.UseImpersonation = this.ConfigurationSettingManager.GetBoolValue("SendGebruikerNode");
            // Read only from configuration with false as the fallback; LoadSettings never
            // overrides it.
            this.FilterOnOpenbareRuimteNaam = this.ConfigurationSettingManager.GetBoolValue("FilterOnOpenbareRuimteNaam", false);
        }

        private void LoadSettings(System.Collections.Generic.IList<SettingDto> settings) {
            // A null list is treated as empty, so every lookup below falls back and the values
            // from configuration survive.
            settings = settings ?? new List<SettingDto>();
            // Masks the value of any key containing "Password" in any case, e.g.
            // CertificatePassword=secret is logged as CertificatePassword=***. A null key is
            // compared as an empty string, so IndexOf is never called on null.
            Logger.DebugFormat("Provided Settings = {0}", string.Join("|", settings.Select(x => string.Format("{0}={1}", x.Key, (x.Key ?? string.Empty).IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0 ? "***" : x.Value)).ToList()));
            // A missing, empty or whitespace URL skips the whole endpoint block, leaving the
            // configuration's sender, recipient and certificate in place.
            if (!string.IsNullOrWhiteSpace(settings.GetStringValue("URL")))
            {
                this.IsEndpointDetailsSpecified = true;
                this.Url = settings.GetStringValue("URL");
                // Inside the block these four lookups pass no fallback argument, so the list's
                // values replace the configuration's even for keys the list does not contain.
                this.SenderOrganization = settings.GetStringValue("SenderOrganization");
                this.SenderApplication = settings.GetStringValue("SenderApplication");
                this.RecipientOrganization = settings.GetStringValue("RecipientOrganization");
                this.RecipientApplication = settings.GetStringValue("RecipientApplication");
                // An empty certificate path in the list only logs and keeps any certificate
                // already loaded from configuration.
                this.SetCertificate(settings.GetStringValue("CertificatePath"), settings.GetStringValue("CertificatePassword"));
            }

            // These four apply whether or not a URL was given, each passing the value already held
            // as the second argument.
            this.StUFVersion = settings.GetStringValue("StUFVersion", StUFVersion);
            this.MaximumSearchResults = settings.GetIntValue("MaximumSearchResults", this.MaximumSearchResults);
            this.SortKey = settings.GetStringValue("SortKey", SortKey);
            this.UseImpersonation = settings.GetBoolValue("UseImpersonation", this.UseImpersonation);
        }

        /// <summary>
        /// Never throws: an empty path, a null result and any exception are all logged, and
        /// Certificate is left unchanged in each case.
        /// </summary>
        private void SetCertificate(string certificatePath, string certificatePassword)
        {
            try
            {
                // Only null or empty counts as absent here; a whitespace-only path is still handed
                // to WebUtil.GetCertificate.
                if (string.IsNullOrEmpty(certificatePath) == false)
                {
                    var certificate = WebUtil.GetCertificate(certificatePath, certificatePassword);
                    if (certificate != null)
                    {
                        this.Certificate = certificate;
                        Logger.Debug("Certificate loaded successfully.");
                    }
                    else
                    {
                        Logger.ErrorFormat("Provided certificate path [{0}] is not valid.", certificatePath);
                    }
                }
                else
                {
                    Logger.Debug("Certificate path is empty.");
                }
            }
            catch (Exception ex)
            {
                // The exception object is passed into the message, so its text appears in the log
                // entry.
                Logger.ErrorFormat("Provided certificate path [{0}] is not valid. Error:{1}", certificatePath, ex);
            }
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TGOLa01Response {
        
        /// <summary>
        /// With IsWrapped=false this field is serialized as the direct child of the SOAP body,
        /// using the field name tgoLa01 in the bg/0310 namespace; Order=0 is its only slot.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.tgoLa01 tgoLa01;
        
        public TGOLa01Response() {
        }
        
        /// <summary>
        /// Lets a caller wrap an existing body object in one step; the parameterless constructor
        /// above is kept alongside it.
        /// </summary>
        public TGOLa01Response(Dorneno.Integrations.StUF.BG.v0310.tgoLa01 tgoLa011) {
            this.tgoLa01 = tgoLa011;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TGOLv01Request {
        
        /// <summary>
        /// Same unwrapped single-member shape as TGOLa01Response, carrying a tgoLv01 body in the
        /// bg/0310 namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.tgoLv01 tgoLv01;
        
        public TGOLv01Request() {
        }
        
        public TGOLv01Request(Dorneno.Integrations.StUF.BG.v0310.tgoLv01 tgoLv011) {
            this.tgoLv01 = tgoLv011;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FaultResponseWrapper {

        /// <summary>
        /// Unlike the other contracts the element name is set explicitly to Foutbericht, and it
        /// uses the StUF0301 namespace rather than bg/0310.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Foutbericht", Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.Foutbericht Foutbericht;
        
        public FaultResponseWrapper() {
        }
        
        public FaultResponseWrapper(Dorneno.Integrations.StUF.BG.v0310.Foutbericht Foutbericht) {
            this.Foutbericht = Foutbericht;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NPSLa01Response {
        
        /// <summary>
        /// Carries an npsLa01 body as the sole element of the SOAP body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.npsLa01 npsLa01;
        
        public NPSLa01Response() {
        }
        
        public NPSLa01Response(Dorneno.Integrations.StUF.BG.v0310.npsLa01 npsLa011) {
            this.npsLa01 = npsLa011;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VESLa01Response {
        
        /// <summary>
        /// Carries a vesLa01 body in the bg/0310 namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.vesLa01 vesLa01;
        
        public VESLa01Response() {
        }
        
        public VESLa01Response(Dorneno.Integrations.StUF.BG.v0310.vesLa01 vesLa011) {
            this.vesLa01 = vesLa011;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VESLv01Request {
        
        /// <summary>
        /// Carries a vesLv01 body in the bg/0310 namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.vesLv01 vesLv01;
        
        public VESLv01Request() {
        }
        
        public VESLv01Request(Dorneno.Integrations.StUF.BG.v0310.vesLv01 vesLv011) {
            this.vesLv01 = vesLv011;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NPSLv01Request {
        
        /// <summary>
        /// Carries an npsLv01 body in the bg/0310 namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.npsLv01 npsLv01;
        
        public NPSLv01Request() {
        }
        
        public NPSLv01Request(Dorneno.Integrations.StUF.BG.v0310.npsLv01 npsLv011) {
            this.npsLv01 = npsLv011;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NNPLv01Request {
        
        /// <summary>
        /// Carries an nnpLv01 body; its constructor parameter shares the field name, so this. is
        /// needed to assign the field.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.nnpLv01 nnpLv01;
        
        public NNPLv01Request() {
        }

        public NNPLv01Request(Dorneno.Integrations.StUF.BG.v0310.nnpLv01 nnpLv01) {
            this.nnpLv01 = nnpLv01;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class NNPLa01Response {
        
        /// <summary>
        /// Carries an nnpLa01 body; as with NNPLv01Request, the field is assigned through this.
        /// because the parameter shares its name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.nnpLa01 nnpLa01;
        
        public NNPLa01Response() {
        }

        public NNPLa01Response(Dorneno.Integrations.StUF.BG.v0310.nnpLa01 nnpLa01) {
            this.nnpLa01 = nnpLa01;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MACLa01Response {
        
        /// <summary>
        /// Carries a macLa01 body in the bg/0310 namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.macLa01 macLa01;
        
        public MACLa01Response() {
        }

        public MACLa01Response(Dorneno.Integrations.StUF.BG.v0310.macLa01 macLa01) {
            this.macLa01 = macLa01;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MACLv01Request {
        
        /// <summary>
        /// Carries a macLv01 body in the bg/0310 namespace as the only member of the SOAP body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0310.macLv01 macLv01;
        
        public MACLv01Request() {
        }

        public MACLv01Request(Dorneno.Integrations.StUF.BG.v0310.macLv01 macLv01) {
            this.macLv01 = macLv01;
        }
    }
}
