/*
 * Builds the default set of configuration variables for the ticket handling component. A single
 * method creates a fresh list of twenty-one ConfigurationVariableDto entries. Each entry has a
 * name, a default value stored as text, a ValueType that says how that text is read, resource keys
 * for its label and help text, and flags for visibility, advanced mode and display order. The
 * class keeps no state, so every call returns new objects and changing them does not affect later
 * calls. Every entry follows the same pattern of create, fill and Add, and the list is returned
 * only after the last entry has been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Cdr
{
    /// <summary>
    /// SchemaAttribute tags the class with ClassType.Configuration. The class never reads this tag
    /// itself, so whatever effect it has comes from code that inspects the attribute.
    /// </summary>
    [SchemaAttribute(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// The constructor does nothing and the class declares no fields. Any instance therefore
        /// gives the same values from GetSettingsList, apart from the timestamps taken at call
        /// time.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Retrieves the configuration setting list.
        /// </summary>
        /// <returns>A list of configurationvariabledto's</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            //configuration settings are coded here for hiding the complexity of objects creation and its property settings from the end users.
            List<ConfigurationVariableDto> configurationSettings = new List<ConfigurationVariableDto>();

            //handler enabled
            ConfigurationVariableDto configObj = new ConfigurationVariableDto();
            // Names are upper-case keys and no two entries in this list share one, so an entry can
            // be found by Name alone. A new entry must use a name that is not already taken
            // further down. Value is always a string, even for Boolean and Integer entries, and
            // ValueType tells the reader how to parse it. For example, the text "FALSE" here is a
            // Boolean default, and the text "20" in the next block is an Integer default.
            configObj.Name = "HANDLERENABLED";
            configObj.Value = "FALSE";
            // GetType() returns the runtime type. A subclass declared in another namespace would
            // therefore stamp every entry with its own namespace, not Dorneno.Kcs.Tickets.Cdr.
            // Each block below repeats this line and is affected in the same way.
            configObj.NamespaceFqdn = this.GetType().Namespace;
            // HelpContextKey and NameKey hold resource keys, not display text. Each is built from
            // a fixed prefix or suffix around the setting name, as in
            // HELP_HANDLERENABLED_CONFIGURATION and HANDLERSETTINGNAME_HANDLERENABLED.
            configObj.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read again for each entry, so the timestamps are in local time and
            // can differ by a few ticks across the list. They record the moment this default list
            // was built.
            configObj.LastChangedDate = DateTime.Now;
            // Every entry in the list sets IsEncrypted to false explicitly instead of relying on
            // the DTO's default value.
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            // IsSettingVisible and IsAdvanced are set independently of each other. Seven entries
            // in this list are marked advanced: this one, RESULTPERRESPONSE, TICKETSCONFIGURATION,
            // TICKETSYNCCONFIGURATION, LOGGINGLEVEL, DEFAULTSEARCHDATERANGE and
            // TICKETFILTERCONFIGURATION.
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder is a plain integer sort key that does not follow the order in which
            // entries are added. This entry is 1, the next one added is 5, and the one after that
            // is 2, so the list order is not the display order.
            configObj.DisplayOrder = 1;
            // Every entry in this list uses EnvironmentDependancyStatus.None.
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            // Entries go into the list in the order of these blocks, and that insertion order is
            // the order in which the caller receives them.
            configurationSettings.Add(configObj);

            //Result per response
            configObj = new ConfigurationVariableDto();
            configObj.Name = "RESULTPERRESPONSE";
            // This method does no range check on the text "20". A zero or negative value stored
            // later is not rejected here and has to be handled by whatever reads the setting.
            configObj.Value = "20";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Integer;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configObj.DisplayOrder = 5;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //data source settings
            configObj = new ConfigurationVariableDto();
            configObj.Name = "TICKETSCONFIGURATION";
            // Json entries start with an empty string instead of a JSON document. Code that parses
            // TICKETSCONFIGURATION must therefore cope with a value that has no content until one
            // is stored.
            configObj.Value = "";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_TICKETSCONFIGURATION_CONFIGURATION";
            // ValueType Json only labels the expected format; nothing here checks that a value is
            // well-formed JSON.
            configObj.ValueType = ConfigurationValueType.Json;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_TICKETSCONFIGURATION";
            configObj.DisplayOrder = 2;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //source location
            configObj = new ConfigurationVariableDto();
            configObj.Name = "SOURCELOCATION";
            // The default value is empty, like the Json entries, so any reader must handle the
            // case where no location has been set.
            configObj.Value = "";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.String;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            // SOURCELOCATION is the only entry in the list with IsSettingVisible set to false. It
            // is also not advanced, so both flags are off for it.
            configObj.IsSettingVisible = false;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            configObj.DisplayOrder = 4;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Title text
            configObj = new ConfigurationVariableDto();
            configObj.Name = "TITLETEXT";
            // The default holds two words separated by a pipe character. This method does not
            // split the value; the pipe is part of the stored string, and any code that splits it
            // depends on that character.
            configObj.Value = "Ticket|Tickets";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_TITLETEXT_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.String;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_TITLETEXT";
            configObj.DisplayOrder = 10;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Send Reminders Automatically
            configObj = new ConfigurationVariableDto();
            configObj.Name = "SENDREMINDERSAUTOMATICALLY";
            // The three reminder switches, this one, SENDINDIVIDUALREMINDER and the later Boolean
            // entries, all default to the upper-case text "FALSE".
            configObj.Value = "FALSE";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_SENDREMINDERSAUTOMATICALLY_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Boolean;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_SENDREMINDERSAUTOMATICALLY";
            configObj.DisplayOrder = 8;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Send Individual Ticket Reminder
            configObj = new ConfigurationVariableDto();
            configObj.Name = "SENDINDIVIDUALREMINDER";
            // This is a separate Boolean from SENDREMINDERSAUTOMATICALLY. The method does not tie
            // the two together, so either can be true while the other is false.
            configObj.Value = "FALSE";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_SENDINDIVIDUALREMINDER_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Boolean;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_SENDINDIVIDUALREMINDER";
            configObj.DisplayOrder = 9;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //First Reminder Days
            configObj = new ConfigurationVariableDto();
            configObj.Name = "FIRSTREMINDERDAYS";
            // The default is stored as the text "2" with ValueType Integer, and it is parsed only
            // by whoever reads it.
            configObj.Value = "2";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_FIRSTREMINDERDAYS_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Integer;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_FIRSTREMINDERDAYS";
            configObj.DisplayOrder = 3;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            
            configurationSettings.Add(configObj);

            //Maximum Reminder Count
            configObj = new ConfigurationVariableDto();
            configObj.Name = "MAXIMUMREMINDERCOUNT";
            // This entry also defaults to "2". No relation between it and FIRSTREMINDERDAYS is
            // enforced here, so each can be changed without the other.
            configObj.Value = "2";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_MAXIMUMREMINDERCOUNT_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Integer;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_MAXIMUMREMINDERCOUNT";
            configObj.DisplayOrder = 4;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Email subject
            configObj = new ConfigurationVariableDto();
            configObj.Name = "REMINDEREMAILSUBJECT";
            // The subject is plain Dutch text with no template tags. ValueType String marks it as
            // a single-line value, unlike the body below.
            configObj.Value = "Vergeet niet deze cases af te handelen";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_REMINDEREMAILSUBJECT_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.String;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_REMINDEREMAILSUBJECT";
            configObj.DisplayOrder = 6;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Email Body
            configObj = new ConfigurationVariableDto();
            configObj.Name = "REMINDEREMAILBODY";
            // The body is HTML joined from string fragments, with template tags left unrendered.
            // The {% for Ticket in TicketList -%} loop emits one table row per ticket,
            // {{forloop.index}} numbers the rows, and fields such as {{Ticket.CustomerName}} and
            // {{Ticket.Id}} are read from each ticket. The |date:'dd-MMM-yyyy' filter formats the
            // two dates. Nothing in this method renders the template, so the code that sends the
            // mail has to supply TicketList and JKCAPPLICATIONURL. Renaming any property the tags
            // use means changing the matching tag here.
            configObj.Value = "<html> " +
            "  <head> " +
            "    <style> " +
            "      body, p, td, th, div { " +
            "      font-family: Tahoma; " +
            "      font-size: 9pt; " +
            "      } " +
            "    </style> " +
            "  </head> " +
            "  <body> " +
            "    <p>U wordt verzocht de verlopen cases in de onderstaande lijst zo spoedig mogelijk af te handelen</p> " +
            "    <table border='1' cellpadding='0' cellspacing='0'> " +
            "      <tr style='height:30px; background-color:#34b7db; color:White;'> " +
            "        <td style='margin-left:5px;margin-right:5px;width:50px'> " +
            "          <b>Nr</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'> " +
            "          <b>Klant</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:400px'> " +
            "          <b>Omschrijving</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'> " +
            "          <b>Telefoonnummer</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:150px'> " +
            "          <b>Aangemaakt op</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'> " +
            "          <b>Afhandelen voor</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:150px'> " +
            "          <b>Aangemaakt door</b> " +
            "        </td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:400px'> " +
            "          <b>Open in Klantcontact Systeem</b> " +
            "        </td> " +
            "      </tr> " +
            "        {% for Ticket in TicketList -%} " +
            "            <tr style='height:25px;'> " +
            "        <td style='margin-left:5px;margin-right:5px;width:50px'>{{forloop.index}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.CustomerName}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:400px'>{{Ticket.Description}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.ContactPhoneNumber}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:150px'>{{Ticket.CreatedDate|date:'dd-MMM-yyyy'}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:250px'>{{Ticket.DueDate|date:'dd-MMM-yyyy'}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:150px'>{{Ticket.CreatedByText}}</td> " +
            "        <td style='margin-left:5px;margin-right:5px;width:400px'> " +
            "          <a href='{{JKCAPPLICATIONURL}}/default.aspx?a=/detail/ticket/{{Ticket.Id}}'> Details lezen in klantcontact systeem </a> " +
            "        </td> " +
            "      </tr> " +
            "        {% endfor -%} " +
            "    </table> " +
            "    <p>Met vriendelijke groet,</p> " +
            "    <p>Dorneno KlantContactSysteem</p> " +
            "  </body> " +
            "</html>";
            // Each fragment above ends with a space, so the joined pieces stay apart. Without it,
            // words and tags would run together at fragment boundaries.
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_REMINDEREMAILBODY_CONFIGURATION";
            // ValueType Text rather than String is used for this long multi-line value, as it is
            // for the default-answer entries further down.
            configObj.ValueType = ConfigurationValueType.Text;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_REMINDEREMAILBODY";
            configObj.DisplayOrder = 7;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Ticket Reminder Schedule Time
            configObj = new ConfigurationVariableDto();
            configObj.Name = "TICKETREMINDERSCHEDULETIME";
            // The time is kept as a String in hours:minutes:seconds form. It is not parsed or
            // checked here, so the reader must parse it and decide what to do with a malformed
            // value.
            configObj.Value = "19:00:00";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_TICKETREMINDERSCHEDULETIME_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.String;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_TICKETREMINDERSCHEDULETIME";
            configObj.DisplayOrder = 8;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //ticket sync configurations
            configObj = new ConfigurationVariableDto();
            configObj.Name = "TICKETSYNCCONFIGURATION";
            // Like TICKETSCONFIGURATION, this Json entry starts empty, and parsing code must allow
            // for that.
            configObj.Value = "";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_TICKETSYNCCONFIGURATION_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Json;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_TICKETSYNCCONFIGURATION";
            configObj.DisplayOrder = 2;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Logging Level
            configObj = new ConfigurationVariableDto();
            configObj.Name = "LOGGINGLEVEL";
            // This Enum entry stores the text "0" and sets no VariableParameter.
            // DEFAULTSEARCHDATERANGE is the only entry in the list that sets VariableParameter.
            configObj.Value = "0";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Enum;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configObj.DisplayOrder = 3;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Default Answers
            configObj = new ConfigurationVariableDto();
            configObj.Name = "DEFAULTANSWERS";
            // Environment.NewLine joins the two lines, so the stored separator is "\r\n" on
            // Windows and "\n" on other platforms. Code that splits this value into its lines
            // should accept both forms if stored values can move between platforms.
            configObj.Value = "Klantvraag beantwoord, geen verdere actie nodig" + Environment.NewLine + "Zaakstatus aan klant doorgegeven";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_DEFAULTANSWERS_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Text;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            // NameKey here is the label resource key looked up for this entry, so it has to match
            // an existing resource entry.
            configObj.NameKey = "HANDLERSETTINGNAME_SUCCESSFULLDEFAULTANSWERS";
            configObj.DisplayOrder = 11;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Default Not For Me Reasons
            configObj = new ConfigurationVariableDto();
            configObj.Name = "DEFAULTNOTFORMEREASONS";
            // The two default lines are joined with Environment.NewLine in the same way as
            // DEFAULTANSWERS, and the same rule applies when splitting them.
            configObj.Value = "Ik ben niet de juiste behandelaar voor deze taak" + Environment.NewLine + "Dit is geen taak voor onze afdeling";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_DEFAULTNOTFORMEREASONS_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Text;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_DEFAULTNOTFORMEREASONS";
            configObj.DisplayOrder = 12;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Default Failed Answers
            configObj = new ConfigurationVariableDto();
            configObj.Name = "DEFAULTFAILEDATTEMPTREASONS";
            // Four lines are joined here, giving a value with three line separators. Adding a
            // reason means appending another Environment.NewLine and string in the same way.
            configObj.Value = "Klant neemt niet op" + Environment.NewLine + "Komt niet gelegen: later terugbellen" + Environment.NewLine + "Informatie verzamelen, nieuwe afspraak maken" + Environment.NewLine + "Klant komt langs";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_DEFAULTFAILEDATTEMPTREASONS_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Text;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_DEFAULTFAILEDATTEMPTREASONS";
            configObj.DisplayOrder = 13;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Default Search Date Range
            configObj = new ConfigurationVariableDto();
            configObj.Name = "DEFAULTSEARCHDATERANGE";
            configObj.Value = "3";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_DEFAULTSEARCHDATERANGE_CONFIGURATION";
            // VariableParameter is set only on this entry. It names "SearchDateRangeOption" next
            // to the Enum ValueType, while the default value itself is the text "3".
            configObj.VariableParameter = "SearchDateRangeOption";
            configObj.ValueType = ConfigurationValueType.Enum;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_DEFAULTSEARCHDATERANGE";
            configObj.DisplayOrder = 14;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //ticket filter configurations
            configObj = new ConfigurationVariableDto();
            configObj.Name = "TICKETFILTERCONFIGURATION";
            // This is the third Json entry that starts empty, after TICKETSCONFIGURATION and
            // TICKETSYNCCONFIGURATION.
            configObj.Value = "";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_TICKETFILTERCONFIGURATION_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Json;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = true;
            configObj.NameKey = "HANDLERSETTINGNAME_TICKETFILTERCONFIGURATION";
            configObj.DisplayOrder = 2;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //Allow Manual Investigation Entry
            configObj = new ConfigurationVariableDto();
            configObj.Name = "ALLOWMANUALENTRY";
            // Like the other Boolean switches, this one defaults to "FALSE", so the option starts
            // off unless a stored value overrides it.
            configObj.Value = "FALSE";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_ALLOWMANUALENTRY_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Boolean;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_ALLOWMANUALENTRY";
            configObj.DisplayOrder = 15;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            //UPdate Handler on first Handle
            configObj = new ConfigurationVariableDto();
            configObj.Name = "UPDATEHANDLERONHANDLE";
            // This Boolean also defaults to "FALSE" and is visible and not advanced, like the
            // reminder switches.
            configObj.Value = "FALSE";
            configObj.NamespaceFqdn = this.GetType().Namespace;
            configObj.HelpContextKey = "HELP_UPDATEHANDLERONHANDLE_CONFIGURATION";
            configObj.ValueType = ConfigurationValueType.Boolean;
            configObj.LastChangedDate = DateTime.Now;
            configObj.IsEncrypted = false;
            configObj.IsSettingVisible = true;
            configObj.IsAdvanced = false;
            configObj.NameKey = "HANDLERSETTINGNAME_UPDATEHANDLERONHANDLE";
            configObj.DisplayOrder = 9;
            configObj.IsEnvironmentDependant = EnvironmentDependancyStatus.None;

            configurationSettings.Add(configObj);

            // The caller receives the freshly built list of twenty-one entries, typed as IList, in
            // the order the blocks above added them. Entries added to or removed from it do not
            // affect the next call, which builds a new list.
            return configurationSettings;
        }
    }
}
