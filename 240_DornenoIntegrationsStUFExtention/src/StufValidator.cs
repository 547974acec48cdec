using System;
using System.Linq;

using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer.SQLite;
using Dorneno.Integrations.Base.Dtos;

using log4net;

namespace Dorneno.Integrations.StUF.Extention
{
    /// <summary>
    /// Interface IStufValidator
    /// </summary>
    public interface IStufValidator
    {
        /// <summary>
        /// Validates the sender receiver.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <param name="configurationSettingManager">The configurationSettingManager</param>
        /// <exception cref="StufBusinessException">If any configuration exception happens then throws StufBusinessException</exception>
        void ValidateSenderReceiver(BaseStuurgegevens stuurgegevens, IConfigurationSettingManager configurationSettingManager);
    }

    /// <summary>
    /// Stuf Validator extended class **Needs to be wired in DI container**
    /// </summary>
    /// <seealso cref="IStufValidator" />
    public class StufValidator : IStufValidator
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufValidator));
        /// <summary>
        /// These must match the keys StufUtil reads for reply senders, or the validation and the
        /// replies would rely on different configuration.
        /// </summary>
        private const string RECEIVERAPPLICATION = "ReceiverApplication";
        private const string RECEIVERORGANIZATION = "ReceiverOrganization";
        private ISQLiteUtility sqLiteUtility;

        /// <summary>
        /// Gets or sets the configuration setting manager.
        /// </summary>
        /// <value>The configuration setting manager.</value>
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        /// Validates the sender receiver.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <param name="configurationSettingManager">The configurationSettingManager</param>
        public void ValidateSenderReceiver(BaseStuurgegevens stuurgegevens, IConfigurationSettingManager configurationSettingManager)
        {
            Logger.Debug("ValidateSenderReceiver: Start");
            // The passed manager is stored on the instance and overrides any injected one. The
            // private checks read this property, so concurrent calls on a shared instance can use
            // each other's manager.
            ConfigurationSettingManager = configurationSettingManager;
            // Order matters: the sender is checked first, then the receiver organisation, then the
            // application. The first failure raises its own StUF code.
            if (stuurgegevens == null)
                throw new StufBusinessException("StUF0001");

            ValidateSender(stuurgegevens);
            ValidateReceiverOrganisation(stuurgegevens);
            ValidateReceiverApplication(stuurgegevens);
            Logger.Debug("ValidateSenderReceiver: End");
        }

        /// <summary>
        /// Validates the sender.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        private void ValidateSender(BaseStuurgegevens stuurgegevens)
        {
            Logger.Debug("ValidateSender: Start");
            if (stuurgegevens.zender == null)
                throw new StufBusinessException("StUF0002");

            // An empty sender organisation is allowed. Only the application must be present.
            if(String.IsNullOrEmpty(stuurgegevens.zender.applicatie))
                throw new StufBusinessException("StUF0002");

            //fetch configured receiver org and app
            var receiverOrganisation = ConfigurationSettingManager.GetStringValue(RECEIVERORGANIZATION);
            var receiverApplication = ConfigurationSettingManager.GetStringValue(RECEIVERAPPLICATION);

            //Skip validation as the sender is same as receiver for case1: Notification & Notification result
            if (stuurgegevens.zender.organisatie == receiverOrganisation && stuurgegevens.zender.applicatie == receiverApplication)
                Logger.InfoFormat("Sender is same as Receiver. Skipping Sender validation.");
            else
            {
                var senderApplication = stuurgegevens.zender.applicatie;
                Logger.InfoFormat("SenderApplication in request message is {0}", stuurgegevens.zender.applicatie);
                // Unlike this case-insensitive registry lookup, the self-send test above and the
                // receiver checks below compare case-sensitively.
                if (!IsSendRegistered(senderApplication))
                    throw new StufBusinessException("StUF0002", senderApplication);
            }

            Logger.Debug("ValidateSender: End");
        }

        /// <summary>
        /// Validates the receiver organisation.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        private void ValidateReceiverOrganisation(BaseStuurgegevens stuurgegevens)
        {
            Logger.Debug("ValidateReceiverOrganisation: Start");

            var receiverOrganisation = ConfigurationSettingManager.GetStringValue(RECEIVERORGANIZATION);
            
            if (stuurgegevens.ontvanger != null)
            {
                Logger.InfoFormat("ReceiverOrganization in request message is {0}", stuurgegevens.ontvanger.organisatie);
                // A missing or blank receiver organisation passes. Only a present, different value
                // is rejected.
                if (!String.IsNullOrWhiteSpace(stuurgegevens.ontvanger.organisatie)
                    && stuurgegevens.ontvanger.organisatie != receiverOrganisation)
                    throw new StufBusinessException("StUF0003", receiverOrganisation);
            }
            Logger.Debug("ValidateReceiverOrganisation: End");
        }

        /// <summary>
        /// Validates the receiver application.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        private void ValidateReceiverApplication(BaseStuurgegevens stuurgegevens)
        {
            Logger.Debug("ValidateReceiverApplication: Start");
            
            //fetch configured receiver application
            var receiverApplication = ConfigurationSettingManager.GetStringValue(RECEIVERAPPLICATION);
            // The receiver application is mandatory. A missing ontvanger or an empty application
            // fails with the same code as a mismatch.
            if (stuurgegevens.ontvanger == null || String.IsNullOrEmpty(stuurgegevens.ontvanger.applicatie))
                throw new StufBusinessException("StUF0004", receiverApplication);
            
            Logger.InfoFormat("ReceiverApplication in request message is {0}", stuurgegevens.ontvanger.applicatie);
            // The comparison is ordinal and case-sensitive, so values that differ only in letter
            // case are rejected.
            if (stuurgegevens.ontvanger.applicatie != receiverApplication)
                throw new StufBusinessException("StUF0004", receiverApplication);
            
            Logger.Debug("ValidateReceiverApplication: End");
        }

        /// <summary>
        /// Determines whether the specified sender application is send registered.
        /// </summary>
        /// <param name="senderApplication">The sender application.</param>
        /// <returns>
        ///   <c>true</c> if the specified sender application is send registered; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSendRegistered(string senderApplication)
        {
            Logger.DebugFormat("Verifing if the vendor '{0}' registered...", senderApplication);
            var isSendRegistered = false;

            // A null vendor list means no sender is registered, so every foreign sender is
            // rejected.
            var vendors = ConfigurationSettingManager.GetVendors();
            if (vendors != null)
            {
                // Entries without an Application are removed first, so the Equals call below never
                // runs on null.
                vendors = vendors.Where(x => x != null && !String.IsNullOrEmpty(x.Application)).ToList();
                Logger.DebugFormat("Total Vendors configured: '{0}'", vendors.Count());
                isSendRegistered = vendors.Any(x => x.Application.Equals(senderApplication, StringComparison.InvariantCultureIgnoreCase));
            }

            Logger.DebugFormat("Vendor verification result: '{0}'", isSendRegistered);
            return isSendRegistered;
        }
    }
}
