/*
 * Produces the default chat configuration variables as a list of 22 ConfigurationVariableDto
 * entries, which a caller obtains through the IDefaultConfigurationSettings contract.
 * GetSettingsList allocates a fresh list in the private field and then calls SetChatSettings,
 * which appends every entry in a fixed order. Each entry gets its identity (name, default value,
 * owning namespace, help key, value type) in an object initializer, then a block of display and
 * storage metadata such as timestamp, visibility, advanced flag, name key and display order. The
 * field is the only state the two methods share, so SetChatSettings depends on GetSettingsList
 * having assigned it first.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// A simple class to set some configuration settings
    /// </summary>
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built during the current GetSettingsList call; SetChatSettings only
        /// appends to it and never creates it, so it must be assigned before SetChatSettings runs,
        /// otherwise the first Add would throw a NullReferenceException.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;
        

        /// <summary>
        /// Should return a list of ConfigurationVariableDto.
        /// This list will be used to set some default settings in the configuration
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call means a second call returns 22 entries rather than 44, and
            // a list returned earlier is not changed by later calls because the field then points
            // to a different object.
            _settingsList = new List<ConfigurationVariableDto>();
            // Must come after the assignment above; the entries end up in the list in the order
            // SetChatSettings adds them, which matches their DisplayOrder values 1 to 22.
            SetChatSettings();
            // Returns the same object the field refers to, so the caller and this instance share
            // that list until the next GetSettingsList call replaces the field.
            return _settingsList;
        }

        /// <summary>
        /// Builds all 22 entries one after another with a single local variable; each step assigns
        /// a brand new DTO to that variable before setting it up, so entries already added to the
        /// list are not affected by the assignments that follow for later entries.
        /// </summary>
        private void SetChatSettings()
        {
            // NamespaceFqdn comes from GetType(), which is the runtime type, so for this class
            // every entry is tagged with Dorneno.Kcs.Chat.Cdr, while a derived class declared in
            // another namespace would tag them with its own namespace instead.
            var settingDto = new ConfigurationVariableDto()
            {
                Name = "HANDLERENABLED",
                Value = "FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean
            };

            // DateTime.Now is local time and is evaluated separately for each entry, so the 22
            // timestamps can differ from one another by small amounts.
            settingDto.LastChangedDate = DateTime.Now;
            // Every entry in this method is stored unencrypted, visible, and with
            // EnvironmentDependancyStatus.No; only IsAdvanced, NameKey and DisplayOrder vary in
            // this metadata block.
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            // IsAdvanced is true for this entry and for the last five (display orders 18 to 22);
            // all entries from 2 to 17 use false.
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Display orders run 1 to 22 without gaps in the same sequence as the Add calls;
            // inserting a new entry in the middle means shifting the numbers of the entries that
            // follow it to keep list order and display order the same.
            settingDto.DisplayOrder = 1;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
 
            // The DTO is added only after all its properties are set, so the list never holds a
            // half-initialised entry at the point this method returns.
            _settingsList.Add(settingDto);

            // The boolean entry above stores its default as the uppercase text "FALSE"; this and
            // the following message entries store their defaults as plain text with ValueType
            // String.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATWELCOMEMESSAGE",
                Value = "Welkom bij ORGANISATIE NAAM, waarmee kan ik u helpen?",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATAVAILBLEMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATAVAILABLEMESSAGE";
            settingDto.DisplayOrder = 2;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATENDMESSAGE",
                Value = "De chat is beëindigd. fijne dag!",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATENDMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATENDMESSAGE";
            settingDto.DisplayOrder = 3;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // This entry starts with an empty default value; EMAILACCOUNTFOROFFLINEMESSAGE,
            // EMAILSUBJECTFOROFFLINEMESSAGE and CHATWELCOMEPAGESUBHEADER are the other entries
            // that do the same.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATOFFLINEMESSAGE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATOFFLINEMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATOFFLINEMESSAGE";
            settingDto.DisplayOrder = 4;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // Each message entry follows the same pattern: one text default, ValueType String,
            // IsAdvanced false, and the next display order in sequence (this one is 5).
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATBUSYMESSAGE",
                Value = "Op dit moment zijn alle medewerkers in gesprek, een ogenblik geduld.",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATBUSYMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATBUSYMESSAGE";
            settingDto.DisplayOrder = 5;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "MAXIMUMATTEMPTMESSAGE",
                Value = "Het duurt langer dan verwacht. U kunt blijven wachten of een bericht achterlaten. Wij nemen dan zo spoedig mogelijk contact met u op.",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_MAXIMUMATTEMPTMESSAGE_CONFIGURATION",
                ValueType=ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_MAXIMUMATTEMPTMESSAGE";
            settingDto.DisplayOrder = 6;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // The two literals are joined into one string at compile time; the brace-delimited
            // tokens inside them are stored literally in the default value, and nothing in this
            // method replaces them.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATFAILUREMESSAGE",
                Value = "Helaas kunnen wij u op dit moment niet helpen via dit kanaal. U kunt een een bericht achterlaten." +
                        "Wij nemen dan zo spoedig mogelijk contact met u op. U kunt ons ook bereiken via {EMAILADRES} of via {TELEFOONNUMMER}",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATFAILUREMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATFAILUREMESSAGE";
            settingDto.DisplayOrder = 7;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // IDLETIMER ("60") and TRANSFERCHATTIMER ("15") hold numeric text but are declared
            // with ConfigurationValueType.String, so whatever reads them gets the type String from
            // this entry and must interpret the digits itself.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "IDLETIMER",
                Value = "60",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_IDLETIMER_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_IDLETIMER";
            settingDto.DisplayOrder = 8;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "TRANSFERCHATTIMER",
                Value = "15",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_TRANSFERCHATTIMER_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_TRANSFERCHATTIMER";
            settingDto.DisplayOrder = 9;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // Entries 10 to 13 are the only ones declared as ConfigurationValueType.Integer; their
            // defaults are still written as string literals ("300", "20", "5", "5"), since Value
            // is assigned text for every value type in this method.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "MAXIMUMWAITTIMEINQUEUE",
                Value = "300",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_MAXIMUMWAITTIMEINQUEUE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer

            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_MAXIMUMWAITTIMEINQUEUE";
            settingDto.DisplayOrder = 10;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "MAXIMUMASSIGNEDTIME",
                Value = "20",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_MAXIMUMASSIGNEDTIME_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer

            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_MAXIMUMASSIGNEDTIME";
            settingDto.DisplayOrder = 11;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "MAXIMUMATTEMPTCOUNT",
                Value = "5",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_MAXIMUMATTEMPTCOUNT_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_MAXIMUMATTEMPTCOUNT";
            settingDto.DisplayOrder = 12;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // Shares the default "5" with MAXIMUMATTEMPTCOUNT; the two are separate entries with
            // their own names and display orders 12 and 13, so changing one default leaves the
            // other unchanged.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "QUEUEALLOCATIONTIMEINSECONDS",
                Value = "5",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_QUEUEALLOCATIONTIMEINSECONDS",
                ValueType = ConfigurationValueType.Integer
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_QUEUEALLOCATIONTIMEINSECONDS";
            settingDto.DisplayOrder = 13;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // The two e-mail entries that follow (display orders 14 and 15) are plain String
            // entries whose defaults are empty.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "EMAILACCOUNTFOROFFLINEMESSAGE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_EMAILACCOUNTFOROFFLINEMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_EMAILACCOUNTFOROFFLINEMESSAGE";
            settingDto.DisplayOrder = 14;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "EMAILSUBJECTFOROFFLINEMESSAGE",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_EMAILSUBJECTFOROFFLINEMESSAGE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_EMAILSUBJECTFOROFFLINEMESSAGE";
            settingDto.DisplayOrder = 15;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // A fixed text default with ValueType String, visible and not advanced, at display
            // order 16.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "SYSTEMMESSAGEACCOUNTNAME",
                Value = "JOIN-KLANTCONTACT",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_SYSTEMMESSAGEACCOUNTNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_SYSTEMMESSAGEACCOUNTNAME";
            settingDto.DisplayOrder = 16;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // The only Html entry; its default is a template using Liquid-style syntax: the {% for
            // %} block emits one table row per item in ChatHistoryList, and each row reads
            // MessageDateTime (formatted with date:'%H:%M', hours and minutes), UserName and
            // Message from that item. Renaming those members, or the list name, in the template or
            // in whatever model fills it breaks the rows they produce.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATHISTORYTEMPLATE",
                Value = "<html> <head>     <style>         body, p, td, th, div {             font-family: Tahoma;             font-size: 9pt;         }     </style> </head> " +
                        "<body>     <table>         <tr>             <td style='padding:10px;border-right: 1px dotted black;width:30%'>                 " +
                        "<img style='height:60px;width:100%;' src='data:image/png;base64, LOGO_BASE64_PLACEHOLDER' style='height:50px;' />             </td>             " +
                        "<td style='padding:10px;border-right: 1px dotted black;width:35%'>                 <b>Bezoekadres:</b><br />                 " +
                        "Voorbeeldstraat 1 <br />                 1000 AA Voorbeeldstad<br />                 <br />                 <br />                 " +
                        "<b>Postadres</b><br />                 Postbus 100<br />                 1000 AB Voorbeeldstad<br />             </td>             " +
                        "<td style='padding:10px;width:35%'>                 <b>Telefonisch bereikbaar</b><br />                 " +
                        "Tel:  +31 (0) 00 000 00 00<br />                 Fax: +31 (0) 00 000 00 01<br />                 " +
                        "E-mail: <a href='mailto:info@voorbeeld.example'>info@voorbeeld.example</a><br />                 <br />                 <br />                 " +
                        "<b>Customer Support</b><br />                 +31 (0) 00 000 00 02 | <a href='mailto:support@voorbeeld.example'>support@voorbeeld.example</a><br />             " +
                        "</td>         </tr>     </table>     <div style='border-bottom: 3px solid black;width:100%'></div>     <br />     " +
                        "<b>Your chat history:</b>     <br /><br />     <table border='0' cellpadding='0' cellspacing='0'>         " +
                        "{% for ChatHistory in ChatHistoryList %}         <tr>             " +
                        "<td style='padding: 5px; width: 25%'>{{ChatHistory.MessageDateTime|date:'%H:%M'}}</td>             " +
                        "<td style='padding: 5px; width: 25%'>{{ChatHistory.UserName}}</td>             " +
                        "<td style='padding: 5px; width: 50%'>{{ChatHistory.Message}}</td>         </tr>         " +
                        "{% endfor %}     </table> </body> </html>",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATHISTORYTEMPLATE_CONFIGURATION",
                ValueType = ConfigurationValueType.Html

            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = false;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATHISTORYTEMPLATE";
            settingDto.DisplayOrder = 17;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // One of the two Enum entries; like every other value type here its default is given
            // as text ("0"), and this entry begins the advanced group of display orders 18 to 22.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Enum

            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            settingDto.DisplayOrder = 18;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // The second Boolean entry; like HANDLERENABLED it stores its default as uppercase
            // text, here "TRUE".
            settingDto = new ConfigurationVariableDto()
            {
                Name = "ENABLEINCOMINGCHATNOTIFICATION",
                Value = "TRUE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_ENABLEINCOMINGCHATNOTIFICATION_CONFIGURATION",
                ValueType = ConfigurationValueType.Boolean
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_ENABLEINCOMINGCHATNOTIFICATION";
            settingDto.DisplayOrder = 19;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            // The welcome page header and subheader are both advanced String entries; the header
            // defaults to fixed text and the subheader to an empty string.
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATWELCOMEPAGEHEADER",
                Value = "WELKOM",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATWELCOMEPAGEHEADER_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATWELCOMEPAGEHEADER";
            settingDto.DisplayOrder = 20;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);

            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHATWELCOMEPAGESUBHEADER",
                Value = "",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHATWELCOMEPAGETITLE_CONFIGURATION",
                ValueType = ConfigurationValueType.String
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHATWELCOMEPAGESUBHEADER";
            settingDto.DisplayOrder = 21;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            _settingsList.Add(settingDto);
            // The only entry in this method that sets VariableParameter, pairing the Enum value
            // type with the parameter name "CheckLiveStateInterval"; its default is the text "10".
            settingDto = new ConfigurationVariableDto()
            {
                Name = "CHECKLIVESTATEINTERVAL",
                Value = "10",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CHECKLIVESTATEINTERVAL_CONFIGURATION",
                VariableParameter = "CheckLiveStateInterval",
                ValueType = ConfigurationValueType.Enum
            };

            settingDto.LastChangedDate = DateTime.Now;
            settingDto.IsEncrypted = false;
            settingDto.IsSettingVisible = true;
            settingDto.IsAdvanced = true;
            settingDto.NameKey = "HANDLERSETTINGNAME_CHECKLIVESTATEINTERVAL";
            settingDto.DisplayOrder = 22;
            settingDto.IsEnvironmentDependant = EnvironmentDependancyStatus.No;

            // After this last Add the field holds all 22 entries, which GetSettingsList then
            // returns to its caller.
            _settingsList.Add(settingDto);
        }

    }
}
