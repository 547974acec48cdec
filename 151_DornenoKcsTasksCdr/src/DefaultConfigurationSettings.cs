/*
 * Produces the default configuration entries for a task-handling component as a list of
 * ConfigurationVariableDto objects. GetSettingsList puts a new empty list in the settingsList
 * field and calls SetSettings. SetSettings then creates one DTO per setting, fills in its name,
 * value, value type, keys, display order and flags, and appends it. The values range from plain
 * subjects, greetings and on/off switches to paired XSLT stylesheets: a main stylesheet reshapes a
 * task, callback note, appointment, information request or report improvement, and a content
 * stylesheet renders HTML from the elements the main one emits. The field is the only shared
 * state, so SetSettings depends on GetSettingsList assigning it first.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Implements IDefaultConfigurationSettings through GetSettingsList alone. The empty
    /// constructor leaves settingsList null, so an instance holds no entries until GetSettingsList
    /// runs. After that it holds only the list built by the most recent call.
    /// </summary>
    [Schema(ClassType.Transactional)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Target list that SetSettings appends to. It is null after construction and gets a new
        /// empty list at the start of each GetSettingsList call, so a list returned earlier is not
        /// extended by a later call. SetSettings reaches the list through this field rather than a
        /// parameter, so a GetSettingsList call on an instance has to finish before another starts;
        /// otherwise entries could be appended to whichever list the field holds at that moment.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Constructor
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// This method returns the component configuration settings list
        /// </summary>
        /// <returns>IList<ConfigurationVariableDto></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call keeps results independent. If this reset were removed, a
            // second call would append a second full set of entries to the list from the first
            // call, and every Name would appear twice.
            this.settingsList = new List<ConfigurationVariableDto>();
            // Has to run after the assignment above. SetSettings dereferences settingsList on its
            // first Add, so on an instance whose field was never assigned it would throw
            // NullReferenceException.
            this.SetSettings();

            // Returns the entries in the order they were added, which is not sorted by
            // DisplayOrder. For example, the first entry added has DisplayOrder 14, while
            // HANDLERENABLED, with DisplayOrder 1, is the ninth entry added. A caller that needs
            // display order has to sort the list itself.
            return this.settingsList;
        }

        /// <summary>
        /// Set List of Configuration Variables
        /// </summary>
        private void SetSettings()
        {
            // One local variable is reused for every entry. Each block below assigns a new
            // ConfigurationVariableDto to it before setting any property, so values set for one
            // entry never carry over into the next. Keep that pattern when adding a setting: start
            // with a new DTO, set its properties, then Add.
            ConfigurationVariableDto configurationVariable = new ConfigurationVariableDto();

            // First half of the callback-note pair. This stylesheet matches a CallbackNoteDto
            // element and reads paths under Properties plus a sibling CallbackNoteDetails element,
            // which is the shape EMAILCALLBACKNOTEDTOMAINXSLTTEMPLATE below emits. Renaming or
            // moving an element in either stylesheet needs the same change in the other. Otherwise
            // the affected cell just renders empty, because xsl:value-of on a missing node yields
            // an empty string rather than an error.
            configurationVariable.Name = "EMAILCALLBACKNOTEDTOCONTENTXSLTTEMPLATE";
            // The optional rows use xsl:if to compare a node-set with the empty string. In XPath
            // 1.0 that test is true when at least one selected node has non-empty text, so a
            // missing Representative element and an empty one both drop the row. The two history
            // rows appear if any TaskHistoryDto has a non-empty Reason or ReasonFreeText. However,
            // xsl:value-of prints only the first matching node in document order, so with several
            // history entries the text shown is the first entry's, even if that one is empty.
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                                          "     <xsl:template match=\"CallbackNoteDto\">" +
                                          "         <html>" +
                                          "             <head>" +
                                          "                 <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style>" +
                                          "             </head>" +
                                          "             <body>" +
                                          "                 <p> Er is een terugbelnotitie voor u aangemaakt.</p>" +
                                          "                 <table>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Naam Persoon/Organisatie:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:value-of select=\"Properties/CustomerOrOrganizationName\"/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <xsl:if test=\"Properties/Representative != ''\">" +
                                          "                         <tr>" +
                                          "                             <td>" +
                                          "                                 <b>Vertegenwoordiger:</b>" +
                                          "                             </td>" +
                                          "                             <td>" +
                                          "                                 <xsl:value-of select=\"Properties/Representative\"/>" +
                                          "                             </td>" +
                                          "                         </tr>" +
                                          "                     </xsl:if>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Adres:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:value-of select=\"Properties/ContactAddress\"/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Telefoonnummer klant:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:value-of select=\"Properties/ContactPhoneNumber\"/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Omschrijving vraag:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:value-of select=\"Properties/CustomerQuestion\"/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td colspan=\"2\">" +
                                          "                             <hr/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Terugbellen op:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:call-template name=\"date\">" +
                                          "                                 <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenStartDate\"/>" +
                                          "                             </xsl:call-template>" +
                                          "                Tussen <xsl:call-template name=\"time\">" +
                                          "                                 <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenStartDate\"/>" +
                                          "                             </xsl:call-template> en <xsl:call-template name=\"time\">" +
                                          "                                 <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenEndDate\"/>" +
                                          "                             </xsl:call-template>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Aangemaakt door:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:value-of select=\"Properties/CreatedBy/StringRepresentation\"/>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <tr>" +
                                          "                         <td>" +
                                          "                             <b>Aangemaakt op:</b>" +
                                          "                         </td>" +
                                          "                         <td>" +
                                          "                             <xsl:call-template name=\"datetime\">" +
                                          "                                 <xsl:with-param name=\"dateValue\" select=\"Properties/CreatedDate\"/>" +
                                          "                             </xsl:call-template>" +
                                          "                         </td>" +
                                          "                     </tr>" +
                                          "                     <xsl:if test=\"Properties/TaskHistoryList != '' and Properties/TaskHistoryList/TaskHistoryDto != '' and Properties/TaskHistoryList/TaskHistoryDto/Reason != ''\">" +
                                          "                         <tr>" +
                                          "                             <td>" +
                                          "                                 <b>Doorgestuurd reden:</b>" +
                                          "                             </td>" +
                                          "                             <td>" +
                                          "                                 <xsl:value-of select=\"Properties/TaskHistoryList/TaskHistoryDto/Reason\"/>" +
                                          "                             </td>" +
                                          "                         </tr>" +
                                          "                     </xsl:if>" +
                                          "                     <xsl:if test=\"Properties/TaskHistoryList != '' and Properties/TaskHistoryList/TaskHistoryDto != '' and Properties/TaskHistoryList/TaskHistoryDto/ReasonFreeText != ''\">" +
                                          "                         <tr>" +
                                          "                             <td>" +
                                          "                                 <b>Opmerking:</b>" +
                                          "                             </td>" +
                                          "                             <td>" +
                                          "                                 <xsl:value-of select=\"Properties/TaskHistoryList/TaskHistoryDto/ReasonFreeText\"/>" +
                                          "                             </td>" +
                                          "                         </tr>" +
                                          "                     </xsl:if>" +
                                          "                 </table>" +
                                          "                 <p>" +
                                          "                     <a>" +
                                          "                         <xsl:attribute name=\"href\">" +
                                          "                             <xsl:value-of select=\"CallbackNoteDetails\"/>" +
                                          "                         </xsl:attribute> Details lezen in klantcontact systeem" +
                                          "                     </a>" +
                                          "                     <p>" +
                                          "             U kunt deze terugbelnotitie afhandelen in het klantcontactsysteem door op bovenstaande link te klikken." +
                                          "             U kunt er ook voor kiezen om een antwoord sturen op deze email (reply/beantwoorden). Zet in uw beantwoording kort en bondig de uitkomst van uw klantcontact. Hiermee wordt uw taak automatisch afgehandeld." +
                                          "           </p>" +
                                          "                 </p>" +
                                          "                 <p>" +
                                          "          Met vriendelijke groet," +
                                          "        </p>" +
                                          "                 <p> Klant Contact Centrum</p>" +
                                          "             </body>" +
                                          "         </html>" +
                                          "     </xsl:template>" +
                                          "     <xsl:template name=\"date\">" +
                                          "         <xsl:param name=\"dateValue\" />" +
                                          "    <xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/>" +
                                          "     </xsl:template>" +
                                          "     <xsl:template name=\"datetime\">" +
                                          "         <xsl:param name=\"dateValue\" />" +
                                          "  <xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/><xsl:text> </xsl:text><xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/>" +
                                          "     </xsl:template>" +
                                          "     <xsl:template name=\"time\">" +
                                          "         <xsl:param name=\"dateValue\" />" +
                                          "    <xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/>" +
                                          "     </xsl:template>" +
                                          " </xsl:transform>";
            // GetType returns the runtime type, not the declaring class. This class is not sealed,
            // so a subclass declared in another namespace would stamp its own namespace here and
            // on every later entry. The value is this class's namespace only when the instance is
            // exactly DefaultConfigurationSettings.
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            // The help key and the NameKey below are standalone string literals and are not
            // derived from Name. Renaming the setting leaves both keys unchanged unless they are
            // edited alongside it. Many entries here follow the HELP_TASKHANDLERSCDR_ prefix plus
            // the setting name, as this one does.
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILCALLBACKNOTEDTOCONTENTXSLTTEMPLATE";
            // Marks the value as markup. The stylesheet is one concatenated C# literal, so it
            // compiles whatever it contains. An unclosed tag, or an unescaped ampersand or angle
            // bracket in the wording, would only surface when the stored value is parsed as XML.
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            // DateTime.Now is local time, read separately for each entry. Entries built in one
            // call can therefore differ by a few ticks, and a later call stamps identical values
            // with a newer time.
            configurationVariable.LastChangedDate = DateTime.Now;
            // Stored unencrypted. IsEncrypted is false on every entry this method creates,
            // including the identifier-like values further down.
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            // Flagged advanced like the other stylesheet entries. The subject, greeting and
            // signature entries below set IsAdvanced to false.
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILCALLBACKNOTEDTOCONTENTXSLTTEMPLATE";
            // DisplayOrder is independent of list position. This callback-note pair uses 14 and
            // 15, while the appointment pair added after it uses 11 and 12, so the pairs display
            // in the reverse of the order they are added.
            configurationVariable.DisplayOrder = 14;
            // EnvironmentDependancyStatus.No is set on every entry in this method, so none of
            // these defaults is marked as differing between environments.
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            // Appends the finished entry. Later blocks start from a new DTO, so nothing further
            // down changes this entry's properties.
            this.settingsList.Add(configurationVariable);

            // Starts the second half of the callback-note pair with a fresh DTO, so no property
            // set for the content stylesheet carries over.
            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet paired with the content stylesheet above. Its output (Properties,
            // Greeting, CallbackNoteDetails and Signature under a CallbackNoteDto root) uses the
            // names the content stylesheet reads, so the two are edited as a pair.
            configurationVariable.Name = "EMAILCALLBACKNOTEDTOMAINXSLTTEMPLATE";
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                                          "   <xsl:template match=\"CallbackNoteDto\">" +
                                          "     <CallbackNoteDto>" +
                                          "       <Properties>" +
                                          "         <xsl:copy-of select=\"./*\" />" +
                                          "       </Properties>" +
                                          "       <Greeting>" +
                                          "         <xsl:value-of select=\"Name\"/>" +
                                          "       </Greeting>" +
                                          "       <CallbackNoteDetails>" +
                                          "         <xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/callbacknote/</xsl:text><xsl:value-of select=\"Id\"/>" +
                                          "       </CallbackNoteDetails>" +
                                          "       <Signature>" +
                                          "         <xsl:value-of select=\"Signature\"/>" +
                                          "       </Signature>" +
                                          "     </CallbackNoteDto>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILCALLBACKNOTEDTOMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILCALLBACKNOTEDTOMAINXSLTTEMPLATE";
            // 15 places this main stylesheet directly after its content partner at 14.
            configurationVariable.DisplayOrder = 15;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            // Appointment content stylesheet. It reads its link from an element named
            // CallbackNoteDetails, and the appointment main stylesheet below fills that element
            // with an appointment path. The element name, not what it refers to, is what ties this
            // pair together.
            configurationVariable = new ConfigurationVariableDto();
            // Some Properties paths can match more than one node. For
            // MeetingRoomList/MeetingRoomDto/RoomName, XSLT 1.0 xsl:value-of prints only the first
            // match, so an appointment with two rooms shows the first room's name.
            // CurrentHandlerTextList prints as the concatenated text of that element and all of
            // its descendants.
            configurationVariable.Name = "EMAILAPPOINTMENTDTOCONTENTXSLTTEMPLATE";
            // The date row passes Properties/RequiredCallbackDate to the date template. Like every
            // copy in this method, the date, datetime and time templates cut fixed positions with
            // 1-based XPath substring and assume a yyyy-MM-ddTHH:mm layout: positions 9-10 are the
            // day, 6-7 the month, 1-4 the year, 12-13 the hour and 15-16 the minute. They print
            // dd-MM-yyyy, dd-MM-yyyy HH:mm and HH:mm. An empty or missing value still prints the
            // separators, so the cell shows two hyphens; a value in another layout prints shifted
            // fragments instead of failing.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='AppointmentDto'>" +
                                          "     <html>" +
                                          "       <head>" +
                                          "         <style>" +
                                          "          body, p, td, th, div { font-family: Tahoma; font-size: 9pt; }" +
                                          "          body { background-color: #e0e0e0; }" +
                                          "        </style>" +
                                          "       </head>" +
                                          "       <body>" +
                                          "         <p>" +
                                          "         Er is een afspraak voor u gemaakt." +
                                          "        </p>" +
                                          "         <table>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Klantnaam:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/ContactPerson'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Klant telefoonnummer:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/ContactPhoneNumber'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "   <tr>" +
                                          "             <td>" +
                                          "               <b>Email:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/ContactEmail'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "        <tr>" +
                                          "             <td>" +
                                          "               <b>Datum afspraak:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:call-template name='date'>" +
                                          "                 <xsl:with-param name='dateValue' select='Properties/RequiredCallbackDate'/>" +
                                          "               </xsl:call-template>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Behandelaar:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/CurrentHandlerTextList'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Vergaderruimte:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/MeetingRoomList/MeetingRoomDto/RoomName'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Betreft:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:value-of select='Properties/CustomerQuestion'/>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "         </table>" +
                                          "         <p>" +
                                          "           Meer informatie over deze afspraak kunt u vinden in het klantcontact systeem, <a>" +
                                          "             <xsl:attribute name='href'>" +
                                          "               <xsl:value-of select='CallbackNoteDetails'/>" +
                                          "             </xsl:attribute>klik op deze link om het KCS te openen." +
                                          "           </a>" +
                                          "         </p>" +
                                          "         <p>Met vriendelijke groet,</p>" +
                                          "         <p>Klantcontact centrum</p>" +
                                          "       </body>" +
                                          "     </html>" +
                                          "   </xsl:template>" +
                                          "   <xsl:template name='date'>" +
                                          "     <xsl:param name='dateValue' />" +
                                          "    <xsl:value-of select='substring($dateValue,9,2)'/>-<xsl:value-of select='substring($dateValue,6,2)'/>-<xsl:value-of select='substring($dateValue,1,4)'/>" +
                                          "   </xsl:template>" +
                                          "   <xsl:template name='datetime'>" +
                                          "     <xsl:param name='dateValue' />" +
                                          "  <xsl:value-of select='substring($dateValue,9,2)'/>-<xsl:value-of select='substring($dateValue,6,2)'/>-<xsl:value-of select='substring($dateValue,1,4)'/><xsl:text> </xsl:text><xsl:value-of select='substring($dateValue,12,2)'/>:<xsl:value-of select='substring($dateValue,15,2)'/>" +
                                          "   </xsl:template>" +
                                          "   <xsl:template name='time'>" +
                                          "     <xsl:param name='dateValue' />" +
                                          "    <xsl:value-of select='substring($dateValue,12,2)'/>:<xsl:value-of select='substring($dateValue,15,2)'/>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            // Rewrites every apostrophe in the literal as a double quote, so the single-quoted
            // attribute values become double-quoted. The replacement ignores context. An
            // apostrophe added to the visible wording would also turn into a double quote, and so
            // would an XPath empty-string literal such as != '' inside an attribute, which would
            // then break the attribute's quoting. Stylesheets written with \" escapes, such as the
            // callback-note pair above, skip this call.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAPPOINTMENTDTOCONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAPPOINTMENTDTOCONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 11;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for appointments and partner of the content stylesheet above. Its
            // link path differs from the callback-note one only in the /detail/appointment/
            // segment.
            configurationVariable.Name = "EMAILAPPOINTMENTDTOMAINXSLTTEMPLATE";
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "<xsl:template match='AppointmentDto'>" +
                                          "     <AppointmentDto>" +
                                          "       <Properties>" +
                                          "         <xsl:copy-of select='./*' />" +
                                          "       </Properties>" +
                                          "       <Greeting>" +
                                          "         <xsl:value-of select='Name'/>" +
                                          "       </Greeting>" +
                                          "       <CallbackNoteDetails><xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/appointment/</xsl:text><xsl:value-of select=\"Id\"/></CallbackNoteDetails>" +
                                          "       <Signature>" +
                                          "         <xsl:value-of select='Signature'/>" +
                                          "       </Signature>" +
                                          "     </AppointmentDto>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            // Same apostrophe-to-double-quote rewrite as for the content stylesheet. This literal
            // has no apostrophes in text content, so only attribute delimiters change.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAPPOINTMENTDTOMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAPPOINTMENTDTOMAINXSLTTEMPLATE";
            // 12 keeps this stylesheet directly after its content partner at 11 and after the
            // appointment subject at 10.
            configurationVariable.DisplayOrder = 12;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Plain String subject with no markup, so it is not flagged advanced. It is one of
            // several subject entries whose names line up with a template pair: appointment, task,
            // reminder, report improvement, information request and auto-handle each have their
            // own.
            configurationVariable.Name = "EMAILSUBJECT";
            configurationVariable.Value = "Er is een terugbelnotitie voor u";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILSUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILSUBJECT";
            configurationVariable.DisplayOrder = 36;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILAPPOINTMENTSUBJECT";
            // The appointment subject gets DisplayOrder 10, ahead of its two stylesheets at 11 and
            // 12, even though it is added after them.
            configurationVariable.Value = "Er is een Afspraak voor u gemaakt";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAPPOINTMENTSUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAPPOINTMENTSUBJECT";
            configurationVariable.DisplayOrder = 10;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILSIGNATURE";
            // The two lines are joined with Environment.NewLine, which is \r\n on Windows and \n
            // elsewhere, so the stored text depends on the platform that builds the list.
            // EMAILREPORTIMPROVEMENTSIGNATURE further down uses a literal \n, so its separator is
            // the same on every platform. In HTML, a line break inside a paragraph renders as
            // ordinary white space.
            configurationVariable.Value = "Met vriendelijke groet,"+ Environment.NewLine + "Klantcontact centrum";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILSIGNATURE";
            // Typed Xml even though the default text has no markup. The same typing is used for
            // the other multi-line text entries below.
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILSIGNATURE";
            configurationVariable.DisplayOrder = 37;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILGREETING";
            // The greeting includes its trailing comma. EMAILREPORTIMPROVEMENTGREETING further
            // down has the same wording without the comma, so the two are separate values and are
            // edited separately.
            configurationVariable.Value = "Beste collega,";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILGREETING";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILGREETING";
            configurationVariable.DisplayOrder = 35; 
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Master on/off switch for the handler's settings group. It is the only Boolean entry
            // in this method whose default is TRUE; every other switch here starts off.
            configurationVariable.Name = "HANDLERENABLED";
            configurationVariable.Value = "TRUE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            // Like several general switches below, its help key uses a _CONFIGURATION suffix
            // instead of the HELP_TASKHANDLERSCDR_ prefix; both forms are plain lookup strings.
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder 1 is the lowest value used in this method, so this switch leads any
            // list sorted by DisplayOrder.
            configurationVariable.DisplayOrder = 1;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for tasks. It matches AssignmentDto and reads its link from
            // AssignmentDetails, the element the task main stylesheet below emits. The
            // callback-note and appointment pairs use CallbackNoteDetails instead.
            configurationVariable.Name = "EMAILTASKCONTENTXSLTTEMPLATE";
            // This stylesheet declares only the datetime named template, which its single date row
            // calls. XSLT treats an xsl:call-template to an undeclared name as an error, and each
            // stored stylesheet stands alone. A new row that calls date or time therefore needs
            // that template copied in as well.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='AssignmentDto'>" +
                                          "     <html>" +
                                          "       <head>" +
                                          "         <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style>" +
                                          "       </head>" +
                                          "       <body>" +
                                          "         <p>Er is een taak voor u aangemaakt.</p>" +
                                          "         <table>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Aangemaakt op:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:call-template name='datetime'>" +
                                          "                 <xsl:with-param name='dateValue' select='Properties/CreatedDate'/>" +
                                          "               </xsl:call-template>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "         </table>" +
                                          "         <p>" +
                                          "           Er is een nieuwe taak voor u aangemaakt in het KCS. <a>" +
                                          "             <xsl:attribute name='href'>" +
                                          "               <xsl:value-of select='AssignmentDetails'/>" +
                                          "             </xsl:attribute>Klik op de link om de taak te bekijken" +
                                          "           </a>" +
                                          "         </p>" +
                                          "         <p>" +
                                          "          Met vriendelijke groet," +
                                          "        </p>" +
                                          "         <p>Dorneno KlantContactSysteem</p>" +
                                          "       </body>" +
                                          "     </html>" +
                                          "   </xsl:template>" +
                                          "   <xsl:template name='datetime'>" +
                                          "     <xsl:param name='dateValue' />" +
                                          "  <xsl:value-of select='substring($dateValue,9,2)'/>-<xsl:value-of select='substring($dateValue,6,2)'/>-<xsl:value-of select='substring($dateValue,1,4)'/><xsl:text> </xsl:text><xsl:value-of select='substring($dateValue,12,2)'/>:<xsl:value-of select='substring($dateValue,15,2)'/>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            // Apostrophes become double quotes here too. The task wording contains no apostrophes,
            // so only attribute delimiters change.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKCONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKCONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 22;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for tasks, paired with the content stylesheet above through
            // AssignmentDto, Properties and AssignmentDetails.
            configurationVariable.Name = "EMAILTASKMAINXSLTTEMPLATE";
            // Written without indentation, but that does not change the output. XSLT 1.0 strips
            // whitespace-only text nodes from a stylesheet, so this compact form and the indented
            // main stylesheets produce the same structure. The output wraps the input's children
            // in Properties, copies Name into Greeting and Signature into Signature, and builds
            // AssignmentDetails from the token, the /detail/assignment/ path and the Id.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "<xsl:template match='AssignmentDto'>" +
                                          "<AssignmentDto>" +
                                          "<Properties>" +
                                          "<xsl:copy-of select='./*' />" +
                                          "</Properties>" +
                                          "<Greeting>" +
                                          "<xsl:value-of select='Name'/>" +
                                          "</Greeting>" +
                                          "<AssignmentDetails><xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/assignment/</xsl:text><xsl:value-of select=\"Id\"/></AssignmentDetails>" +
                                          "<Signature><xsl:value-of select='Signature'/></Signature>" +
                                          "</AssignmentDto>" +
                                          "</xsl:template>" +
                                          "</xsl:transform>";
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKMAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 23;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILTASKSUBJECT";
            // Task subject at DisplayOrder 21, just ahead of its stylesheets at 22 and 23,
            // matching the subject-then-templates grouping used for appointments.
            configurationVariable.Value = "Er is een TAAK voor u";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKSUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKSUBJECT";
            configurationVariable.DisplayOrder = 21;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTTASKHANDLERID";
            // An identifier kept as an opaque String and stored as given. It is visible and
            // advanced, and sits at DisplayOrder 6 next to the handler type at 7.
            configurationVariable.Value = "6007529E1EA99840B5B410485BC635D0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTTASKHANDLERID";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTTASKHANDLERID";
            configurationVariable.DisplayOrder = 6;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTTASKHANDLERTYPE";
            // The default is the number 2 written as text. Its value type is HandlerType, as are
            // DEFAULTUSETIME, CALLBACKNOTESENDINGOPTION, CONFIGURECBNLIMITTODEPARTMENT,
            // LOGGINGLEVEL and DEFAULTSEARCHDATERANGE below. SENDTOTASKHANDLERTYPE, by contrast,
            // is typed Integer.
            configurationVariable.Value = "2";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTTASKHANDLERTYPE";
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTTASKHANDLERTYPE";
            configurationVariable.DisplayOrder = 7;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTANSWERS";
            // Two phrases joined by Environment.NewLine, so the separator between them depends on
            // the platform that builds the list. Code that splits this value into separate phrases
            // has to accept both \r\n and \n to handle both platforms.
            configurationVariable.Value = "Klantvraag beantwoord, geen verdere actie nodig" + Environment.NewLine + "Zaakstatus aan klant doorgegeven";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTANSWERS";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            // The NameKey carries SUCCESSFULL in its text while Name does not. Both are
            // independent literals, so neither follows a change to the other.
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SUCCESSFULLDEFAULTANSWERS";
            configurationVariable.DisplayOrder = 48;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTNOTFORMEREASONS";
            // Two phrases joined by Environment.NewLine, with the same platform-dependent
            // separator as DEFAULTANSWERS. Typed Xml like the other multi-line text entries.
            configurationVariable.Value = "Ik ben niet de juiste behandelaar voor deze taak" + Environment.NewLine + "Dit is geen taak voor onze afdeling";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTNOTFORMEREASONS";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTNOTFORMEREASONS";
            configurationVariable.DisplayOrder = 41;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTFAILEDATTEMPTREASONS";
            // Four phrases joined by three Environment.NewLine separators. On Windows the stored
            // value therefore contains three \r\n pairs; elsewhere it contains three \n
            // characters.
            configurationVariable.Value = "Klant neemt niet op" + Environment.NewLine + "Komt niet gelegen: later terugbellen" + Environment.NewLine + "Informatie verzamelen, nieuwe afspraak maken" + Environment.NewLine + "Klant komt langs";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTFAILEDATTEMPTREASONS";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTFAILEDATTEMPTREASONS";
            configurationVariable.DisplayOrder = 42;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ALLOWEDNUMBEROFFAILEDATTEMPTS";
            // An integer kept as the text 3. Like every number in this method, it is a string that
            // the Integer value type labels, not a parsed int.
            configurationVariable.Value = "3";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_ALLOWEDNUMBEROFFAILEDATTEMPTS";
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ALLOWEDNUMBEROFFAILEDATTEMPTS";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EXCHANGEWEBSERVICESENABLED";
            // Starts off. The entry is advanced and sits at DisplayOrder 50, apart from the
            // actionable-message group at 56 to 59.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EXCHANGEWEBSERVICESENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EXCHANGEWEBSERVICESENABLED";
            configurationVariable.DisplayOrder = 50;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ACTIONABLEMESSAGESENABLED";
            // First of the actionable-message entries, which occupy DisplayOrder 56 to 59 in the
            // order they are added here.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ACTIONABLEMESSAGESENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ACTIONABLEMESSAGESENABLED";
            configurationVariable.DisplayOrder = 56;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ACTIONABLEMESSAGESTESTENVIRONMENTENABLED";
            // Boolean default written as False; the other switches in this method use upper-case
            // TRUE or FALSE.
            configurationVariable.Value = "False";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ACTIONABLEMESSAGESTESTENVIRONMENTENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            // The only entry in this method created hidden; every other entry sets
            // IsSettingVisible to true.
            configurationVariable.IsSettingVisible = false;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ACTIONABLEMESSAGESTESTENVIRONMENTENABLED";
            configurationVariable.DisplayOrder = 57;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ACTIONABLEMESSAGEORIGINATORID";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ACTIONABLEMESSAGEORIGINATORID_CONFIGURATION";
            // String-typed with an empty default. It follows its test-environment switch at
            // DisplayOrder 58.
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ACTIONABLEMESSAGEORIGINATORID";
            configurationVariable.DisplayOrder = 58;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ACTIONABLEMESSAGEHANDLETIME";
            // An integer kept as the text 5. The entry carries no unit; it is the last
            // actionable-message entry and has the highest DisplayOrder in this method, 59.
            configurationVariable.Value = "5";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ACTIONABLEMESSAGEHANDLETIME";
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ACTIONABLEMESSAGEHANDLETIME";
            configurationVariable.DisplayOrder = 59;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SENDTASKREMINDERSAUTOMATICALLY";
            // Starts off. Its DisplayOrder 49 places it among the later general settings rather
            // than next to the reminder stylesheets at 25 to 29.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_SENDTASKREMINDERSAUTOMATICALLY";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SENDTASKREMINDERSAUTOMATICALLY";
            configurationVariable.DisplayOrder = 49;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for the batch reminder. It matches root rather than a single DTO,
            // and the batch reminder main stylesheet below emits that root shape.
            configurationVariable.Name = "EMAILTASKREMINDER1CONTENTXSLTTEMPLATE";
            // Emits one table row per CallbackNoteDto child, in document order. Inside the
            // for-each, position() numbers those rows from 1, so three notes give rows 1, 2 and 3
            // under the header, and a root with no notes gives a table holding only the header
            // row. Paths in the loop are relative to the current note, so each link reads that
            // note's own CallbackNoteDetails. The \t sequences are tab characters; where they sit
            // between elements they are whitespace-only text that XSLT 1.0 drops from the
            // stylesheet.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='root'>" +
                                          "     <html>" +
                                          "       <head>" +
                                          "         <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style>" +
                                          "       </head>" +
                                          "       <body>" +
                                          "         <p>U wordt verzocht de verlopen taken in de onderstaande lijst zo spoedig mogelijk af te handelen</p>" +
                                          "         <table border='1' cellpadding='0' cellspacing='0'>" +
                                          "           <tr style='height:30px; background-color:#34b7db; color:White;'>" +
                                          "             <td style='margin-left:5px;margin-right:5px;width:50px'>" +
                                          "               <b>Nr</b>" +
                                          "             </td>" +
                                          "             <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "               <b>Naam Persoon/Organisatie</b>" +
                                          "             </td>" +
                                          "             <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "               <b>Adres</b>" +
                                          "             </td>" +
                                          " \t\t\t<td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "               <b>Telefoonnummer klant</b>" +
                                          "             </td>" +
                                          " \t\t\t <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "               <b>Terugbellen op</b>" +
                                          "             </td>" +
                                          " \t\t\t<td style='margin-left:5px;margin-right:5px;width:400px'>" +
                                          "               <b>Omschrijving vraag</b>" +
                                          "             </td>" +
                                          " \t\t\t<td style='margin-left:5px;margin-right:5px;width:150px'>" +
                                          "               <b>Aangemaakt op</b>" +
                                          "             </td>" +
                                          " \t\t\t<td style='margin-left:5px;margin-right:5px;width:150px'>" +
                                          "               <b>Aangemaakt door</b>" +
                                          "             </td> " +
                                          "             <td style='margin-left:5px;margin-right:5px;width:400px'>" +
                                          "               <b>Open in Klantcontact Systeem</b> \t\t\t " +
                                          " </td>" +
                                          "           </tr>" +
                                          "           <xsl:for-each select='CallbackNoteDto'>" +
                                          "             <tr style='height:25px;'>" +
                                          "               <td style='margin-left:5px;margin-right:5px;width:50px'>" +
                                          "                 <xsl:value-of select='position()' />" +
                                          "               </td>" +
                                          "               <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "                <xsl:value-of select=\"Properties/CustomerOrOrganizationName\"/>" +
                                          "               </td>" +
                                          "               <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "                  <xsl:value-of select=\"Properties/ContactAddress\"/>" +
                                          "               </td>" +
                                          " \t\t\t  <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "                  <xsl:value-of select=\"Properties/ContactPhoneNumber\"/>" +
                                          "               </td>" +
                                          "               <td style='margin-left:5px;margin-right:5px;width:250px'>" +
                                          "                <xsl:call-template name=\"date\">" +
                                          "                   <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenStartDate\"/>" +
                                          "                 </xsl:call-template>" +
                                          "                  Tussen <xsl:call-template name=\"time\">" +
                    "                   <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenStartDate\"/>" +
                    "                 </xsl:call-template> en <xsl:call-template name=\"time\">" +
                    "                   <xsl:with-param name=\"dateValue\" select=\"Properties/CallBetweenEndDate\"/>" +
                    "                 </xsl:call-template>" +
                    "             </td>" +
                    " \t\t\t \t\t\t  <td style='margin-left:5px;margin-right:5px;width:400px'>" +
                    "                  <xsl:value-of select=\"Properties/CustomerQuestion\"/>" +
                    "               </td>" +
                    " \t\t\t  \t\t\t   <td style='margin-left:5px;margin-right:5px;width:150px'>" +
                    "                 <xsl:call-template name=\"datetime\">" +
                    "                   <xsl:with-param name=\"dateValue\" select=\"Properties/CreatedDate\"/>" +
                    "                 </xsl:call-template>" +
                    "               </td>" +
                    "                <td style='margin-left:5px;margin-right:5px;width:150px'>" +
                    "                <xsl:value-of select=\"Properties/CreatedBy/StringRepresentation\"/>" +
                    "                </td> " +
                    "\t\t\t                <td style='margin-left:5px;margin-right:5px;width:400px'>" +
                    "                 <a>" +
                    "                   <xsl:attribute name='href'>" +
                    "                     <xsl:value-of select='CallbackNoteDetails'/>" +
                    "                   </xsl:attribute>Details lezen in klantcontact systeem" +
                    "                 </a>" +
                    "               </td>" +
                    "             </tr>" +
                    "           </xsl:for-each>" +
                    "         </table>" +
                    "         <p>" +
                    "          Met vriendelijke groet," +
                    "        </p>" +
                    "         <p>Dorneno KlantContactSysteem</p>" +
                    "       </body>" +
                    "     </html>" +
                    "   </xsl:template>" +
                    "   <xsl:template name=\"date\">" +
                    "     <xsl:param name=\"dateValue\" />" +
                    "    <xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/>" +
                    "   </xsl:template>" +
                    "   <xsl:template name=\"datetime\">" +
                    "     <xsl:param name=\"dateValue\" />" +
                    "  <xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/><xsl:text> </xsl:text><xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/>" +
                    "   </xsl:template>" +
                    "   <xsl:template name=\"time\">" +
                    "     <xsl:param name=\"dateValue\" />" +
                    "    <xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/>" +
                    "   </xsl:template>" +
                    " </xsl:transform>";
            // The apostrophe rewrite turns the single-quoted border, cellpadding and style
            // attributes into double-quoted ones, matching the \" escapes already used in the row
            // cells.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKREMINDER1XSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKREMINDER1CONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 25;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for the batch reminder, paired with the root-matching content
            // stylesheet above.
            configurationVariable.Name = "EMAILTASKREMINDER1MAINXSLTTEMPLATE";
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'> " +
                                          "<xsl:template match='root'> <root>" +
                                          "   <xsl:for-each select='CallbackNoteDto'> " +
                                          "\t<CallbackNoteDto> " +
                                          "\t  <Properties> " +
                                          "\t\t<xsl:copy-of select='./*' /> " +
                                          "\t  </Properties> " +
                                          "\t  <Greeting> " +
                                          "\t\t<xsl:value-of select='Name'/> " +
                                          "\t  </Greeting> " +
                                          "\t  <CallbackNoteDetails><xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/callbacknote/</xsl:text><xsl:value-of select=\"Id\"/> " +
                                          "\t  </CallbackNoteDetails> " +
                                          "\t</CallbackNoteDto>" +
                                          "   </xsl:for-each>" +
                                          "   <Signature> " +
                                          "\t<xsl:value-of select='Signature'/>" +
                                          "   </Signature>" +
                                          " </root> </xsl:template> </xsl:transform>";
            // Same apostrophe rewrite; the \"Id\" escape already used double quotes, so after this
            // line the stored stylesheet uses double quotes throughout.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKREMINDER1MAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKREMINDER1MAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 26;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILTASKREMINDER1SUBJECT";
            // Subject for the batch reminder at DisplayOrder 24, just ahead of its stylesheets at
            // 25 and 26.
            configurationVariable.Value = "Vergeet niet deze taken af te handelen";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKREMINDER1SUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKREMINDER1SUBJECT";
            configurationVariable.DisplayOrder = 24;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "MAXIMUMREMINDERCOUNT";
            // An integer kept as the text 2. Typed Integer and shown among the non-advanced
            // settings.
            configurationVariable.Value = "2";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_MAXIMUMREMINDERCOUNT";
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_MAXIMUMREMINDERCOUNT";
            configurationVariable.DisplayOrder = 40;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ENABLEINDIVIDUALREMINDER";
            // Starts off. It sits at DisplayOrder 27, directly before the individual reminder
            // stylesheets at 28 and 29.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_ENABLEINDIVIDUALREMINDER";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ENABLEINDIVIDUALREMINDER";
            configurationVariable.DisplayOrder = 27;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for an individual reminder. Its wording is fixed text, including
            // a 2-day service term and two ways to finish the note. None of this is linked to
            // FIRSTREMINDERDAYS or any other entry, so changing those values leaves the sentence
            // as it is.
            configurationVariable.Name = "EMAILTASKINDIVIDUALREMINDERCONTENTXSLTTEMPLATE";
            // Matches a single CallbackNoteDto, not root, and uses \" escapes throughout, so no
            // apostrophe rewrite follows it. In the birth-date row, xsl:if wraps only the value
            // cell. The test uses the string value of each whole element, which is non-empty when
            // any descendant has text. When neither MainEntityObject nor its Details has text, the
            // row keeps just its label cell. DateOfBirth prints as stored, not through the date
            // template.
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"> " +
                    "<xsl:template match=\"CallbackNoteDto\"> " +
                    "<html> " +
                    "<head> " +
                    "<style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style> " +
                    "</head> " +
                    "<body> " +
                    "<p>Beste collega,</p> " +
                    "<p> Onlangs hebben wij je gevraagd onderstaande terugbelnotitie af te handelen. Dit heb je nog niet gedaan. De afspraak is om terugbelnotities binnen de afgesproken servicetermijn van 2 dagen af te handelen. Wij willen je vragen zo snel mogelijk terug te bellen en de terugbelnotitie af te handelen.</p> " +
                    "<table> " +
                    "<tr> " +
                    "<td> " +
                    "<b>Aangemaakt op:</b> " +
                    "</td> " +
                    "<td> " +
                    "<xsl:call-template name=\"datetime\"> " +
                    "<xsl:with-param name=\"dateValue\" select=\"Properties/CreatedDate\"/> " +
                    "</xsl:call-template> " +
                    "</td> " +
                    "</tr> " +
                    "<tr> " +
                    "<td> " +
                    "<b>Vraag klant:</b> " +
                    "</td> " +
                    "<td> " +
                    "<xsl:value-of select=\"Properties/CustomerQuestion\"/> " +
                    "</td> " +
                    "</tr> " +
                    "<tr> " +
                    "<td> " +
                    "<b>Klant/Organisatie:</b> " +
                    "</td> " +
                    "<td> " +
                    "<xsl:value-of select=\"Properties/CustomerOrOrganizationName\"/> " +
                    "</td> " +
                    "</tr> " +
                    "<tr> " +
                    "<td> " +
                    "<b>Geboortedatum:</b> " +
                    "</td> " +
                    "<xsl:if test =\"Properties/MainEntityObject != '' and Properties/MainEntityObject/Details != ''\"> " +
                    "<td> " +
                    "<xsl:value-of select=\"Properties/MainEntityObject/Details/DateOfBirth\"/> " +
                    "</td> " +
                    "</xsl:if> " +
                    "</tr> " +
                    "<tr> " +
                    "<td> " +
                    "<b>Telefoonnummer:</b> " +
                    "</td> " +
                    "<td> " +
                    "<xsl:value-of select=\"Properties/ContactPhoneNumber\"/> " +
                    "</td> " +
                    "</tr> " +
                    "</table> " +
                    "<p>Heb je de klant teruggebeld, dan kun je de terugbelnotitie op 2 manieren afhandelen:</p> " +
                    "<ul> " +
                    "<li> " +
                    "Als je ingelogd bent op je computer (in de Citrix-omgeving) klik op de volgende link: " +
                    "<a> " +
                    "<xsl:attribute name=\"href\"> " +
                    "<xsl:value-of select=\"CallbackNoteDetails\" /> " +
                    "</xsl:attribute>terugbelnotitie " +
                    "</a> " +
                    "</li> " +
                    "<li> " +
                    "<b>Ben je niet ingelogd of werkzaam op je mobiele telefoon/ipad: klik op beantwoorden en zet in het onderwerp wat je met de terugbelnotitie hebt gedaan.</b> " +
                    "</li> " +
                    "</ul> " +
                    "<p>Bedankt voor je medewerking!</p> " +
                    "<p> Met vriendelijke groet, </p> " +
                    "<p>Klantcontact centrum</p> " +
                    "</body> " +
                    "</html> " +
                    "</xsl:template> " +
                    "<xsl:template name=\"date\"> " +
                        "<xsl:param name=\"dateValue\" /> " +
                        "<xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/> " +
                    "</xsl:template> " +
                    "<xsl:template name=\"datetime\"> " +
                        "<xsl:param name=\"dateValue\" /> " +
                        "<xsl:value-of select=\"substring($dateValue,9,2)\"/>-<xsl:value-of select=\"substring($dateValue,6,2)\"/>-<xsl:value-of select=\"substring($dateValue,1,4)\"/><xsl:text> </xsl:text><xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/> " +
                    "</xsl:template> " +
                    "<xsl:template name=\"time\"> " +
                    "<xsl:param name=\"dateValue\" /> " +
                    "<xsl:value-of select=\"substring($dateValue,12,2)\"/>:<xsl:value-of select=\"substring($dateValue,15,2)\"/> " +
                    "</xsl:template> " +
                    "</xsl:transform>";
            // No Replace precedes this line, unlike the single-quoted stylesheets, because this
            // literal already uses double quotes everywhere.
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKINDIVIDUALREMINDERCONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKINDIVIDUALREMINDERCONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 28;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for the individual reminder, partner of the content stylesheet
            // above.
            configurationVariable.Name = "EMAILTASKINDIVIDUALREMINDERMAINXSLTTEMPLATE";
            // Matches root and emits one CallbackNoteDto per input note, carrying only Properties
            // and a CallbackNoteDetails link. Unlike the batch reminder main stylesheet, it adds
            // no Greeting or Signature, and the individual content stylesheet reads neither. The
            // spaces between the xsl:text and xsl:value-of pieces are whitespace-only text nodes
            // that XSLT 1.0 strips from a stylesheet, so the link has no space between the path
            // and the Id.
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"> " +
                                             "<xsl:template match=\"root\"> " +
                                             "<root> " +
                                             "<xsl:for-each select=\"CallbackNoteDto\"> " +
                                                 "<CallbackNoteDto> " +
                                                     "<Properties> " +
                                                         "<xsl:copy-of select=\"./*\" /> " +
                                                     "</Properties>" +
                                                 "<CallbackNoteDetails> " +
                                                     "<xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/callbacknote/</xsl:text> " +
                                                     "<xsl:value-of select=\"Id\"/> " +
                                                 "</CallbackNoteDetails> " +
                                             "</CallbackNoteDto> " +
                                         "</xsl:for-each>" +
                                     "</root> " +
                                             "</xsl:template> " +
                                             "</xsl:transform>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILTASKINDIVIDUALREMINDERMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILTASKINDIVIDUALREMINDERMAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 29;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "TASKREMINDERSCHEDULETIME";
            // A time of day on a 24-hour clock, in hours:minutes:seconds form, stored as a String.
            // Its DisplayOrder 29 is the same as the individual reminder main stylesheet's, so
            // sorting by DisplayOrder alone leaves the relative order of those two entries
            // undefined.
            configurationVariable.Value = "19:00:00";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKREMINDERSCHEDULETIME";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_TASKREMINDERSCHEDULETIME";
            configurationVariable.DisplayOrder = 29;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for report improvements. Instead of fixed wording, it opens with
            // the top-level Greeting element and closes with the top-level Signature element, both
            // emitted by the report-improvement main stylesheet below.
            configurationVariable.Name = "EMAILREPORTIMPROVEMENTCONTENTXSLTTEMPLATE";
            // Reads its link from CallbackNoteDetails, which the report-improvement main
            // stylesheet fills with a /detail/reportimprovement/ path. Only the datetime named
            // template is declared, and it serves the single date row.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='ReportImprovementDto'>" +
                                          "     <html>" +
                                          "       <head>" +
                                          "         <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style>" +
                                          "       </head>" +
                                          "       <body>" +
                                          " <p><xsl:value-of select='Greeting'/></p> " +
                                          "<p>Er is een Verbeterpunt voor u aangemaakt.</p>" +
                                          "         <table>" +
                                          "           <tr>" +
                                          "             <td>" +
                                          "               <b>Aangemaakt op:</b>" +
                                          "             </td>" +
                                          "             <td>" +
                                          "               <xsl:call-template name='datetime'>" +
                                          "                 <xsl:with-param name='dateValue' select='Properties/CreatedDate'/>" +
                                          "               </xsl:call-template>" +
                                          "             </td>" +
                                          "           </tr>" +
                                          "         </table>" +
                                          "         <p>" +
                                          "           Meer informatie is te vinden in het KlantContact Systeem. <a>" +
                                          "             <xsl:attribute name='href'>" +
                                          "               <xsl:value-of select='CallbackNoteDetails'/>" +
                                          "             </xsl:attribute>Klik op deze link om het verbeterpunt te openen" +
                                          "           </a>" +
                                          "         </p>" +
                        " <p>" +
                    "           <xsl:value-of select='Signature'/>" +
                    "         </p>" +
                                          "       </body>" +
                                          "     </html>" +
                                          "   </xsl:template>" +
                                          "   <xsl:template name='datetime'>" +
                                          "     <xsl:param name='dateValue' />" +
                                          "  <xsl:value-of select='substring($dateValue,9,2)'/>-<xsl:value-of select='substring($dateValue,6,2)'/>-<xsl:value-of select='substring($dateValue,1,4)'/><xsl:text> </xsl:text><xsl:value-of select='substring($dateValue,12,2)'/>:<xsl:value-of select='substring($dateValue,15,2)'/>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            // Apostrophes become double quotes; the wording has none, so only the attribute
            // delimiters change.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILREPORTIMPROVEMENTCONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPORTIMPROVEMENTCONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 32;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for report improvements, paired with the content stylesheet above.
            configurationVariable.Name = "EMAILREPORTIMPROVEMENTMAINXSLTTEMPLATE";
            // Unlike the other main stylesheets, Greeting here copies the input's own Greeting
            // element rather than Name. A report improvement without a Greeting child therefore
            // yields an empty Greeting, and the content stylesheet's opening paragraph renders
            // empty. Properties still receives every child element, Greeting included. Output
            // element order does not matter, because the content stylesheet selects each element
            // by name.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='ReportImprovementDto'>" +
                                          "     <ReportImprovementDto>" +
                    "    <Greeting>" +
                    "         <xsl:value-of select='Greeting'/>" +
                    "       </Greeting>" +
                                          "   <Properties>" +
                                          "         <xsl:copy-of select='./*' />" +
                                          "       </Properties>" +
                                          "  <CallbackNoteDetails><xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/reportimprovement/</xsl:text><xsl:value-of select=\"Id\"/></CallbackNoteDetails>" +
                                          "       <Signature>" +
                                          "         <xsl:value-of select='Signature'/>" +
                                          "       </Signature>" +
                                          "     </ReportImprovementDto>" +
                                          "   </xsl:template> </xsl:transform>";
            // Same apostrophe rewrite; after it the \"Id\" escape and the former single quotes are
            // all double quotes.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILREPORTIMPROVEMENTMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPORTIMPROVEMENTMAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 33;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILREPORTIMPROVEMENTSUBJECT";
            // One-word subject for report improvements at DisplayOrder 31, after the greeting at
            // 30 and before the stylesheets at 32 and 33.
            configurationVariable.Value = "Verbeterpunt";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILREPORTIMPROVEMENTSUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPORTIMPROVEMENTSUBJECT";
            configurationVariable.DisplayOrder = 31;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILREPORTIMPROVEMENTSIGNATURE";
            // Uses a literal \n, so this signature contains a line-feed character on every
            // platform, unlike EMAILSIGNATURE, which uses Environment.NewLine.
            configurationVariable.Value = "Met vriendelijke groet ,\nKlantcontact centrum";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILREPORTIMPROVEMENTSIGNATURE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPORTIMPROVEMENTSIGNATURE";
            configurationVariable.DisplayOrder = 34;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILREPORTIMPROVEMENTGREETING";
            // Same wording as EMAILGREETING but without the trailing comma. Its help key uses a
            // different prefix from the other report-improvement entries; it is an independent
            // literal.
            configurationVariable.Value = "Beste collega";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_NOTEHANDLERSCDR_EMAILGREETING";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPORTIMPROVEMENTGREETING";
            configurationVariable.DisplayOrder = 30; 
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "RESULTPERRESPONSE";
            // An integer kept as the text 20. Advanced and typed Integer, with no bounds stated in
            // this entry.
            configurationVariable.Value = "20";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariable.DisplayOrder = 43;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOCATIONBASEDTASKS";
            // Starts off. Typed Boolean and shown among the non-advanced settings.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LOCATIONBASEDTASKS_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOCATIONBASEDTASKS";
            configurationVariable.DisplayOrder = 47;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "FIRSTREMINDERDAYS";
            // An integer kept as the text 2. It matches the 2-day term written into the individual
            // reminder wording, but the two only agree while both stay at 2, because the wording
            // is fixed text.
            configurationVariable.Value = "2";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_FIRSTREMINDERDAYS";
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_FIRSTREMINDERDAYS";
            configurationVariable.DisplayOrder = 38;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTUSETIME";
            // The default is the number 0 written as text and labelled HandlerType, the same
            // typing as DEFAULTTASKHANDLERTYPE.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTUSETIME";
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTUSETIME";
            configurationVariable.DisplayOrder = 5;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CALLBACKNOTESENDINGOPTION";
            // Another HandlerType entry defaulting to the text 0. DisplayOrder 4 places it between
            // CONFIGURECBNLIMITTODEPARTMENT at 3 and DEFAULTUSETIME at 5.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_CALLBACKNOTESENDINGOPTION";
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CALLBACKNOTESENDINGOPTION";
            configurationVariable.DisplayOrder = 4;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "ISREMARKFIELDMANDATORY";
            // Starts off. Advanced Boolean at DisplayOrder 39.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_ISREMARKFIELDMANDATORY_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_ISREMARKFIELDMANDATORY";
            configurationVariable.DisplayOrder = 39;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "PREFILLSESSIONNOTESINQUESTION";
            // Starts off. Its DisplayOrder 40 is the same as MAXIMUMREMINDERCOUNT's, so sorting by
            // DisplayOrder alone does not fix which of the two comes first.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_PREFILLSESSIONNOTESINQUESTION_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_PREFILLSESSIONNOTESINQUESTION";
            configurationVariable.DisplayOrder = 40;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "AUTOHANDLECALLBACKNOTE";
            // Starts off. DisplayOrder 9 groups it with the auto-handle entries: the default
            // answer at 8, then the subject at 13 and the stylesheets at 16 and 17.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_AUTOHANDLECALLBACKNOTE";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_AUTOHANDLECALLBACKNOTE";
            configurationVariable.DisplayOrder = 9;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILAUTOHANDLESUBJECT";
            // Subject for the auto-handle message. Plain String, not advanced.
            configurationVariable.Value = "Uw terugbelverzoek is gesloten";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAUTOHANDLESUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAUTOHANDLESUBJECT";
            configurationVariable.DisplayOrder = 13;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for the auto-handle message. It matches TaskDto and reads only
            // Properties/CustomerOrOrganizationName and Properties/CustomerQuestion.
            configurationVariable.Name = "EMAILAUTOHANDLECONTENTXSLTTEMPLATE";
            // The salutation is built from two label elements. The text node in the first one has
            // non-whitespace content, so its trailing space survives whitespace stripping and
            // separates the salutation word from the name. No link, Greeting or Signature element
            // is read; the closing lines are fixed wording.
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"> " +
                                          "  <xsl:template match=\"TaskDto\"> " +
                                          "    <html> " +
                                          "      <head> " +
                                          "        <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; } body { background-color: #e0e0e0; } </style> " +
                                          "      </head> " +
                                          "      <body> " +
                                          "        <p> " +
                                          "          <label>Geachte </label> " +
                                          "          <label> " +
                                          "            <xsl:value-of select=\"Properties/CustomerOrOrganizationName\"/> " +
                                          "          </label> " +
                                          "        </p> " +
                                          "        <p> " +
                                          "          We hebben u helaas na meerdere terugbelpogingen niet kunnen bereiken om antwoord te geven op uw vraag: " +
                                          "        </p> " +
                                          "        <p> " +
                                          "          <b> " +
                                          "            <xsl:value-of select=\"Properties/CustomerQuestion\"/> " +
                                          "          </b> " +
                                          "        </p> " +
                                          "        <p>Omdat we u niet kunnen bereiken handelen we deze terugbeltaak nu af. Als u alsnog antwoord wenst te krijgen op uw vraag verzoeken wij u om opnieuw contact op te nemen met ons.</p> " +
                                          "        <p>Met vriendelijke groet, Klant Contact Centrum</p> " +
                                          "      </body> " +
                                          "    </html> " +
                                          "  </xsl:template> " +
                                          "</xsl:transform>";
            // No Replace precedes this line, because the literal already uses \" escapes.
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAUTOHANDLECONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAUTOHANDLECONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 16;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for the auto-handle message, partner of the TaskDto content
            // stylesheet above.
            configurationVariable.Name = "EMAILAUTOHANDLEMAINXSLTTEMPLATE";
            // Matches root and emits one TaskDto per input task, each containing only Properties
            // with a copy of that task's children. It builds no link element, which fits the
            // content stylesheet, since that stylesheet reads none.
            configurationVariable.Value = "<xsl:transform version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"> " +
                                          "  <xsl:template match=\"root\"> " +
                                          "    <root> " +
                                          "      <xsl:for-each select=\"TaskDto\"> " +
                                          "        <TaskDto> " +
                                          "          <Properties> " +
                                          "            <xsl:copy-of select=\"./*\" /> " +
                                          "          </Properties> " +
                                          "        </TaskDto> " +
                                          "      </xsl:for-each> " +
                                          "    </root> " +
                                          "  </xsl:template> " +
                                          "</xsl:transform>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILAUTOHANDLEMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILAUTOHANDLEMAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 17;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTANSWERFORAUTOHANDLE";
            // Fixed String answer at DisplayOrder 8. It is not built from
            // ALLOWEDNUMBEROFFAILEDATTEMPTS, so its wording does not change with that number.
            configurationVariable.Value = "Deze terugbelnotitie is automatisch afgehandeld omdat het maximum aantal terugbelpogingen is bereikt.";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_DEFAULTANSWERFORAUTOHANDLE";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTANSWERFORAUTOHANDLE";
            configurationVariable.DisplayOrder = 8;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Content stylesheet for information requests. It matches InformationRequestDto, and
            // the greeting line prints Properties/CurrentHandlerTextList between fixed text and a
            // comma.
            configurationVariable.Name = "EMAILINFORMATIONREQUESTCONTENTXSLTTEMPLATE";
            // The conversation table has one row per TaskHistoryDto, in document order. Each row
            // shows the entry's StringRepresentation in bold, a space, DateRecorded formatted by
            // datetime, and then ReasonFreeText. Two history entries give two rows, with the first
            // entry on top; with none, the table is empty. The link reads
            // InformationRequestDetails, the element the information-request main stylesheet below
            // emits.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                         "   <xsl:template match='InformationRequestDto'>" +
                                         "     <html>" +
                                         "       <head>" +
                                         "         <style>body, p, td, th, div { font-family: Tahoma; font-size: 9pt; }, table {border: none;}</style>" +
                                         "       </head>" +
                                         "       <body>" +
                                         "         <p>" +
                                         "           Beste <xsl:value-of select='Properties/CurrentHandlerTextList'/>," +
                                         "         </p>" +
                                         "         <p>" +
                                         "           Er is een nieuw bericht aan de conversatie toegevoerd" +
                                         "         </p>" +
                                         "         <p>" +
                                         "           Conversatie:" +
                                         "<p>" +
                                         "             <table cellspacing='0' cellpadding='0'>" +
                                         "               <xsl:for-each select='Properties/TaskHistoryList/TaskHistoryDto'>" +
                                         "                 <tr>" +
                                         "                   <td style='padding: 10px;'>" +
                                         "                     <div>" +
                                         "                       <b>" +
                                         "                         <xsl:value-of select='StringRepresentation'/>" +
                                         "                       </b>" +
                                         "                       <xsl:text> </xsl:text>" +
                                         "                       <xsl:call-template name='datetime'>" +
                                         "                         <xsl:with-param name='dateValue' select='DateRecorded'/>" +
                                         "                       </xsl:call-template>" +
                                         "                     </div>" +
                                         "                     <div>" +
                                         "                       <xsl:value-of select='ReasonFreeText'/>" +
                                         "                     </div>" +
                                         "                   </td>" +
                                         "                 </tr>" +
                                         "               </xsl:for-each>" +
                                         "             </table>" +
                                         "           </p>" +
                                         "         </p>" +
                                         "         <p>" +
                                         "           U kunt deze vraag op 2 manieren beantwoorden:" +
                                         "           <p>" +
                                         "             1: via beantwoorden van deze E-mail. Uw antwoord wordt dan automatisch verwerkt in het klantcontactsysteem." +
                                         "           </p>" +
                                         "           <p>" +
                                         "             2: Via deze link <a>" +
                                         "               <xsl:attribute name='href'>" +
                                         "                 <xsl:value-of select='InformationRequestDetails'/>" +
                                         "               </xsl:attribute>Klik op de link om de taak te bekijken" +
                                         "             </a>: U kunt uw antwoord direct bij de klantcontactregistratie in het klantcontactsysteem plaatsen. Aanvullende informatie over de klantvraag is hierbij ook beschikbaar." +
                                         "           </p>" +
                                         "         </p>" +
                                         "         <p>" +
                                         "          Met vriendelijke groet," +
                                         "        </p>" +
                                         "         <p>Klantcontactcentrum</p>" +
                                         "       </body>" +
                                         "     </html>" +
                                         "   </xsl:template>" +
                                         "   <xsl:template name='datetime'>" +
                                         "     <xsl:param name='dateValue' />" +
                                         "  <xsl:value-of select='substring($dateValue,9,2)'/>-<xsl:value-of select='substring($dateValue,6,2)'/>-<xsl:value-of select='substring($dateValue,1,4)'/><xsl:text> </xsl:text><xsl:value-of select='substring($dateValue,12,2)'/>:<xsl:value-of select='substring($dateValue,15,2)'/>" +
                                         "   </xsl:template>" +
                                         " </xsl:transform>";
            // Apostrophes become double quotes, including those around the cellspacing,
            // cellpadding and padding style attributes; the wording itself has no apostrophes.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILINFORMATIONREQUESTCONTENTXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILINFORMATIONREQUESTCONTENTXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 19;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Main stylesheet for information requests, partner of the content stylesheet above.
            configurationVariable.Name = "EMAILINFORMATIONREQUESTMAINXSLTTEMPLATE";
            // Wraps the input's children in Properties, copies Name into Greeting and Signature
            // into Signature, and builds InformationRequestDetails from the token, the
            // /detail/informationrequest/ path and the Id. The line break between the xsl:text and
            // xsl:value-of pieces is whitespace-only, and XSLT 1.0 strips it, so the Id follows
            // the final slash directly.
            configurationVariable.Value = "<xsl:transform version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                                          "   <xsl:template match='InformationRequestDto'>" +
                                          "     <InformationRequestDto>" +
                                          "       <Properties>" +
                                          "         <xsl:copy-of select='./*' />" +
                                          "       </Properties>" +
                                          "       <Greeting>" +
                                          "         <xsl:value-of select='Name'/>" +
                                          "       </Greeting>" +
                                          "       <InformationRequestDetails>" +
                                          "         <xsl:text>%KCSAPPLICATIONURL%/default.aspx?a=/detail/informationrequest/</xsl:text>" +
                                          "         <xsl:value-of select='Id'/>" +
                                          "       </InformationRequestDetails>" +
                                          "       <Signature>" +
                                          "         <xsl:value-of select='Signature'/>" +
                                          "       </Signature>" +
                                          "     </InformationRequestDto>" +
                                          "   </xsl:template>" +
                                          " </xsl:transform>";
            // Same apostrophe rewrite; afterwards the stored stylesheet uses double quotes
            // throughout.
            configurationVariable.Value = configurationVariable.Value.Replace("'", "\"");
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILINFORMATIONREQUESTMAINXSLTTEMPLATE";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILINFORMATIONREQUESTMAINXSLTTEMPLATE";
            configurationVariable.DisplayOrder = 20;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "EMAILINFORMATIONREQUESTSUBJECT";
            // Subject for information requests at DisplayOrder 18, ahead of its stylesheets at 19
            // and 20.
            configurationVariable.Value = "Er is een informatieverzoek voor u";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_EMAILINFORMATIONREQUESTSUBJECT";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_EMAILINFORMATIONREQUESTSUBJECT";
            configurationVariable.DisplayOrder = 18;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "CONFIGURECBNLIMITTODEPARTMENT";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_CONFIGURECBNLIMITTODEPARTMENT_CONFIGURATION";
            // Typed HandlerType and shown among the non-advanced settings at DisplayOrder 3, ahead
            // of CALLBACKNOTESENDINGOPTION at 4 and DEFAULTUSETIME at 5.
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = false;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_CONFIGURECBNLIMITTODEPARTMENT";
            configurationVariable.DisplayOrder = 3;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SENDTOTASKHANDLERID";
            // First of three send-to entries that occupy consecutive DisplayOrder values 44, 45
            // and 46 in the order they are added.
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_SENDTOTASKHANDLERID";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SENDTOTASKHANDLERID";
            configurationVariable.DisplayOrder = 44;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SENDTOTASKHANDLERTYPE";
            configurationVariable.Value = "1";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_SENDTOTASKHANDLERTYPE";
            // Typed Integer, whereas DEFAULTTASKHANDLERTYPE is typed HandlerType, so code that
            // handles both as one kind of value has to accept either label.
            configurationVariable.ValueType = ConfigurationValueType.Integer;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SENDTOTASKHANDLERTYPE";
            configurationVariable.DisplayOrder = 45;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SENDTOTASKCAPTION";
            configurationVariable.Value = "";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_TASKHANDLERSCDR_SENDTOTASKCAPTION";
            // String-typed and advanced; it completes the send-to group at DisplayOrder 46.
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SENDTOTASKCAPTION";
            configurationVariable.DisplayOrder = 46;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LOGGINGLEVEL";
            // HandlerType entry defaulting to the text 0. Its DisplayOrder 47 is the same as
            // LOCATIONBASEDTASKS's, so sorting by DisplayOrder alone does not fix which of the two
            // comes first.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariable.DisplayOrder = 47;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "DEFAULTSEARCHDATERANGE";
            // HandlerType entry defaulting to the text 0. Its DisplayOrder 48 is the same as
            // DEFAULTANSWERS's.
            configurationVariable.Value = "0";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_DEFAULTSEARCHDATERANGE_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.HandlerType;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_DEFAULTSEARCHDATERANGE";
            configurationVariable.DisplayOrder = 48;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "LINKTASKTOCASESYSTEM";
            // Starts off. Advanced Boolean at DisplayOrder 55, just before this method's
            // actionable-message group.
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_LINKTASKTOCASESYSTEM_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_LINKTASKTOCASESYSTEM";
            configurationVariable.DisplayOrder = 55;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            this.settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            // Last entry added, so it ends the returned list. Its DisplayOrder 56 is not the
            // highest in the method; ACTIONABLEMESSAGEHANDLETIME has 59.
            configurationVariable.Name = "SHOWCLOSEDTASKWITHCONTACTHISTORY";
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_SHOWCLOSEDTASKWITHCONTACTHISTORY_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SHOWCLOSEDTASKWITHCONTACTHISTORY";
            configurationVariable.DisplayOrder = 56;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.No;
            // After this Add, SetSettings returns, and GetSettingsList hands the same list object
            // from the settingsList field to its caller.
            this.settingsList.Add(configurationVariable);
        }
    }
}
