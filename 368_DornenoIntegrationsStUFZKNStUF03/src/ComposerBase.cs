using System;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// Shared parts of the notification composers: settings, database, the message manager's
    /// converters and the stuurgegevens/parameters of an outgoing message.
    /// </summary>
    public class ComposerBase
    {
        private IConfigurationSettingManager configurationSettingManager;
        private IDBUtility sqlUtility;

        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        public IDBUtility SQLUtility
        {
            get { return sqlUtility ?? (sqlUtility = new DBUtility(SQLDBFactory.GetInstance())); }
            set { sqlUtility = value; }
        }

        protected CaseConverter CaseConverter => ConverterFactory.CaseConverter(ConfigurationSettingManager);

        protected DocumentConverter DocumentConverter => ConverterFactory.DocumentConverter(ConfigurationSettingManager);

        protected CustomerConverter CustomerConverter => ConverterFactory.CustomerConverter;

        protected BAGConverter BAGConverter => ConverterFactory.BAGConverter;

        /// <summary>
        /// The sender is this municipality's application (its organisation code as administration),
        /// the receiver the vendor's organisation and application.
        /// </summary>
        protected T GetStuurgegevens<T>(string organisationCode, string senderApplication, string senderOrganization, Vendor vendor) where T : BaseStuurgegevens, new()
        {
            var stuurgegevens = new T();
            stuurgegevens.zender = new Systeem { organisatie = senderOrganization, applicatie = senderApplication };
            if (!string.IsNullOrWhiteSpace(organisationCode))
            {
                stuurgegevens.zender.administratie = organisationCode;
            }
            stuurgegevens.ontvanger = new Systeem { organisatie = vendor.Organization, applicatie = vendor.Application };
            stuurgegevens.referentienummer = log4net.LogicalThreadContext.Properties["SessionId"]?.ToString() ?? Guid.NewGuid().ToString("N");
            stuurgegevens.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            return stuurgegevens;
        }

        protected T GetParameters<T>(Mutatiesoort mutatiesoort, IndicatorOvername? indicatorOvername) where T : ParametersKennisgeving, new()
        {
            var parameters = new T { mutatiesoort = mutatiesoort };
            if (indicatorOvername.HasValue)
            {
                parameters.indicatorOvername = indicatorOvername.Value;
                parameters.indicatorOvernameSpecified = true;
            }
            return parameters;
        }

        /// <summary>
        /// The old state of a change ends its validity now, the new state begins it now.
        /// </summary>
        protected TijdvakGeldigheid GetTijdvakGeldigheid(bool isOldState)
        {
            var now = new TijdstipMetIndicator { Value = DateTime.Now.ToString("yyyyMMddHHmmssfff") };
            return isOldState ? new TijdvakGeldigheid { eindGeldigheid = now } : new TijdvakGeldigheid { beginGeldigheid = now };
        }

        protected Tijdstipe GetTijdstipe()
        {
            return new Tijdstipe { Value = DateTime.Now.ToString("yyyyMMddHHmmssfff") };
        }
    }
}
