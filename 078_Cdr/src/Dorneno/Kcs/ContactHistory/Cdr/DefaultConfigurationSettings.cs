/*
 * Builds the default handler settings for the contact-history component as a fresh list of
 * ConfigurationVariableDto entries, one per setting name. GetSettingsList replaces the
 * settingsList field and then fills it through SetDbConnectionSettings, which appends fourteen
 * entries in a fixed order, so the fill method works only after that field is set. Each entry
 * carries a string Value whose meaning is given by ValueType, the class's namespace as
 * NamespaceFqdn, keys for help and display text, and flags for visibility and the advanced view.
 * None is marked encrypted or environment dependent, and each gets the current local time as
 * LastChangedDate.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// The Schema attribute marks the class with the HANDLERSETTING class type; an instance holds
    /// no settings until GetSettingsList is called.
    /// </summary>
    [Schema(ClassType.HANDLERSETTING)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// A list of key-value pairs of default configuration settings.</summary>
        private IList<ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        {

        }
        /// <summary>
        /// A function to get a list of key-value pairs of default configuration settings.</summary>
        /// <returns>A list of key-value pairs of default configuration settings.</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on each call means repeated calls never add duplicates, and a list
            // returned earlier is not changed by a later call.
            settingsList = new List<ConfigurationVariableDto>();
            SetDbConnectionSettings();
            return settingsList;
        }

        /// <summary>
        /// Entries are appended in source order, which differs from DisplayOrder: the orders run
        /// from 1 to 12, with 7 given to DEFAULTROLES and RSSDATETIMEFORMAT and 8 to
        /// RESULTPERRESPONSE and LOGGINGLEVEL. The handlerEnabled variable is pointed at a new
        /// object before each entry, so every list element is a separate instance.
        /// </summary>
        private void SetDbConnectionSettings()
        {

            // Boolean values are stored as the text TRUE or FALSE; this entry is first in both
            // list order and display order.
            ConfigurationVariableDto handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "HANDLERENABLED";
            handlerEnabled.Value = "TRUE";
            // GetType().Namespace gives the runtime type's namespace,
            // Dorneno.Kcs.ContactHistory.Cdr for this class, and every entry sets it the same way.
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is local time read as each entry is built, so entries from one call can
            // carry slightly different times.
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            handlerEnabled.DisplayOrder = 1;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            // DEFAULTANSWERS and DEFAULTQUESTIONS are List values with empty defaults, and they
            // are the only two entries with IsSettingVisible false.
            handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "DEFAULTANSWERS";
            handlerEnabled.Value = "";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_DEFAULTANSWERS";
            handlerEnabled.ValueType = ConfigurationValueType.List;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = false;
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTANSWERS";
            handlerEnabled.DisplayOrder = 4;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "DEFAULTQUESTIONS";
            handlerEnabled.Value = "";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_DEFAULTQUESTIONS";
            handlerEnabled.ValueType = ConfigurationValueType.List;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = false;
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTQUESTIONS";
            handlerEnabled.DisplayOrder = 3;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // Integer defaults are kept as strings too, here 20, and ValueType tells the consumer
            // to read them as integers.
            handlerEnabled.Name = "RESULTPERRESPONSE";
            handlerEnabled.Value = "20";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_RESULTPERRESPONSE";
            handlerEnabled.ValueType = ConfigurationValueType.Integer;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            handlerEnabled.DisplayOrder = 8;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);
            
            handlerEnabled = new ConfigurationVariableDto();
            // Stored as the text 12312 with ValueType Integer, in the same way as
            // RESULTPERRESPONSE.
            handlerEnabled.Name = "RSSSERVICEPORTNUMBER";
            handlerEnabled.Value = "12312";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_RSSSERVICEPORTNUMBER";
            handlerEnabled.ValueType = ConfigurationValueType.Integer;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_RSSSERVICEPORTNUMBER";
            handlerEnabled.DisplayOrder = 9;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // An ENTITY-typed setting whose default value is empty.
            handlerEnabled.Name = "DEFAULTROLES";
            handlerEnabled.Value = "";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_DEFAULTROLES";
            handlerEnabled.ValueType = ConfigurationValueType.ENTITY;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTROLES";
            handlerEnabled.DisplayOrder = 7;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // Enum settings keep the member as text, here 0, and VariableParameter names the enum
            // type it belongs to, SearchFilterOption for this entry.
            handlerEnabled.Name = "SEARCHFILTER";
            handlerEnabled.Value = "0";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_SEARCHFILTER";
            handlerEnabled.VariableParameter = "SearchFilterOption";
            handlerEnabled.ValueType = ConfigurationValueType.Enum;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_SEARCHFILTER";
            handlerEnabled.DisplayOrder = 10;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // The default is an XML fragment in a verbatim string: a ContactQuestions root with
            // three ContactQuestion elements, each with Id, LastChangedDate and Question
            // attributes. Single-quoted attributes mean no double quotes need escaping inside the
            // C# string.
            handlerEnabled.Name = "CONTACTQUESTIONS";
            handlerEnabled.Value = @"<ContactQuestions>   <ContactQuestion Id='1ad09c2acaad48eea5f1c4db03c817f9' LastChangedDate='2017-05-25' Question='Vraag over zaakstatus'/>   <ContactQuestion Id='2ad09c2acaad48eea5f1c4db03c817f9' LastChangedDate='2017-05-25' Question='Vraag over product of dienst, zie gekoppeld PDC/FAQ'/>   <ContactQuestion Id='3ad09c2acaad48eea5f1c4db03c817f9' LastChangedDate='2017-05-25' Question='E-mail vraag'/> </ContactQuestions>";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTQUESTION_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.CONTACTQUESTION;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTQUESTIONS";
            handlerEnabled.DisplayOrder = 5;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // Same shape as CONTACTQUESTIONS: a ContactAnswers root holding ten ContactAnswer
            // elements with Id, LastChangedDate and Answer attributes.
            handlerEnabled.Name = "CONTACTANSWERS";
            handlerEnabled.Value = @"<ContactAnswers>   <ContactAnswer Id='178c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='Antwoord gegeven via gekoppelde Productvraag, zie kolom VAC of PDC'/>   <ContactAnswer Id='278c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='Vraag beantwoord geen details nodig'/>   <ContactAnswer Id='378c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='Terugbelnotitie gemaakt voor collega'/>   <ContactAnswer Id='478c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='Klant komt langs'/>   <ContactAnswer Id='578c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='Terugbelnotitie gemaakt'/>   <ContactAnswer Id='678c7c82c6f647ca80037171519f073f' LastChangedDate='2017-05-25' Answer='E-mail beantwoord'/> <ContactAnswer Id='d47128eef9bc490fa94455bc7413956a' LastChangedDate='2017-05-25' Answer='Afspraak gemaakt'/> <ContactAnswer Id='fbfbc428c06f409e80b8d572f0e9bd6b' LastChangedDate='2017-05-25' Answer='Taak gemaakt'/>  <ContactAnswer Id='ce3d33253ee34c5e9f60bcdf89461293' LastChangedDate='2017-05-25' Answer='Verbeterpunt gemaakt'/>  <ContactAnswer Id='f850b5f1d57f487f98cbc1edda65753a' LastChangedDate='2017-05-25' Answer='Informatie verzoek gemaakt'/> </ContactAnswers>";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTANSWER_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.CONTACTANSWER;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTANSWERS";
            handlerEnabled.DisplayOrder = 6;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // Starts empty, uses its own CONTACTQUESTIONANSWERRELATIONSHIP value type, and has
            // display order 2, just after HANDLERENABLED.
            handlerEnabled.Name = "CONTACTQUESTIONANSWERRELATIONSHIPS";
            handlerEnabled.Value = "";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTQUESTIONANSWERRELATIONSHIP_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.CONTACTQUESTIONANSWERRELATIONSHIP;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_CONTACTQUESTIONANSWERRELATIONSHIPS";
            handlerEnabled.DisplayOrder = 2;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "RSSDATETIMEFORMAT";
            // Read as a .NET custom date and time format, this gives a two-digit day and month, a
            // four-digit year and 24-hour time with seconds, and the slash is replaced by the
            // current culture's date separator.
            handlerEnabled.Value = "dd/MM/yyyy HH:mm:ss";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_RSSDATETIMEFORMAT";
            handlerEnabled.ValueType = ConfigurationValueType.String;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            // IsAdvanced is false for the question, answer, relationship and date-format entries
            // and for the two hidden defaults, and true for every other entry.
            handlerEnabled.IsAdvanced = false;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_RSSDATETIMEFORMAT";
            handlerEnabled.DisplayOrder = 7;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // An Enum with default 0 but, unlike SEARCHFILTER and DEFAULTSEARCHDATERANGE, no
            // VariableParameter is assigned here.
            handlerEnabled.Name = "LOGGINGLEVEL";
            handlerEnabled.Value = "0";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.Enum;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            handlerEnabled.DisplayOrder = 8;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "DEFAULTSEARCHDATERANGE";
            handlerEnabled.Value = "0";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORYHANDLERSCDR_DEFAULTSEARCHDATERANGE";
            // Names SearchDateRangeOption as the enum type, just as SEARCHFILTER names
            // SearchFilterOption.
            handlerEnabled.VariableParameter = "SearchDateRangeOption";
            handlerEnabled.ValueType = ConfigurationValueType.Enum;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_DEFAULTSEARCHDATERANGE";
            handlerEnabled.DisplayOrder = 11;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            handlerEnabled = new ConfigurationVariableDto();
            // A Boolean that defaults to FALSE and comes last in display order, at 12.
            handlerEnabled.Name = "ISALLOWTOREMOVECONTACTRELATIONS";
            handlerEnabled.Value = "FALSE";
            handlerEnabled.NamespaceFqdn = GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_CONTACTHISTORY_ISALLOWTOREMOVECONTACTRELATIONS";
            handlerEnabled.ValueType = ConfigurationValueType.Boolean;
            handlerEnabled.LastChangedDate = DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_ISALLOWTOREMOVECONTACTRELATIONS";
            handlerEnabled.DisplayOrder = 12;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);
        }
    }
}
