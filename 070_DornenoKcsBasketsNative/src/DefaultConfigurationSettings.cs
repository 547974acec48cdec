/*
 * Builds the default set of configuration variables for the baskets handler as a fresh list of
 * ConfigurationVariableDto objects, one per setting, each tagged with this type's namespace so the
 * entries are grouped under it. GetSettingsList is the only working member: it has no branches, so
 * every call yields the same 25 entries in the same order, differing only in their LastChangedDate
 * stamps. The first seven entries are general handler switches with fixed display positions 1 to
 * 7. They are followed by document template file paths and one HTML template, whose display
 * positions come from a running counter that starts at 8.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Baskets.Native
{
    /// <summary>
    /// Default configuration settings
    /// </summary>
    [Schema(ClassType.General)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list built by the latest GetSettingsList call and is the same instance that
        /// call returned, so changes a caller makes to the returned list are visible through this
        /// field until the next call replaces it. It is null until GetSettingsList has run once.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DefaultConfigurationSettings()
        { }

        /// <summary>
        /// returns the settings list
        /// </summary>
        /// <returns>Settings list</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list is created on every call instead of appending to the old one, so repeated
            // calls do not pile up duplicate entries. The previous list, if any, is left as the
            // caller received it.
            settingsList = new List<ConfigurationVariableDto>();

            //variables
            ConfigurationVariableDto configurationVariableDto = new ConfigurationVariableDto();
            // First entry, a Boolean on/off switch for the handler, placed at display position 1
            // and marked advanced.
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "TRUE";
            // GetType() returns the runtime type, so a subclass declared in another namespace
            // would tag every entry with that namespace instead of this one. All 25 entries use
            // the same expression, so they always share one namespace value.
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            // DateTime.Now is read again for each entry and gives local time, so the entries of
            // one list can carry slightly different timestamps.
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            // This switch and the four entries after it are the only ones marked as not
            // environment dependent. SCANPATH, ENABLESIMULATORMODE, every template path and
            // DOMAINTEMPLATE are marked True.
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            // Entries are added in the same order as their DisplayOrder values. A caller reading
            // the list in sequence therefore sees them in display order, apart from the single gap
            // left further down.
            settingsList.Add(configurationVariableDto);

            // The local variable is pointed at a new instance before each entry is filled. If the
            // same object were reused, every list slot would hold one shared reference and only
            // the last entry's values would survive.
            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 2. This is one of only two entries marked IsAdvanced = false, the
            // other being SENDERMAILADDRESS, and it starts with an empty value.
            configurationVariableDto.Name = "EMAILBASKETSIGNATURE";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_EMAILBASKETSIGNATURE_CONFIGURATION";
            // Typed as Html, the same value type that DOMAINTEMPLATE uses at the end of the list.
            configurationVariableDto.ValueType = ConfigurationValueType.Html;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_EMAILBASKETSIGNATURE";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 3. It is not advanced and starts with an empty value.
            configurationVariableDto.Name = "SENDERMAILADDRESS";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_SENDERMAILADDRESS_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            // This is the only entry in the whole list created with IsEncrypted = true. Code that
            // handles encrypted values meets exactly one such setting here.
            configurationVariableDto.IsEncrypted = true;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SENDERMAILADDRESS";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "TEMPLATEFORMAT";
            // The default is taken from the string form of DocumentFormat.Pdf rather than a
            // literal. The stored default therefore follows that value's text form, while
            // ValueType stays a plain String.
            configurationVariableDto.Value = DocumentFormat.Pdf.ToString();
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            // The help key spelling is not derived from Name. Anything that looks the key up must
            // use the exact string written here.
            configurationVariableDto.HelpContextKey = "HELP_TEMPLATEFORMATE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_TEMPLATEFORMAT";
            configurationVariableDto.DisplayOrder = 4;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 5. This is the first entry flagged as environment dependent, and it
            // starts with an empty value.
            configurationVariableDto.Name = "SCANPATH";
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_SCANPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_SCANPATH";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 6, a Boolean switch whose default text is "False". That casing
            // differs from the "TRUE" used by HANDLERENABLED, so any parser of these values must
            // accept both casings to read the two defaults the same way.
            configurationVariableDto.Name = "ENABLESIMULATORMODE";
            configurationVariableDto.Value = "False";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ENABLESIMULATORMODE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Boolean;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ENABLESIMULATORMODE";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "LOGGINGLEVEL";
            // The default is the text "0", stored as a string like every other value, with the
            // dedicated LoggingLevel value type rather than a numeric type.
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.LoggingLevel;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            // Display position 7 is the last fixed position. From here on the order comes from the
            // displayOrder counter.
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

            settingsList.Add(configurationVariableDto);

            //Setting displayorder of document types while keeping it at the end of the list
            int displayOrder = 8;

            // Display position 8, the first template path. The counter's post-increment hands out
            // 8 and leaves displayOrder at 9 for the next entry.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "PERSONTEMPLATEPATH";
            // The default is a bare file name with no folder part.
            configurationVariableDto.Value = "Person.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_PERSONTEMPLATEPATH_CONFIGURATION";
            // StringExistingFile is used for every template path entry from here through
            // ASSIGNMENTTEMPLATEPATH.
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_PERSONTEMPLATEPATH";
            // The post-increment assigns the current counter value and then raises it by one.
            // Inserting a new template entry between two others shifts every later position up by
            // one, with no edit needed on those later entries.
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 9.
            configurationVariableDto.Name = "CASETEMPLATEPATH";
            configurationVariableDto.Value = "Case.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CASETEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CASETEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 10.
            configurationVariableDto.Name = "DOCUMENTTEMPLATEPATH";
            configurationVariableDto.Value = "Document.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_DOCUMENTTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_DOCUMENTTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 11.
            configurationVariableDto.Name = "ADDRESSTEMPLATEPATH";
            configurationVariableDto.Value = "Address.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ADDRESSTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ADDRESSTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 12.
            configurationVariableDto.Name = "ORGANIZATIONTEMPLATEPATH";
            configurationVariableDto.Value = "Organization.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ORGANIZATIONTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ORGANIZATIONTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 13. The default file name "FAQ.docx" does not follow the setting
            // name the way the other template defaults do.
            configurationVariableDto.Name = "QUESTIONANSWERTEMPLATEPATH";
            configurationVariableDto.Value = "FAQ.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_QUESTIONANSWERTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_QUESTIONANSWERTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 14.
            configurationVariableDto.Name = "PRODUCTTEMPLATEPATH";
            configurationVariableDto.Value = "Product.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_PRODUCTTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_PRODUCTTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 15.
            configurationVariableDto.Name = "EMPLOYEETEMPLATEPATH";
            configurationVariableDto.Value = "Employee.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_EMPLOYEETEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_EMPLOYEETEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 16. Its HelpContextKey and NameKey use a different stem from its
            // Name, so lookups by key and lookups by name need the separate strings written here.
            configurationVariableDto.Name = "CONTACTMOMENTTEMPLATEPATH";
            configurationVariableDto.Value = "ContactMoment.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CONTACTHISTORYTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONTACTHISTORYTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 17.
            configurationVariableDto.Name = "CALLBACKNOTETEMPLATEPATH";
            configurationVariableDto.Value = "CallbackNote.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CALLBACKNOTETEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CALLBACKNOTETEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 18.
            configurationVariableDto.Name = "APPOINTMENTTEMPLATEPATH";
            configurationVariableDto.Value = "Appointment.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_APPOINTMENTTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_APPOINTMENTTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 19.
            configurationVariableDto.Name = "NOTETEMPLATEPATH";
            configurationVariableDto.Value = "Note.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_NOTETEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_NOTETEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 20. This is the last entry before the counter is bumped without
            // being used.
            configurationVariableDto.Name = "CASETYPETEMPLATEPATH";
            configurationVariableDto.Value = "CaseType.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CASETYPETEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CASETYPETEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            // This extra increment is not assigned to any entry. The counter goes from 21 to 22,
            // so no setting in the list gets display position 21, and CUSTOMENTITYTEMPLATEPATH
            // starts at 22.
            displayOrder++;

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 22, the first entry after the unused position 21.
            configurationVariableDto.Name = "CUSTOMENTITYTEMPLATEPATH";
            configurationVariableDto.Value = "CustomEntity.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CUSTOMENTITYTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CUSTOMENTITYTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 23.
            configurationVariableDto.Name = "REPORTIMPROVEMENTTEMPLATEPATH";
            configurationVariableDto.Value = "ReportImprovement.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_REPORTIMPROVEMENTTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_REPORTIMPROVEMENTTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 24.
            configurationVariableDto.Name = "TICKETTEMPLATEPATH";
            configurationVariableDto.Value = "Ticket.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_TICKETTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_TICKETTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 25. This is the last entry of type StringExistingFile.
            configurationVariableDto.Name = "ASSIGNMENTTEMPLATEPATH";
            configurationVariableDto.Value = "Assignment.docx";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_ASSIGNMENTTEMPLATEPATH_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.StringExistingFile;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_ASSIGNMENTTEMPLATEPATH";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            settingsList.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            // Display position 26, and the final entry of the list. Being built last, it stays
            // after all template paths, as the earlier comment about keeping entries at the end
            // intends. Anything added after it would continue the counter from 27.
            configurationVariableDto.Name = "DOMAINTEMPLATE";
            // The default is a full HTML page held in a verbatim string. Its attributes are quoted
            // with single quotes, so no doubled double quotes are needed inside the literal. The
            // header table carries an inline base64 PNG image and fixed contact text. The body
            // prints {{DomainDto.Type}} as a heading. A {% for %} loop then emits one table row
            // per item in DomainDto.FieldDataList, showing that item's Title and Data, so the
            // rendering step must supply an object with those member names.
            configurationVariableDto.Value = @"<html> <head>     <style>         body, p, td, th, div {             font-family: Tahoma;             font-size: 9pt;         }     </style> </head> <body>     <table>         <tr>             <td style='padding:10px;border-right: 1px dotted black;width:30%'>                 <img style='height:60px;width:100%;' src='data:image/png;base64, iVBORw0KGgoAAAANSUhEUgAAAQUAAAA0CAIAAAAMpbp6AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAAEnQAABJ0Ad5mH3gAAAxQSURBVHhe7Z2JXxNJFsf583Z2dBQ88UJBxfsWDxQQEJAAilyirigMoi73Dc444gVEUHBQES9gRhAFcTyAD6t89iVVvK68dDoH3ZXsbH/nN/WpvHpd71Hp6urudGLQzCzfv3/nNbM+i1ln/P/Ug3zbjGHWGWad8TeoK+uDiYmJOR9MTBTM+WBiomDOBxMTBZX5sD/qsGTFJyRlZeUWFRW/evWaJ2EMk5OTECUlJY0k4Ili4xL/deEi78gzxsfHb7bcKr58JSMjk/Smu0rLKnhUd7S2tpdXVJ3JP38s/jjpxAclJafm5Z2tb2iCseUBvOd+R+eZM+fijiWSziVocnKKJ2GH318Sy3/88JMftWv3/jt37zlnNffyw4cPW7ftIuG81fGkE9pRsKyurl0XHkk2N049PU+084Hy3r22qKjDZEO9FLJoeU5u/p9/vtHOwbk8efI06UqaLGknST4q60OqJYNsJl9wtODZ6EdMbDyJ4psaG5t5jy5obTVwt1MVhOOxXTAwMGiR8raGrgirrKzmUT0Aji+kB5lqar7O85hF5fOHkZF3MTH67DpzER6JGXOs5+ScIf37rKKiy6xP1jkg1q3Wjh/nBZNNDNW27bu7ux9p/O3v34/OfWH0SjBEGvnw2sxMXV0D2VCmMjOzIQeSm8vr6f7+ARhlOaquqUtPP7Vh4xaSMUwJns3cIOHmLt6vE48fP10eulr8E+bND0lISIb9g/Sgl16+fMVju2BiYuLAwWgxJdDh6Njz5wvgvJT05oOuXi1NSExeuWodCcGOGtrATEb/8IhI40bJWR8/fuRJOBJY95fgOg8HiMmTYQ0QxsbG1m/YLCZfcLEQTlR4s59IPJ4iphQbm9Da1s7bdCUnl67AsNvxNjV6e5+Jzlbrfd7gVwLufqv1fseq1eHiSLW3B8RIueXK1X+LadfU1vMG/9HZ+VBMSa/11hUVjocz7auaqqoa9Ny9J4pb/U3AzQcA1nEcKdAp+3legDM1NSUuDgGyrIm3RmJi47nVSK5eK8WIII21KC3tJLrlnz3Prf7GNh88ufSRXI86oNyfWbZ8FdpZBQi0OqwGmPDC4KVv3gwx+1z6nGP92bM+TAn0280WZmcOgEH1zVt2YNDM0zloZxWA1deErUe3lpbbaGf4q67y+UMglB0dnThYoE+fPmn7+70U7xtmZeVqeEorS0srMKXtO/ZoeOpb1gp3jVzF7R8YQB/Qu3fvnX38Ugbi+RJDHC+/X5W6ZdVq5QbLrVt3uNWviFP07LkL3Go8Xd2PMO7q1eHc6khT03X0gfWEWwOA/435AEPMrQHJkydPxWxHR8d4g19ZuWotpnTnzj1uNR5xPsybH8KtjqRnZKJPVnYetwYAbuZDRWV1W5uVv5ALjhcowNeHsjLlzGS/u4+K5UCm6NjYB95gPPX1jRg3Yv1mbnVEvHj49cZNbg0A3MwHlnHRz7Lvlnz+/BnHCwTXD7whIBHPTAouFnGrXxGnaNQBqVM0P/88hk45kcatjqADaGTkHbcGAFrzQfzEpLPzIbdKAdZ3DL1ocSi3BipLlq7EbP21nBISEpMxpUuXfuZWKcA1NIYuL6/kVkfQAcRNgYHW/SVxosMSoeGpe5mbm4+hj8Uf1/D0e0nOTP76y7aUafjLKRcvCcWUrNYODU99y6mpKYwL6nv+QtVT9Ol91qfq45dSa30IE07yJJ8ybdq8HUOXV1RxqyaQodHikRwpK6/EVKMORHOrXyFT9MuXL7zBeMRPxGHZ5FYn0tNPoVtwyDKLJYMMtS4qLavo7Hzg1fmY1nzAjEHaz6Loy/j4uBj6uf0Yo01ra7u4iRHq63vOgzkSG5uAPvAecKtfKS0tx5QkT9HComIMzRZ2Vbq6lHtQEnTO49vNLueD1Xofu/vhnwu4VQotLbcxdOiKNdzqmtHR0RUrlXuLRmhj5FYezIkFC5eg24MHXdzqV44cjcOUJE/Rw4djMLT2wi5e8UtQqiWDB9bE5XwQV7SDh45yqxSys/MwdHxCMre6JjZOOUIbJFd7FTkzgbNn3uBXflqwCFN62NXNrVJYvGQFhna7sF+//qvzQ/7GqcKDE2+X80G8eCgpucatUhAfi3d78cDOFI1Wf/8Aj+dIyZVrmGqAXDz09DzGlEDT09O8wXiePu3FuCtXreNWdwwO/tHY2EwGXBedPp2D+YDC1m7gIV1ju79kBy6uFU1P/0fs6PHjJ8TBOI2+HxVDwzGGJ6gC3Va+Dh48gqnCqTPPy8lNZ82oi1FcXIIpwRQFf4ZDD9py7NZzlZUptxYSk06QVn8JUwLZ9mQnBxAC88FpOL7bFjLsYv78ENJqqG7cuImh14Stp+0OkDYd5BXgjqmCurq6yeD6hf3CV7dtj53rlxD76zSUnJKGoWFhJ60SxCDGNWERmNXQ0BBpBYkEffum7FhYTxMuHo4ciVP1MaieI3zykJximTV//wb/QcXON/sGjNm6zcmT/rXrDF6zj5Y9rN2KdjtQHxv7gKmC7O4zQjfUn9cMrotn5LYpCvnP4nOfANThBRP7G53rEes3YWjbwq7mY2jdOU+YAJgS6OvEBLOLPvbtbIBZfX0IW6tcPFy7VkpaDdXOXfswdFVVLW13CfHzUQ7gmBH7LC9fvsJUYcTcuUtCvKIdfvuWWwXEPL1KlWxINDAwiHHDIyJJqxwxREt9QxNmBQuF2IQSUZkPo6Nj2AWot/cZcTBOIyMjYugXL15SF5cQPx/lgKsxmwVORjFVOEtx5y6JefNDMCtuEhCTRHkI2YpIPMe2WE6SVjliiJaUE+mYVWqaelYiKvOhqVl5Nj04eClpNVTiJw+w7pO8bXLaRF85IAZWA46+mO3y0NWiu6rkIK7trx1vi5F8UJ5DNhQlPmJTV9dAWuWIIVrWhW/ErOrrG8UmlIjKfBAvHmJjE0iroTqVmY2hMzIySauO0oXp6WnMFoQ7nzjWREYDIXbvicKU4GwBg2IOonyA9IASH+N7/bqftMoRA1/29zt8C29w8A9sciWV+SAeYErLKkircSLf9719+y5x0FF6QW/m2BHHl8hoIASkgSkdjTmGQTEHIm8hmzOJvyx26NBR0ipNDHwpfnM1ImIT2jUUxO6fiCV2AbJ9xOjYykp2N8aL0la4KcW7dTt27tXw9Lx0zpyXtkYdSvJzErbjot2umo9qD7qXjx71iCkVFhZjq15ZkR7gr46M3IYRG+yLEvExrtTIUzzTgYsHDU8sg2DnIMIuQKQJBZt7J9oB1dlzF8S45eWVxME30dconXj+4mVwyDIxc9g5wE6iMUlj376DYkp37/Ivi5J8mHxA3Nw2GTYpkyE8YtPU1JToYLQ02Bi5FRODFYxbNXEzH2yPtTo5gOju7la0A0WPfu9JSHT4DTm4kh77ME7cnCW+EKoOoq9R+lFSojyywcTO2p0lDfFZTKaCgkKSDMoHcNva2nrx0y4QLEfYKkeuaG1zeOSZHafcojIfoo/EYi8w9Wtq69lPXuqrtjYr7ElkJoBCV6x58rSXJEW2lSk+Tpo4P1AYHhF5PDm1vKKK9DZ39fU99+TbsxcuXCIprVgZBpcTsL+SDn3QbzdboP/oaGU/YcrPP0/eOFGkE0PV3PxLovAl3i1bd/JxcYfKfHj4sBs7kqwf5wV3dDwgGU1MThI3OQoOWTo0PMzHSZOPHz+KzyBKkCffkRJ/w0KCLOmnyBsnKiVV+RxAvvI8/ucTVOYDKEW4tJUmOMrCGueUy8zAoPLBp0zt2evFj4r2DwxYhB9glCA4CvLYrrlQULgweCnZUHctWhxacLGIvGuiGhqVD4nla8/eA1+/fuUj4g71+QAqL6c/tW2cXM0EJvg/8bgf/tWMu3db2RgBJCUmZ6zWjviEJNKPQWI3jtzy6tXr01k5sNaRzfVSdk6+2/v60sbEWamWDDie8rHwAK3viw4Pv21q/iUt7VRU1GHdFReXWHz5Smtr+/DwMBk+IkZh0WXSg3HKyTkDifHA3vPmzRBkezorD/YD0rOOghA8ngd8/TpRU1OXm3cuKTmV9OODTqSmV1RWw3n1+Pg4D+CaiYlJsrkEwTSAA3pn5wOehMfw+cDuvzI8qbO7v0xi3Vt/T+r2KsesM8w6Q/e61vqgAWytKlcQN69kYiINcz6YmCiY88HERCHQ54OJiUwCaD6YmPidIHZlbZZmaZZQ+rg+mJj8LTHng4nJLDMz/wUvlpZbsXpMoQAAAABJRU5ErkJggg=='/>             </td>             <td style='padding:10px;border-right: 1px dotted black;width:35%'>                 <b>Bezoekadres:</b><br />                 Voorbeeldstraat 1 <br />                 1234 AB Voorbeeldstad<br />                 <br />                 <br />                 <b>Postadres</b><br />                 Postbus 100<br />                 1230 AB Voorbeeldstad<br />             </td>             <td style='padding:10px;width:35%'>                 <b>Telefonisch bereikbaar</b><br />                 Tel:  +31 (0) 00 000 00 00<br />                 Fax: +31 (0) 00 000 00 01<br />                 E-mail: <a href='mailto:info@company.example'>info@company.example</a><br />                 <br />                 <br />                 <b>Customer Support</b><br />                 +31 (0) 00 000 00 02 | <a href='mailto:customersupport@company.example'>customersupport@company.example</a><br />             </td>         </tr>     </table>     <div style='border-bottom: 3px solid black;width:100%'></div>     <br />     <b>{{DomainDto.Type}}</b>     <br /><br />     <table border='0' cellpadding='0' cellspacing='0'>         {% for fieldData in DomainDto.FieldDataList %}         <tr>             <td style='padding: 5px; width: 25%'>{{fieldData.Title}}</td>            <td style='padding: 5px; width: 75%'>{{fieldData.Data}}</td>         </tr>         {% endfor %}     </table> </body> </html>";
            configurationVariableDto.NamespaceFqdn = GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_DOMAINTEMPLATE_CONFIGURATION";
            // Typed as Html, like EMAILBASKETSIGNATURE. Unlike that entry, this one is advanced
            // and environment dependent.
            configurationVariableDto.ValueType = ConfigurationValueType.Html;
            configurationVariableDto.LastChangedDate = DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_DOMAINTEMPLATE";
            configurationVariableDto.DisplayOrder = displayOrder++;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.True;

            // After this add the list holds 25 entries: seven with fixed positions 1 to 7,
            // thirteen template paths at 8 to 20, and five entries at 22 to 26.
            settingsList.Add(configurationVariableDto);
           
            // Returns the same list instance now stored in the field rather than a copy, so the
            // caller and the field share it.
            return settingsList;
        }
    }
}
