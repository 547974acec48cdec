/*
 * Builds the default configuration variables for the email send handler: the SMTP account, the
 * switch between SMTP and Exchange, the Exchange account, the external sending account, an enable
 * switch and the logging level. GetSettingsList creates a new list on each call and has
 * SetMailSenderServerSettings append one ConfigurationVariableDto per setting, so nothing carries
 * over from an earlier call. Names such as MAILSENDERSERVER and EXCHANGEPASSWORD match the keys
 * that HandlerSettings reads from its dictionary. NamespaceFqdn is this class's namespace, which
 * is also the namespace HandlerSettings.FillSettings asks for, so these defaults and that reader
 * share one key space.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// The Schema attribute tags the class with ClassType.Handler, and callers reach it through
    /// IDefaultConfigurationSettings, whose GetSettingsList it implements.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being filled. GetSettingsList assigns it before
        /// SetMailSenderServerSettings adds to it, and that order is required because Add on a null
        /// field would throw.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// No setup is done here, because the list is created on each GetSettingsList call instead.
        /// </summary>
        public DefaultConfigurationSettings()
        {
            
        }

        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Because the list is new on every call, a caller that edits the returned list does
            // not change what later calls return.
            settingsList = new List<ConfigurationVariableDto>();
            SetMailSenderServerSettings();
            return settingsList;
            
        } //GetSettingsList

        /// <summary>
        /// Appends seventeen entries in the order of the code below. DisplayOrder is set by hand on
        /// each entry and does not follow that order: SENDEMAILTHROUGHEXCHANGE is the sixth entry
        /// added but has DisplayOrder 15.
        /// </summary>
        private void SetMailSenderServerSettings()
        {
            // One local variable is reused for all entries. Each block assigns a new instance
            // before setting fields, so the next block never alters an entry that was already
            // added.
            var dto = new ConfigurationVariableDto();
            dto.Name = "MAILSENDERSERVER";
            dto.Value = "mailserver.example";
            // GetType().Namespace resolves to Dorneno.Kcs.Email.Send for this class, the same
            // value as typeof(HandlerSettings).Namespace.
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            // LastChangedDate is the local time when the list is built, so it changes on every
            // call and can differ slightly between entries of one list.
            dto.LastChangedDate = System.DateTime.Now;
            // Entries that hold server names, account names, passwords and addresses set
            // IsEncrypted to true. The port, the boolean switches and the logging level set it to
            // false.
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERSERVER";
            dto.DisplayOrder = 1;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);


            dto = new ConfigurationVariableDto();
            // HandlerSettings.MailSenderLogin returns an empty string in place of a null or empty
            // stored login. ConfigureSendMailInformation uses this login unless external email is
            // chosen.
            dto.Name = "MAILSENDERLOGIN";
            dto.Value = "mailer@mail.example";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERLOGIN";
            dto.DisplayOrder = 2;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);


            dto = new ConfigurationVariableDto();
            dto.Name = "MAILSENDERPASSWORD";
            // ValueType Password is used here, for EXCHANGEPASSWORD and for EXTERNALEMAILPASSWORD,
            // and sets these entries apart from plain String entries.
            // HandlerSettings.MailSenderPassword maps a null or empty stored value to an empty
            // string.
            dto.Value = "<password>";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Password;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERPASSWORD";
            dto.DisplayOrder = 3;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "MAILSENDERPORTNUMBER";
            // The port is stored as text with ValueType Number.
            // HandlerSettings.MailSenderPortNumber returns it as a string without parsing, and
            // ConfigureSendMailInformation copies it into SmtpPort unchanged.
            dto.Value = "9997";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Number;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERPORTNUMBER";
            dto.DisplayOrder = 4;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "MAILSENDERENABLESSL";
            // Boolean defaults are upper-case text. HandlerSettings.MailSenderEnableSsl trims and
            // lower-cases the stored value and compares it with "true", so "FALSE" gives false,
            // and any text other than some casing of "true" also gives false.
            dto.Value = "FALSE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERENABLESSL";
            dto.DisplayOrder = 5;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "SENDEMAILTHROUGHEXCHANGE";
            // HandlerSettings.IsEmailSendThroughExchange reads this value with the same trim,
            // lower-case and compare rule as MAILSENDERENABLESSL.
            dto.Value = "FALSE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_SENDEMAILTHROUGHEXCHANGE";
            dto.DisplayOrder = 15;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            // ConfigureSendMailInformation uses this address as MailSenderFrom for both SMTP and
            // Exchange, unless sending via external email. In that case SENDVIAEXTERNALEMAIL takes
            // its place.
            dto.Name = "MAILSENDERFROM";
            dto.Value = "mailer@mail.example";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_MAILSENDERFROM";
            dto.DisplayOrder = 6;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "HANDLERENABLED";
            dto.Value = "TRUE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            dto.DisplayOrder = 12;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            // Add settings for exchange service
            dto = new ConfigurationVariableDto();
            // The Exchange entries start here.
            // ConfigureSendMailInformation.SetExchangeConfiguration copies server and domain as
            // they are, but swaps in the external login and password when external email is
            // chosen.
            dto.Name = "EXCHANGESERVER";
            dto.Value = "https://webmail.example:8443/owa";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXCHANGESERVER";
            dto.DisplayOrder = 7;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXCHANGELOGONNAME";
            dto.Value = "exchange.user";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXCHANGELOGONNAME";
            dto.DisplayOrder = 8;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXCHANGEPASSWORD";
            dto.Value = "<password>";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Password;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXCHANGEPASSWORD";
            dto.DisplayOrder = 9;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXCHANGEDOMAIN";
            dto.Value = "CORP.EXAMPLE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXCHANGEDOMAIN";
            dto.DisplayOrder = 10;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXCHANGEIGNORESSLERRORS";
            // HandlerSettings.ExchangeIgnoreSslErrors reads this value with bool.Parse, which
            // accepts "FALSE" regardless of case. Text that is not a boolean makes that getter
            // throw CE15052.
            dto.Value = "FALSE";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Boolean;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_IGNORESSLERRORS";
            dto.DisplayOrder = 11;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);


            dto = new ConfigurationVariableDto();
            // Defaults to empty text and has its own help key. When external email is chosen,
            // ConfigureSendMailInformation uses this value as the sender address.
            dto.Name = "SENDVIAEXTERNALEMAIL";
            dto.Value = "";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_SENDVIAEXTERNALEMAIL_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_SENDVIAEXTERNALEMAIL";
            dto.DisplayOrder = 12;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXTERNALEMAILLOGIN";
            // The external login and password also start empty. HandlerSettings returns an empty
            // string for a null or empty stored value, so the SMTP or Exchange login copied from
            // them is never null.
            dto.Value = "";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.String;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXTERNALEMAILLOGIN";
            dto.DisplayOrder = 13;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "EXTERNALEMAILPASSWORD";
            dto.Value = "";
            dto.NamespaceFqdn = this.GetType().Namespace;
            dto.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.Password;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = true;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_EXTERNALEMAILPASSWORD";
            dto.DisplayOrder = 14;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);

            dto = new ConfigurationVariableDto();
            dto.Name = "LOGGINGLEVEL";
            // Holds an integer as text, the form that HandlerSettings.LoggingLevel converts with
            // Convert.ToInt32 and casts to the LoggingLevel enum.
            dto.Value = "0";

            dto.NamespaceFqdn = this.GetType().Namespace; ;
            dto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            dto.ValueType = ConfigurationValueType.LoggingLevel;
            dto.LastChangedDate = System.DateTime.Now;
            dto.IsEncrypted = false;
            dto.IsSettingVisible = true;
            dto.IsAdvanced = true;
            dto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            dto.DisplayOrder = 15;
            dto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            settingsList.Add(dto);
        }  




    }
}
