/*
 * Builds and maintains item profiles, that is field layouts, for the root case book, for each case
 * type, for a folder formula profile and for the exclusive document books. It works from case-type
 * XML and from field tables taken from resource XML and the mapping data. The caller fills the
 * public XML lists, attribute collection and table-key properties first;
 * CreateOrUpdateCaseTypeProfile and its helpers read them directly rather than taking them as
 * arguments. Each profile is edited through DornenoProfile and DornenoField objects and saved with
 * one Commit, while links between case types, properties, profiles and fields are written to
 * MappingField and to container rows along the way. CaseTypeTables and NewCaseTypeProfile carry
 * state between calls on one instance, and many methods catch every exception and only trace it,
 * so failures show up as empty keys or unsaved changes rather than thrown errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.DornenoAppAssist;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Data;
using DornenoAppAssist;

namespace Dorneno.Ztc.D5SyncCore
{
    public class CasesProfile
    {
        /// <summary>
        /// Application context used for every database query, profile load and config check; the
        /// constructor overwrites its AppId, so the caller's App object carries that id afterwards.
        /// </summary>
        Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Cap applied by GetFieldLength: a NUM property keeps its Length only when it is between 1
        /// and this value, otherwise it gets exactly this value (Length 15 becomes 10, Length 5
        /// stays 5).
        /// </summary>
        private const int DEFAULT_NUM_MAX_LENGTH = 10;
        private const int DEFAULT_BOL_MAX_LENGTH = 1;
        /// <summary>
        /// DATE lengths are fixed and never read from the property: Type "3" gets this value and
        /// Type "4" gets the DATETIME value below, as max length and as both display widths.
        /// </summary>
        private const int DEFAULT_DATE_MAX_LENGTH = 16;
        private const int DEFAULT_DATETIME_MAX_LENGTH = 25;
        /// <summary>
        /// Text cap: a Length of "400" or a missing Length gives 250, while a Length of "80" is
        /// kept as 80.
        /// </summary>
        private const int DEFAULT_TEXT_MAX_LENGTH = 250;
        /// <summary>
        /// Fallback for form width, list width and max length when a fixed field is added from a
        /// table row whose width or SIZE cells are empty; UpdateProfileFieldUsedLength also treats
        /// a used length equal to this value as never sized.
        /// </summary>
        private const int DEFAULT_TEXT_DISPLAY_WIDTH = 50;
        /// <summary>
        /// Each name is wrapped in pipes so that a lookup on "|NAME|" matches whole names only. The
        /// first name starts at index zero, so every real match is at an index of zero or above.
        /// </summary>
        private const string CUSTOMEDADDRESSFIELDS = "|LEGALID|NUM2|COMPANY|MAILADDRESS|ZIPCODE|CITY|EMAIL1|PHONE1|SURNAME|";
        /// <summary>
        /// List width cap for TEXT properties: a 100-character property is 100 wide in the form but
        /// 30 in the list, while a 20-character one is 20 in both.
        /// </summary>
        private const int DEFAULT_TEXT_MAX_LIST_DISPLAY_WIDTH = 30;


        /// <summary>
        /// Only the app and the table cache are set here; the XML lists, table keys and
        /// NewCaseTypeProfile stay at their defaults until the caller assigns them, and most
        /// profile methods read them directly.
        /// </summary>
        public CasesProfile(Dorneno.DornenoApp.App app)
        {
            m_App = app;
            m_App.AppId = "Ztc Sync Service";
            CaseTypeTables = new Dictionary<string, string>();
        }

        /// <summary>
        /// Attributes of the case-type element, read by name throughout: VersionId as the mapping
        /// key, Description for names and trace text, CustomerId, SkipWorkflow, ApplicantType, the
        /// due terms and more, so it must be set before any case-type method runs.
        /// </summary>
        public XmlAttributeCollection CaseAttributesList { get; set; }
        /// <summary>
        /// Property nodes of the case type; SortProperties orders them by SeqNo and
        /// CreateOrUpdateCaseTypeProfile maps each valid one to a profile field chosen by its Type.
        /// </summary>
        public XmlNodeList CasePropertiesList { get; set; }
        /// <summary>
        /// Status nodes; GetFirstStatusNode picks the one with the lowest Sequence, while GetValue
        /// and GetReadOnlyValue read positions 0 and 1 directly, so those readings follow document
        /// order rather than Sequence.
        /// </summary>
        public XmlNodeList StatusNodeList { get; set; }
        public XmlNodeList CaseDecisionList { get; set; }
        /// <summary>
        /// Result nodes; DATE3 is activated only when at least one of them holds a
        /// CaseTypeDecisions/CaseTypeDecision/Decision element.
        /// </summary>
        public XmlNodeList ResultNodeList { get; set; }
        /// <summary>
        /// Partner nodes; URL is activated only when a CasetypePartnerCustomer element is found
        /// through them.
        /// </summary>
        public XmlNodeList PartnerNodeList { get; set; }
        /// <summary>
        /// External application nodes; their Handler flags decide whether TEXT5 keeps its macro,
        /// and their count decides whether PHONE2, COUNTRY, TEXT1 and EMAIL3 can be switched off.
        /// </summary>
        public XmlNodeList ExternalApplicationNodeList { get; set; }
        /// <summary>
        /// Nodes carrying a Field attribute that GetFieldNode matches; for applicant type "4" they
        /// supply visibility flags and the description of the address fields.
        /// </summary>
        public XmlNodeList CustomedFieldList { get; set; }
        /// <summary>
        /// Forces new-profile behaviour in CreateOrUpdateCaseTypeProfile and
        /// CheckFieldtobeActivated; that method raises it from false to true, or clears it in the
        /// by-name fallback, so a true left from an earlier case type on the same instance carries
        /// over unless the caller resets it.
        /// </summary>
        public bool NewCaseTypeProfile { get; set; }
        /// <summary>
        /// Table key GetTableKey returns for TITLE.
        /// </summary>
        public string CaseTypeStatusTableKey { get; set; }
        /// <summary>
        /// Table key GetTableKey returns for EMAIL2, FUNCTION, DFUNCTION, TEXT2 and PHONE3.
        /// </summary>
        public string CaseTypeResultTableKey { get; set; }
        /// <summary>
        /// Table key GetTableKey returns for URL.
        /// </summary>
        public string CaseTypePartnerTableKey { get; set; }
        public XmlNodeList DecisionDocumentList { get; set; }
        /// <summary>
        /// Maps a property table id to the table key ZtcTable returned for it, so each distinct
        /// table is created or updated once per instance even when several properties share it; a
        /// call that throws adds nothing and is tried again for the next property.
        /// </summary>
        public Dictionary<string, string> CaseTypeTables { get; set; }

        #region Methods for RootCase Profile



        /// <summary>
        /// Creates an empty folder profile for the root case book and links it twice: in the root
        /// container's ITEMPROFILE_KEY2 column and in the root mapping attribute itemprofilekey. It
        /// proceeds only when the root container loads and the resource yields an ITEMFIELD table;
        /// fields are added later by UpdateRootCaseProfile. Returns an empty string when nothing
        /// was created.
        /// </summary>
        internal string CreateRootCaseProfile()
        {
            string sNewProfile = string.Empty;
            try
            {
                // The lookup result is cast with as, so a key that resolves to something other
                // than a container gives null and the method returns an empty key.
                IGaltaNiaContainer idic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Global.RootCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                if (idic != null)
                {
                    DornenoProfile dp = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
                    // The resource is read here only to confirm it holds ITEMFIELD;
                    // UpdateRootCaseProfile reads it again to build the fields.
                    DataSet ds = Global.GetDataSetFromXmlResource("ItemProfileCaseTypeRootBook.xml");
                    if (ds != null && ds.Tables["ITEMFIELD"] != null && ds.Tables["ITEMFIELD"] != null)
                    {
                        // A fresh UID becomes the profile key, and the profile name is the NL text
                        // of ROOTCASEITEMPROFILE.
                        dp.NewProfile("FOLDER", DornenoGlobal.DornenoGetUID(), Global.LoadString("ROOTCASEITEMPROFILE", "NL"));
                        sNewProfile = dp.ProfileKey;
                        // The container is committed with the new key before the mapping is
                        // updated; if the mapping call throws, the container already points at the
                        // new profile and the key is still returned.
                        idic.ItemDataRow["ITEMPROFILE_KEY2"] = sNewProfile;
                        idic.Commit();

                        //Update P5 Mapping
                        MappingField.AddorUpdateRootCaseAttribute("itemprofilekey", sNewProfile);

                        System.Diagnostics.Trace.WriteLine("Item Profile for Root Book is created. Profile Key: " + sNewProfile);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only traced; sNewProfile holds the new key once NewProfile got
                // that far, so a non-empty result does not prove that the container or mapping
                // link was saved.
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to create item profile for Root Case");
            }

            return sNewProfile;
        }

        /// <summary>
        /// Fills the root case profile from the ITEMFIELD rows of the resource. The profile is
        /// registered in the _FLDPROFILES admin container, each row goes through
        /// SetDornenoFieldCommonProperties with shared sequence counters, and one Commit saves it.
        /// bCreatedProfile true applies widths, sizes and visibility from the rows; false keeps
        /// widths and leaves already hidden fields hidden. A blank key does nothing; a missing or
        /// empty table changes nothing beyond the admin registration.
        /// </summary>
        internal void UpdateRootCaseProfile(string sProfileKey, bool bCreatedProfile)
        {
            if (!string.IsNullOrWhiteSpace(sProfileKey))
            {
                //Add the profile link to ADMIN
                AdminContainer.AddD5ItemToAdminContainer("_FLDPROFILES", sProfileKey, "ITEMPROFILE", m_App);

                DataSet ds = Global.GetDataSetFromXmlResource("ItemProfileCaseTypeRootBook.xml");
                if (ds != null && ds.Tables["ITEMFIELD"] != null)
                {
                    // The using block disposes the ITEMFIELD table when the loop ends; the DataSet
                    // is not used afterwards.
                    using (DataTable dtItemFields = ds.Tables["ITEMFIELD"])
                    {
                        if (dtItemFields != null)
                        {
                            DornenoProfile dp = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.Book);
                            dp.AllowBookFields = true;
                            if (dtItemFields.Rows.Count > 0)
                            {
                                // Form and list sequences start at 1.
                                // SetDornenoFieldCommonProperties advances each one only when the
                                // field is visible in that view.
                                int iLocalListSequence = 1;
                                int iLocalFormSequence = 1;
                                foreach (DataRow drItemField in dtItemFields.Rows)
                                {
                                    if (drItemField != null)
                                    {
                                        DornenoField dfField_temp;
                                        SetDornenoFieldCommonProperties(drItemField, dp, out dfField_temp, ref iLocalFormSequence, ref iLocalListSequence, bCreatedProfile);
                                    }
                                }

                                // Commit is skipped while Global.DatabaseConnectionProblem is set,
                                // so every field change made in the loop is dropped along with the
                                // profile object.
                                if (!Global.DatabaseConnectionProblem)
                                {
                                    dp.Commit();
                                    System.Diagnostics.Trace.WriteLine("Item Profile for Root Book is updated. Profile Key: " + sProfileKey);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to create itemprofiles based on subbook field mapping
        /// </summary>
        /// <param name="dic"></param>
        internal DornenoProfile CreateOrUpdateCaseTypeProfile(IGaltaNiaContainer dic)
        {
            // Work runs in four steps: find or create the profile that belongs to this case type
            // and store its key on the container and in the mapping, map each valid property to a
            // typed field, apply the fixed fields from the subbook table, then save once. The
            // returned profile is whatever object was reached, so after an exception it may be
            // uncommitted; it is null when dic is null.
            DornenoProfile dp_CaseTypeProfile = null;
            try
            {
                if (dic != null)
                {
                    string sCheckMacro = string.Empty;
                    dp_CaseTypeProfile = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
                    MappingField mf = new MappingField();
                    // A null subbook table skips the whole body, leaving an unloaded profile
                    // object as the result.
                    DataTable dtItemFields = mf.GetCaseTypeSubBookItemProfileTable();
                    bool IsProfileUpdated = false;
                    bool isFormulaField;
                    int iFormWidth;
                    int iListWidth;
                    int iMaxLen;
                    if (dtItemFields != null)
                    {
                        // The case type's VersionId is the key for every mapping lookup and update
                        // below.
                        string sCaseTypeZtcId = Global.GetAttributeValue(CaseAttributesList, "VersionId");
                        string sProfileKeyFromMapping = MappingField.GetCaseTypeItemProfileKey(sCaseTypeZtcId);
                        // Despite its name this holds the profile key currently stored on the
                        // container; CheckProfile may replace it with the mapping key or with a
                        // key found by the display name.
                        string sProfileNameFromMapping = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["ITEMPROFILE_KEY2"]);
                        // This display name is both the name searched by FindByName and the name
                        // written to the profile before Commit, so any change to how it is built
                        // changes which existing profile is reused.
                        string sCaseTypeName = Global.LoadString("ROOTCASENAME", "NL") + " - " + DornenoGlobal.ConvertNullAndTrim(Global.GetAttributeValue(CaseAttributesList, "Description"));
                        // True means the key in sProfileNameFromMapping differs from what the
                        // container held and must be written back; CheckProfile may also have
                        // reloaded dp_CaseTypeProfile with that key.
                        bool profileExistenceChanged = CheckProfile(sCaseTypeName, ref dp_CaseTypeProfile, ref sProfileNameFromMapping, sProfileKeyFromMapping, sCaseTypeZtcId);
                        NewCaseTypeProfile = NewCaseTypeProfile || string.IsNullOrEmpty(sProfileNameFromMapping);
                        // When the key names no existing profile, the flag is set, but a profile
                        // already carrying this case type's display name is adopted instead and
                        // the flag cleared again.
                        if (!dp_CaseTypeProfile.Exists(sProfileNameFromMapping))
                        {
                            NewCaseTypeProfile = true;
                            string anonymousCaseProfileKey;
                            if (DornenoProfile.FindByName(m_App, sCaseTypeName, out anonymousCaseProfileKey))
                            {
                                NewCaseTypeProfile = false;
                                sProfileNameFromMapping = anonymousCaseProfileKey;
                                profileExistenceChanged = true;
                            }
                        }

                        if (NewCaseTypeProfile)
                        {
                            // A new FOLDER profile gets a generated key, which is committed to the
                            // container and recorded in the mapping before any fields are added.
                            var newRandomProfileKey = string.Empty;
                            dp_CaseTypeProfile = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
                            dp_CaseTypeProfile.NewProfile("FOLDER");
                            newRandomProfileKey = dp_CaseTypeProfile.ProfileKey;
                            dic.ItemDataRow["ITEMPROFILE_KEY2"] = newRandomProfileKey;
                            dic.Commit();

                            MappingField.UpdateCaseTypeItemProfileKey(sCaseTypeZtcId, newRandomProfileKey);
                        }
                        else if (profileExistenceChanged)
                        {
                            // Persists a key that CheckProfile or the by-name search switched to,
                            // keeping container and mapping in step.
                            dic.ItemDataRow["ITEMPROFILE_KEY2"] = sProfileNameFromMapping;
                            dic.Commit();

                            MappingField.UpdateCaseTypeItemProfileKey(sCaseTypeZtcId, sProfileNameFromMapping);
                        }
                        // If no profile has been loaded or created by now, the object still has no
                        // key and is loaded here by the resolved key.
                        if (string.IsNullOrEmpty(dp_CaseTypeProfile.ProfileKey))
                        {
                            dp_CaseTypeProfile = new DornenoProfile(m_App, sProfileNameFromMapping, DornenoProfile.ProfileType.Book);
                        }
                        if (dp_CaseTypeProfile != null)
                        {
                            //Add the profile link to ADMIN
                            AdminContainer.AddD5ItemToAdminContainer("_FLDPROFILES", dp_CaseTypeProfile.ProfileKey, "ITEMPROFILE", m_App);
                            // One pair of counters runs through both the property loop and the
                            // fixed-field loop: with three mapped properties the properties take
                            // sequences 1 to 3 and the first visible fixed field gets 4.
                            int iListSequence = 1;
                            int iFormSequence = 1;
                            // If the case type is already existing, then properties linked with profile and mapping will be removed if not used in current version
                            if (!dic.HasChildren("FOLDER"))
                            {
                                // Fields are only hidden and their rows removed from the in-memory
                                // mapping, so the loop below sees those properties as unmapped and
                                // can map them again.
                                RemoveZtcPropertiesAndMapping(sCaseTypeZtcId, dp_CaseTypeProfile);
                            }

                            // For physical folder, ZQ_Folder_ExtCode and ZQ_Folder_ExtName fields must be disabled on profile
                            if (string.Compare(Global.GetAttributeValue(CaseAttributesList, "PhysicalFolder"), "0", true) == 0)
                            {
                                // Fields are given as a pipe-separated list and hidden in both
                                // views; they stay in the profile.
                                DisableProfileFields("TEXT3|TEXT4", ref dp_CaseTypeProfile);
                            }

                            // Properties are handled in SeqNo order, which is also the order in
                            // which they receive form and list sequences.
                            var sortedCaseTypeProperties = SortProperties(CasePropertiesList);

                            for (int iPropertyCount = 0; iPropertyCount < sortedCaseTypeProperties.Count; iPropertyCount++)
                            {
                                XmlAttributeCollection xacCaseProperty = sortedCaseTypeProperties[iPropertyCount].Attributes;
                                if (xacCaseProperty != null)
                                {
                                    string sPropertyFieldMappingId = GetPropertyFieldMappingId(xacCaseProperty);
                                    // On a new profile every property is treated as non-custom, so
                                    // its table key is always written below.
                                    bool bCustomField = NewCaseTypeProfile ? false : DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xacCaseProperty, "CustomField"));
                                    // Invalid properties skip mapping and only have an existing
                                    // field hidden in the else branch.
                                    if (Global.IsValidEntity(sortedCaseTypeProperties[iPropertyCount]))
                                    {
                                        string sD5MappingField = MappingField.GetFieldFromCaseTypeById(sCaseTypeZtcId, sPropertyFieldMappingId);
                                        DornenoField dfAlreadyExistingFieldDefinition = dp_CaseTypeProfile.FindField(sD5MappingField);
                                        // && binds tighter than ||, so this fires when an existing
                                        // field's name prefix no longer matches the property type,
                                        // or, on a new profile, when a mapped name has the wrong
                                        // prefix. Example: a property mapped to TEXT3 whose Type
                                        // is now "2" expects NUM; the mapping row is dropped and
                                        // the field reference cleared so a NUM field is allocated
                                        // below.
                                        if (dfAlreadyExistingFieldDefinition != null && IsTypeChanged(dfAlreadyExistingFieldDefinition, xacCaseProperty, sD5MappingField) ||
                                            (sD5MappingField.Length > 0) && NewCaseTypeProfile && IsTypeChanged(dfAlreadyExistingFieldDefinition, xacCaseProperty, sD5MappingField))
                                        {
                                            MappingField.RemoveEntity(sCaseTypeZtcId, sPropertyFieldMappingId, "field");
                                            dfAlreadyExistingFieldDefinition = null;
                                        }
                                        // An absent or malformed CustomerId makes Guid.Parse
                                        // throw, and the outer catch then abandons the remaining
                                        // properties and the Commit.
                                        Guid gCustomerId = Guid.Parse(Global.GetAttributeValue(CaseAttributesList, "CustomerId"));
                                        string sD5TableKeyofProperty = string.Empty;
                                        // Only field names containing TEXT are checked for a user
                                        // or user-role table; a non-empty result there bypasses
                                        // the property-table lookup below.
                                        if (sD5MappingField.IndexOf("TEXT") >= 0)
                                        {
                                            string sPropertyXML = sortedCaseTypeProperties[iPropertyCount].InnerXml;
                                            sD5TableKeyofProperty = GetUserOrUserRoleTableKey(sPropertyXML);
                                        }

                                        if (string.IsNullOrEmpty(sD5TableKeyofProperty))
                                        {
                                            // Any other PropertyTable is created or updated
                                            // through ZtcTable, at most once per table id per
                                            // instance.
                                            sD5TableKeyofProperty = GetD5TableKeyFromPropertyTableId(sortedCaseTypeProperties[iPropertyCount], gCustomerId);
                                        }
                                        string sDefaultTableValue = null;
                                        // A PropertyTableValue Value attribute becomes the default
                                        // and wins over the property's DefaultValue attribute in
                                        // SetCasetypeFieldDefaultValue.
                                        XmlNode xPropertyTableValue = sortedCaseTypeProperties[iPropertyCount].SelectSingleNode("PropertyTableValue");
                                        if (xPropertyTableValue != null)
                                        {
                                            sDefaultTableValue = Global.GetAttributeValue(xPropertyTableValue.Attributes, "Value");
                                        }
                                        // No usable field yet: GetAvailableField returns the first
                                        // column of the property's type that is either the name
                                        // passed in or not yet in this case type's mapping, or an
                                        // empty string.
                                        if (dfAlreadyExistingFieldDefinition == null)
                                        {
                                            sD5MappingField = GetAvailableField(xacCaseProperty, sD5MappingField);
                                            if (!string.IsNullOrEmpty(sD5MappingField))
                                            {
                                                //Update the profile and add the property to DataBase and Mapping table
                                                AddZTCFieldtoProfile(ref dp_CaseTypeProfile, sD5MappingField, xacCaseProperty, iFormSequence, iListSequence, sD5TableKeyofProperty, sDefaultTableValue, bCustomField);

                                                // Counters advance only when a field was actually
                                                // added; a property left without a spare field takes
                                                // no sequence number.
                                                iFormSequence++;
                                                iListSequence++;

                                                // Links the field's default value to the property's
                                                // mapping id.
                                                dp_CaseTypeProfile[sD5MappingField, true].SetDefaultValueFieldMap(sPropertyFieldMappingId);
                                            }
                                            else
                                            {
                                                // Only traced; the property stays unmapped and the
                                                // loop continues with the next one.
                                                System.Diagnostics.Trace.WriteLine("No spare field in profile for property "
                                                                                   + xacCaseProperty.ToString()
                                                                                   + " of casetype "
                                                                                   + Global.GetAttributeValue(CaseAttributesList, "Description"));
                                            }
                                        }
                                        else if (!string.IsNullOrEmpty(sD5MappingField))
                                        {
                                            //Update and add the property to DataBase and Mapping table using already existing field in profile
                                            int iProperDisplayWidth = 0;
                                            int iPropertyMaxLen = 0;
                                            // Reuse path: the mapped field exists with a matching
                                            // type, so its order, mandatory flag, descriptions,
                                            // tooltip, used length, table key and defaults are
                                            // refreshed from the property.
                                            dfAlreadyExistingFieldDefinition = dp_CaseTypeProfile.FindField(sD5MappingField);
                                            dfAlreadyExistingFieldDefinition.FormSequence = iFormSequence;
                                            dfAlreadyExistingFieldDefinition.ListSequence = iListSequence;

                                            // Mandatory is set only when the property appears in
                                            // the first status's property list and is cleared
                                            // otherwise, so a property dropped from that status
                                            // loses the flag on the next sync.
                                            if (IsFirstStatusPropertyMatch(xacCaseProperty))
                                            {
                                                dfAlreadyExistingFieldDefinition.Mandatory = true;
                                            }
                                            else
                                            {
                                                dfAlreadyExistingFieldDefinition.Mandatory = false;
                                            }
                                            string sPropertyName = Global.GetAttributeValue(xacCaseProperty, "Name");
                                            SetDescriptionToField(dfAlreadyExistingFieldDefinition, sPropertyName, sPropertyName);
                                            dfAlreadyExistingFieldDefinition.ToolTipText = Global.GetAttributeValue(xacCaseProperty, "Remark");
                                            // Only the max length is applied; the computed form
                                            // and list widths are discarded, so display widths on
                                            // reused fields keep their current values.
                                            dfAlreadyExistingFieldDefinition.UsedLen = GetFieldLength(xacCaseProperty, out iProperDisplayWidth, out iPropertyMaxLen);
                                            // A custom field keeps whatever TABLE_KEY it has;
                                            // otherwise the key is set, or cleared to DBNull when
                                            // the property has no table.
                                            if (!bCustomField)
                                            {
                                                if (!string.IsNullOrWhiteSpace(sD5TableKeyofProperty))
                                                {
                                                    dfAlreadyExistingFieldDefinition.ItemFieldRow["TABLE_KEY"] = sD5TableKeyofProperty;
                                                }
                                                else
                                                {
                                                    dfAlreadyExistingFieldDefinition.ItemFieldRow["TABLE_KEY"] = System.DBNull.Value;
                                                }
                                            }
                                            SetCasetypeFieldDefaultValue(dfAlreadyExistingFieldDefinition, sDefaultTableValue, xacCaseProperty);
                                            dp_CaseTypeProfile[sD5MappingField, true].StringKey = dfAlreadyExistingFieldDefinition.StringKey;

                                            iFormSequence++;
                                            iListSequence++;

                                            // Ties the field's default value to the property's
                                            // mapping id, the same link made for newly added
                                            // fields.
                                            dfAlreadyExistingFieldDefinition.SetDefaultValueFieldMap(sPropertyFieldMappingId);
                                        }
                                    }
                                    else
                                    {
                                        // Invalid property: its mapped field, if any, is hidden in
                                        // both views; with RemoveFromJoin the mapping row is also
                                        // removed, so a later valid version of the property is
                                        // mapped afresh.
                                        string sExistingField = MappingField.GetFieldFromCaseTypeById(sCaseTypeZtcId, sPropertyFieldMappingId);
                                        DornenoField dfDornenoField = dp_CaseTypeProfile.FindField(sExistingField);
                                        if (dfDornenoField != null)
                                        {
                                            if (DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xacCaseProperty, "RemoveFromJoin")))
                                            {
                                                MappingField.RemoveEntity(sCaseTypeZtcId, sPropertyFieldMappingId, "field");
                                                dfDornenoField.ShowInForm = dfDornenoField.ShowInList = false;
                                            }
                                            else
                                            {
                                                dfDornenoField.ShowInForm = dfDornenoField.ShowInList = false;
                                            }
                                        }
                                    }
                                }
                            }

                            // Second phase: fixed fields from the subbook table, filtered by their
                            // EnableCondition against the case attributes; a null list skips this
                            // phase but the profile is still saved.
                            List<DataRow> lstFields = GetFieldsValidForThisCaseType(dtItemFields, CaseAttributesList);
                            if (lstFields != null)
                            {
                                string sCurrentApplicantType = Global.GetAttributeValue(CaseAttributesList, "ApplicantType");
                                // A changed applicant type is recorded in the mapping and flags
                                // the cleanup after the loop, which hides fields enabled only for
                                // other applicant types.
                                if (string.Compare(MappingField.GetApplicantType(sCaseTypeZtcId), sCurrentApplicantType, true) != 0)
                                {
                                    IsProfileUpdated = true;
                                    MappingField.AddOrUpdateApplicantType(sCaseTypeZtcId, sCurrentApplicantType);
                                }
                                foreach (DataRow drItemField in lstFields)
                                {
                                    if (drItemField != null)
                                    {
                                        string sD5TableField_temp = drItemField["target"].ToString();
                                        // On Oracle the FUNCTION column is named DFUNCTION, so the
                                        // lookup and every later setting use that name.
                                        if (string.Compare(sD5TableField_temp, "FUNCTION", true) == 0 && m_App.DataConn.DbType == DbProvider.OracleClient)
                                        {
                                            sD5TableField_temp = "DFUNCTION";
                                        }
                                        DornenoField dfField_temp = dp_CaseTypeProfile.FindField(sD5TableField_temp);

                                        // This block checks Conditions for PHONE2, COUNTRY, TEXT1, EMAIL3
                                        if ("|PHONE2|COUNTRY|TEXT1|EMAIL3|".IndexOf(sD5TableField_temp) >= 0)
                                        {
                                            isFormulaField = CheckFieldtobeActivated(drItemField, dfField_temp);
                                        }
                                        else
                                        {
                                            isFormulaField = CheckFieldtobeActivated(sD5TableField_temp);
                                        }
                                        // if Legal Id is not exists, then NUM2 must be created on existing CaseType profile
                                        if (dfField_temp == null && string.Compare("LEGALID", sD5TableField_temp, true) == 0)
                                        {
                                            // LEGALID with the RPA feature on: if the LEGALID
                                            // column exists it is activated only while NUM2 is
                                            // absent or hidden in both views; if the column is
                                            // missing the row is skipped entirely. With the
                                            // feature off the row is applied to NUM2 instead.
                                            if (m_App.Config.FeatureEnabled(Feature.RPA, null))
                                            {
                                                if (m_App.DataConn.ItemColumnExists("LEGALID"))
                                                {
                                                    var dfNum2 = dp_CaseTypeProfile.FindField("NUM2");
                                                    if (dfNum2 == null || (!dfNum2.ShowInForm && !dfNum2.ShowInList))
                                                    {
                                                        isFormulaField = true;
                                                    }
                                                    else
                                                    {
                                                        isFormulaField = false;
                                                    }
                                                }
                                                else
                                                {
                                                    isFormulaField = false;
                                                    dfField_temp = null;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                sD5TableField_temp = "NUM2";
                                                dfField_temp = dp_CaseTypeProfile.FindField(sD5TableField_temp);
                                            }
                                        }
                                        // An active fixed field is created when missing, otherwise
                                        // only its used length may grow; then visibility, order,
                                        // descriptions, flags, defaults, macro, table key, level,
                                        // limited entry, tooltip and field map are applied from
                                        // the row.
                                        if (isFormulaField)
                                        {
                                            if (dfField_temp == null)
                                            {
                                                // The 50 default covers any width or SIZE cell left
                                                // empty: a row with SIZE 200 and no widths is added
                                                // 50 wide in form and list with max length 200.
                                                iFormWidth = DEFAULT_TEXT_DISPLAY_WIDTH;
                                                iListWidth = DEFAULT_TEXT_DISPLAY_WIDTH;
                                                iMaxLen = DEFAULT_TEXT_DISPLAY_WIDTH;
                                                if (drItemField["FORMWIDTH"].ToString().Length > 0)
                                                {
                                                    iFormWidth = DornenoGlobal.ConvertNullToInt32(drItemField["FORMWIDTH"].ToString());
                                                }
                                                if (drItemField["LISTWIDTH"].ToString().Length > 0)
                                                {
                                                    iListWidth = DornenoGlobal.ConvertNullToInt32(drItemField["LISTWIDTH"].ToString());
                                                }
                                                if (drItemField["SIZE"].ToString().Length > 0)
                                                {
                                                    iMaxLen = DornenoGlobal.ConvertNullToInt32(drItemField["SIZE"].ToString());
                                                }
                                                dp_CaseTypeProfile.AddField(sD5TableField_temp, iFormWidth, iListWidth, iMaxLen, true);
                                                // The new field object wraps the added row so later
                                                // StringKey and description writes reach the same
                                                // item field.
                                                dfField_temp = new DornenoField(dp_CaseTypeProfile[sD5TableField_temp, true].ItemFieldRow, DornenoProfile.ProfileType.Book, m_App);
                                            }
                                            else
                                            {
                                                // Only COMPANY, SURNAME and MAILADDRESS still at the
                                                // default used length of 50 are resized from the
                                                // row's SIZE.
                                                UpdateProfileFieldUsedLength(drItemField, dfField_temp);
                                            }
                                            bool bModifyInformField;
                                            bool bModifyInListField;
                                            // Both views default to visible; a row hides a view
                                            // only with the exact lower-case text false after
                                            // trimming.
                                            bModifyInformField = bModifyInListField = true;
                                            if (drItemField.Table.Columns.Contains("SHOWINFORM") && drItemField["SHOWINFORM"].ToString().Length > 0 && drItemField["SHOWINFORM"].ToString().Trim() == "false")
                                            {
                                                bModifyInformField = false;
                                            }
                                            if (drItemField.Table.Columns.Contains("SHOWINLIST") && drItemField["SHOWINLIST"].ToString().Length > 0 && drItemField["SHOWINLIST"].ToString().Trim() == "false")
                                            {
                                                bModifyInListField = false;
                                            }

                                            // SALUTATION ignores the row's flags: it is shown in
                                            // both views when more than one non-deleted
                                            // organizational unit exists and hidden otherwise.
                                            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drItemField["target"]), "SALUTATION", true) == 0)
                                            {
                                                if (IsMultipleOUPresent())
                                                {
                                                    bModifyInformField = bModifyInListField = true;
                                                }
                                                else
                                                {
                                                    bModifyInformField = bModifyInListField = false;
                                                }
                                            }

                                            int iIsAnonymiseField = 0;
                                            // With applicant type "4", address fields listed in
                                            // CUSTOMEDADDRESSFIELDS take visibility and
                                            // description from the matching CustomedFieldList node
                                            // instead of the row; with no matching node they keep
                                            // the row's visibility and get no description at all.
                                            if (string.Compare(sCurrentApplicantType, "4") == 0 && CUSTOMEDADDRESSFIELDS.IndexOf("|" + sD5TableField_temp + "|") >= 0)
                                            {
                                                iIsAnonymiseField = 1;
                                            }
                                            if (iIsAnonymiseField == 1)
                                            {
                                                // GetFieldNode translates profile names to node
                                                // names, so EMAIL1 looks for Field="EMAIL" and NUM2
                                                // or LEGALID for Field="ID".
                                                XmlNode xNode = GetFieldNode(sD5TableField_temp);
                                                if (xNode != null)
                                                {
                                                    bModifyInformField = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValue(ref xNode, "ShowInForm"));
                                                    bModifyInListField = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValue(ref xNode, "ShowInList"));
                                                    var sEmailDescription = DornenoGlobal.GetAttributeValue(ref xNode, "Description");
                                                    SetDescriptionToField(dfField_temp, sEmailDescription, sEmailDescription);

                                                }
                                            }
                                            dp_CaseTypeProfile[sD5TableField_temp, true].ShowInForm = bModifyInformField;

                                            // A sequence number is taken only for a visible view;
                                            // a hidden view keeps its old sequence and does not
                                            // shift the fields after it.
                                            if (bModifyInformField) { dp_CaseTypeProfile[sD5TableField_temp, true].FormSequence = iFormSequence++; }
                                            dp_CaseTypeProfile[sD5TableField_temp, true].ShowInList = bModifyInListField;

                                            if (bModifyInListField) { dp_CaseTypeProfile[sD5TableField_temp, true].ListSequence = iListSequence++; }
                                            dp_CaseTypeProfile[sD5TableField_temp, true].StringKey = dfField_temp.StringKey;

                                            if (iIsAnonymiseField == 0)
                                            {
                                                SetDescriptionToField(dfField_temp, DornenoGlobal.ConvertNullAndTrim(drItemField["NLDescription"]), DornenoGlobal.ConvertNullAndTrim(drItemField["ENDescription"]));
                                            }

                                            // The row can only raise Mandatory; a false or empty
                                            // MANDATORY leaves an earlier true in place.
                                            if (DornenoGlobal.ConvertNullToBool(drItemField["MANDATORY"]))
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].Mandatory = true;
                                            }

                                            if (drItemField["READONLY"].ToString().Length > 0)
                                            {
                                                // READONLY from the row is passed through
                                                // GetReadOnlyValue, which may override it for
                                                // DEPARTMENT, TITLE, DATE1, DATE2, TEXT2 and
                                                // SUBJECT2 from the case attributes and statuses.
                                                dp_CaseTypeProfile[sD5TableField_temp, true].ReadOnly = GetReadOnlyValue(sD5TableField_temp, DornenoGlobal.ConvertNullToBool(drItemField["READONLY"].ToString()));
                                            }

                                            // When the row demands table selection the value is
                                            // adjusted by GetTableSelectionMandatoryValue;
                                            // otherwise only TEXT2, EMAIL2 and PHONE3 have an
                                            // existing restriction cleared, and other fields keep
                                            // theirs.
                                            if (DornenoGlobal.ConvertNullToBool(drItemField["TABLESELMANDATORY"]))
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].OnlyTableValues = GetTableSelectionMandatoryValue(sD5TableField_temp, DornenoGlobal.ConvertNullToBool(drItemField["TABLESELMANDATORY"]));
                                            }
                                            else
                                            {
                                                if (dp_CaseTypeProfile[sD5TableField_temp, true].OnlyTableValues)
                                                {
                                                    if (sD5TableField_temp.Equals("TEXT2") || sD5TableField_temp.Equals("EMAIL2") || sD5TableField_temp.Equals("PHONE3"))
                                                    {
                                                        dp_CaseTypeProfile[sD5TableField_temp, true].OnlyTableValues = false;
                                                    }
                                                }
                                            }
                                            if (drItemField["MAXONETABLEVALUE"].ToString().Length > 0)
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].MaxOneTableValue = DornenoGlobal.ConvertNullToBool(drItemField["MAXONETABLEVALUE"].ToString());
                                            }

                                            // Derived default for this field from the case
                                            // attributes and statuses; empty for fields GetValue
                                            // does not handle.
                                            string sValue = GetValue(sD5TableField_temp);

                                            // Reads as empty-default OR (different AND listed
                                            // field). Example: TITLE holding "Open" while the
                                            // status now gives "Intake" is overwritten; a TEXT9
                                            // default of "x" against a derived "" is kept and only
                                            // traced. An empty default is always replaced, even by
                                            // an empty derived value.
                                            if (string.IsNullOrEmpty(dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue) || (string.Compare(dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue, sValue, true) != 0) && "|DEPARTMENT|TITLE|FUNCTION|DFUNCTION|SUBJECT2|".IndexOf("|" + sD5TableField_temp + "|") >= 0)
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue = sValue;
                                            }
                                            else if (string.Compare(dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue, sValue, true) != 0)
                                            {
                                                System.Diagnostics.Trace.WriteLine(string.Format("Default value for field '{0}' was changed from '{1}' to '{2}' but not updated because of restrictions", sD5TableField_temp, dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue, sValue));
                                            }

                                            if (drItemField["MACROVALUE"].ToString().Length > 0)
                                            {
                                                // GetMacro may blank the row's macro (DATE1 without
                                                // due terms, TEXT5 with a handler application) or
                                                // rewrite it for NUM2. RECEIVED_DATE on a case type
                                                // whose SkipWorkflow is "0" never gets the macro,
                                                // and a blanked macro leaves the existing default
                                                // untouched.
                                                sCheckMacro = GetMacro(sD5TableField_temp, DornenoGlobal.ConvertNullAndTrim(drItemField["MACROVALUE"].ToString()));
                                                bool skipDueDateMacroCondition = true;
                                                if (string.Compare(Global.GetAttributeValue(CaseAttributesList, "SkipWorkflow"), "0", true) == 0 && string.Compare(sD5TableField_temp, "RECEIVED_DATE", true) == 0)
                                                {
                                                    skipDueDateMacroCondition = false;
                                                }
                                                if (!string.IsNullOrEmpty(sCheckMacro) & skipDueDateMacroCondition)
                                                {
                                                    dp_CaseTypeProfile[sD5TableField_temp, true].DefaultIsMacro = true;
                                                    dp_CaseTypeProfile[sD5TableField_temp, true].DefaultValue = sCheckMacro;
                                                }
                                            }

                                            // TABLE_KEY is overwritten on every active fixed
                                            // field; fields without a case-type table get an empty
                                            // string, clearing any earlier key.
                                            dfField_temp.ItemFieldRow["TABLE_KEY"] = GetTableKey(sD5TableField_temp);

                                            if (drItemField["TABLELEVEL"].ToString().Length > 0)
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].TableLevel = DornenoGlobal.ConvertNullToInt32(drItemField["TABLELEVEL"].ToString());
                                            }

                                            if (drItemField.Table.Columns.Contains("LIMITEDENTRY") && drItemField["LIMITEDENTRY"].ToString().Length > 0)
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].LimitedEntryField = DornenoGlobal.ConvertNullToBool(drItemField["LIMITEDENTRY"]);
                                            }

                                            string toolTip = DornenoGlobal.ConvertNullAndTrim(drItemField["TOOLTIP"]);
                                            if (!string.IsNullOrEmpty(toolTip))
                                            {
                                                dp_CaseTypeProfile[sD5TableField_temp, true].ToolTipText = toolTip;
                                            }

                                            // The row's FIELDMAP value becomes the field's default
                                            // value map.
                                            dfField_temp.SetDefaultValueFieldMap(DornenoGlobal.ConvertNullAndTrim(drItemField["FIELDMAP"]));
                                        }
                                        else
                                        {
                                            // An inactive fixed field is hidden in both views but
                                            // kept in the profile.
                                            if (dfField_temp != null)
                                            {
                                                dfField_temp.ShowInForm = dfField_temp.ShowInList = false;
                                            }
                                        }
                                    }
                                }
                            }

                            if (IsProfileUpdated)
                            {
                                // Runs only when the applicant type changed: fixed fields whose
                                // EnableCondition names an ApplicantType but which are not in the
                                // current list are hidden.
                                UpdateApplicantTypeFields(dp_CaseTypeProfile, dtItemFields, lstFields);
                            }

                            // The name is reset on every sync to the display name that
                            // CheckProfile compares against and FindByName searches for.
                            dp_CaseTypeProfile.ProfileName = sCaseTypeName;

                            // The single Commit saves all field changes; an exception anywhere
                            // above skips it, though container and mapping writes made earlier
                            // have already happened.
                            dp_CaseTypeProfile.Commit();
                            System.Diagnostics.Trace.WriteLine("Item Profile for Casetype " + Global.GetAttributeValue(CaseAttributesList, "Description") + " is created. Profile Key: " + dp_CaseTypeProfile.ProfileKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to create item profile for Casetype " + Global.GetAttributeValue(CaseAttributesList, "Description"));
            }

            return dp_CaseTypeProfile;
        }

        /// <summary>
        /// Maps a profile field name to the name used in CustomedFieldList (EMAIL1 to EMAIL, PHONE1
        /// to PHONE, LEGALID and NUM2 to ID, others unchanged) and returns the first node whose
        /// Field attribute matches ignoring case. A node without a Field attribute reached before a
        /// match throws inside the lambda, and null is returned.
        /// </summary>
        private XmlNode GetFieldNode(string sField)
        {
            string sMappingField = sField;
            XmlNode xnFieldNode = null;
            try
            {
                switch (sMappingField)
                {
                    case "EMAIL1":
                        sMappingField = "EMAIL";
                        break;
                    case "PHONE1":
                        sMappingField = "PHONE";
                        break;
                    case "LEGALID":
                    case "NUM2":
                        sMappingField = "ID";
                        break;
                }
                var xNodes = this.CustomedFieldList;
                if (xNodes != null && xNodes.Count > 0)
                {
                    // The comparison uses invariant culture and ignores case, so EMAIL matches a
                    // Field of "Email".
                    xnFieldNode = xNodes.Cast<XmlNode>().Where(x => string.Equals(x.Attributes["Field"].Value, sMappingField, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return xnFieldNode;
        }
        /// <summary>
        /// Assigns correct profile information to Casetype ItemProfile
        /// </summary>
        /// <param name="sProfileName">correct profile name</param>
        /// <param name="dpCaseProfile">valid DornenoProfile object</param>
        /// <param name="sExistingProfileKey">profile key of itemprofile that is now used by the case</param>
        /// <param name="sProfileKeyFromMapping">profile key that should be linked to itemprofile based on mapping/metadata</param>
        /// <param name="sCaseTypeZtcId">zaaktypeid</param>
        /// <returns></returns>
        private bool CheckProfile(string sProfileName, ref DornenoProfile dpCaseProfile, ref string sExistingProfileKey, string sProfileKeyFromMapping, string sCaseTypeZtcId)
        {
            // Returns true when sExistingProfileKey was replaced and must be persisted. Keys equal
            // ignoring case return false at once. A 32-character mapping key wins; with no
            // container key the key is searched by name; otherwise the container's profile is
            // loaded and, if its name differs from sProfileName, replaced by a name search, which
            // may give an empty key. Example: container key A, empty mapping, matching name: false
            // is returned and A is written into the mapping.
            bool returnValue = false;
            if (string.Compare(sExistingProfileKey, sProfileKeyFromMapping, true) == 0)
            {
                return false;
            }
            // Only a mapping key of exactly 32 characters is adopted; shorter or longer values
            // fall through to the container-based checks.
            if (!string.IsNullOrEmpty(sProfileKeyFromMapping) && sProfileKeyFromMapping.Length == 32)
            {
                sExistingProfileKey = sProfileKeyFromMapping;
                returnValue = true;
            }
            else if (string.IsNullOrEmpty(sExistingProfileKey))
            {
                //SearchProfileByName
                sExistingProfileKey = FindExistingProfile(sProfileName);
                returnValue = true;
            }
            else
            {
                dpCaseProfile = new DornenoProfile(m_App, sExistingProfileKey, DornenoProfile.ProfileType.Book);
                if (string.Compare(sProfileName, dpCaseProfile.ProfileName, false) != 0)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Case not linked with correct profile, searching for correct profile or create new one. Wrong: ({0}), Correct: ({1})",
                                                                      dpCaseProfile.ProfileName,
                                                                      sProfileName));
                    sExistingProfileKey = FindExistingProfile(sProfileName);
                    returnValue = true;
                }
            }

            // The profile object is reloaded for a new non-empty key so the caller works on that
            // profile.
            if (returnValue && !string.IsNullOrEmpty(sExistingProfileKey))
            {
                dpCaseProfile = new DornenoProfile(m_App, sExistingProfileKey, DornenoProfile.ProfileType.Book);
            }
            else if (!returnValue && string.IsNullOrEmpty(sProfileKeyFromMapping) && !string.IsNullOrEmpty(sExistingProfileKey))
            {
                // Back-fills the mapping when the container's key was kept and the mapping had
                // none.
                MappingField.UpdateCaseTypeItemProfileKey(sCaseTypeZtcId, sExistingProfileKey);
            }

            return returnValue;
        }

        /// <summary>
        /// Compares the upper-cased name with PROFILE_NAME as prepared by UpperWhenNeeded, returns
        /// the key of the oldest match by ITEMPROF_TIMESTAMP, and returns an empty string for a
        /// blank name or no hit; the name goes through SqlEncode.
        /// </summary>
        private string FindExistingProfile(string sProfileName)
        {
            if (string.IsNullOrEmpty(sProfileName))
            {
                return "";
            }
            string sQuery = string.Format("SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE {0} = {1} ORDER BY ITEMPROF_TIMESTAMP ASC",
                                          m_App.DataConn.UpperWhenNeeded("PROFILE_NAME"),
                                          m_App.DataConn.SqlEncode(sProfileName.ToUpper()));

            string sResult = m_App.DataConn.SqlFirstString(sQuery);
            if (string.IsNullOrEmpty(sResult))
            {
                return "";
            }
            System.Diagnostics.Trace.WriteLine(string.Format("Found existing itemprofile {0} with profile key {1}", sProfileName, sResult));
            return sResult;
        }

        /// <summary>
        /// Returns USERMENU or USERROLE when the property's PropertyTable is the fixed UserUserRole
        /// table named Users or UserRoles (ignoring case), and empty otherwise. The inner XML is
        /// wrapped in a root element so fragments with several top-level elements parse; malformed
        /// XML is traced and gives empty.
        /// </summary>
        private string GetUserOrUserRoleTableKey(string sPropertyXML)
        {
            string sTableKey = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sPropertyXML))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml("<root>" + sPropertyXML + "</root>");
                    if (xmlDocument.SelectSingleNode("/root/PropertyTable") == null)
                    {
                        return string.Empty;
                    }
                    var xnPropertyTable = xmlDocument.SelectSingleNode("/root/PropertyTable").Attributes;
                    if (string.Compare(Global.GetAttributeValue(xnPropertyTable, "FixedTableIdentifier"), "UserUserRole", true) == 0)
                    {
                        string sPropertyTableName = Global.GetAttributeValue(xnPropertyTable, "Name");
                        if (string.Compare(sPropertyTableName, "Users", true) == 0)
                        {
                            sTableKey = "USERMENU";
                        }
                        else if (string.Compare(sPropertyTableName, "UserRoles", true) == 0)
                        {
                            sTableKey = "USERROLE";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sTableKey;
        }

        /// <summary>
        /// True only for two or more organizational units not marked deleted; a failing query is
        /// traced and counts as false, which hides SALUTATION in the case-type profile.
        /// </summary>
        private bool IsMultipleOUPresent()
        {
            bool returnValue = false;
            try
            {
                string sQuery = "SELECT COUNT(ID) FROM ORGANIZATIONALUNIT WHERE (DELETED IS NULL OR DELETED = '0')";
                int iOUCount = m_App.DataConn.SqlFirstNum(sQuery);
                if (iOUCount > 1)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return returnValue;
        }

        /// <summary>
        /// A PropertyTableValue default replaces the property's DefaultValue attribute, and the
        /// Macro, Readonly and TableValueSelectionMandatory attributes overwrite the field's flags
        /// on every call, so flags set on the field itself do not survive a sync.
        /// </summary>
        private static void SetCasetypeFieldDefaultValue(DornenoField df, string sDefaultTableValue, XmlAttributeCollection xacCaseProperty)
        {
            string sDefaultValue = string.Empty;
            try
            {

                if (df != null)
                {
                    sDefaultValue = Global.GetAttributeValue(xacCaseProperty, "DefaultValue");
                    string sMacro = Global.GetAttributeValue(xacCaseProperty, "Macro");
                    if (!string.IsNullOrEmpty(sDefaultTableValue))
                    {
                        sDefaultValue = sDefaultTableValue;
                    }
                    df.DefaultValue = sDefaultValue;
                    df.DefaultIsMacro = DornenoGlobal.ConvertNullToBool(sMacro);
                    df.ReadOnly = DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xacCaseProperty, "Readonly"));
                    df.OnlyTableValues = DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xacCaseProperty, "TableValueSelectionMandatory"));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Grows the used length of COMPANY, SURNAME or MAILADDRESS only while it equals the
        /// default 50 and the row has SIZE: 50 with SIZE 200 becomes 200, while 80 stays 80. Each
        /// name follows a pipe, so a real match is at index 1 or more, and an empty field name,
        /// found at index 0, never qualifies.
        /// </summary>
        private void UpdateProfileFieldUsedLength(DataRow dr, DornenoField df)
        {
            try
            {
                if (dr != null && df != null && df.UsedLen == DEFAULT_TEXT_DISPLAY_WIDTH && dr["SIZE"].ToString().Length > 0 && "|COMPANY|SURNAME|MAILADDRESS|".IndexOf(df.Field) > 0)
                {
                    df.UsedLen = DornenoGlobal.ConvertNullToInt32(dr["SIZE"].ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Compares the field name prefix with the prefix expected for the property Type: TEXT3
        /// against Type "2" (NUM) is a change, DATE1 against Type "4" is not. An unknown Type
        /// yields an empty prefix, which every name starts with, so it never counts as changed; a
        /// null name throws, is caught and also gives false.
        /// </summary>
        private bool IsTypeChanged(DornenoField df, XmlAttributeCollection xacProperty, string sD5MappingField)
        {
            bool isTypeChanged = false;
            try
            {
                string sPropertyZTCType = Global.GetAttributeValue(xacProperty, "Type");
                string sCheckFieldType = string.Empty;
                int iEntityType = GetD5FieldType(sPropertyZTCType, out sCheckFieldType);
                if (df != null)
                {
                    isTypeChanged = !df.Field.StartsWith(sCheckFieldType);
                }
                else
                {
                    isTypeChanged = !sD5MappingField.StartsWith(sCheckFieldType);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return isTypeChanged;
        }

        /// <summary>
        /// The VersionId attribute is the property's mapping key; Id is used only when VersionId is
        /// blank.
        /// </summary>
        internal static string GetPropertyFieldMappingId(XmlAttributeCollection xacCaseProperty)
        {
            string propertyVersionId = Global.GetAttributeValue(xacCaseProperty, "VersionId");
            if (string.IsNullOrWhiteSpace(propertyVersionId))
            {
                propertyVersionId = Global.GetAttributeValue(xacCaseProperty, "Id");
            }

            return propertyVersionId;
        }

        /// <summary>
        /// Orders nodes by SeqNo as an integer; OrderBy is stable, so equal values keep document
        /// order (SeqNo 3,1,1 gives the two 1s in original order, then 3). Every node is copied
        /// before sorting, so if a SeqNo is missing the catch returns all nodes in document order.
        /// </summary>
        internal static List<XmlNode> SortProperties(XmlNodeList casePropertiesList)
        {
            List<XmlNode> lstSortedProperties = new List<XmlNode>();
            List<XmlNode> lstUnsortedProperties = new List<XmlNode>();
            try
            {
                if (casePropertiesList.Count > 0)
                {
                    foreach (XmlNode xPropertyItem in casePropertiesList)
                    {
                        lstUnsortedProperties.Add(xPropertyItem);
                    }
                    // SeqNo is converted to a number before comparison, so "10" sorts after "9"
                    // rather than before it as text would.
                    lstSortedProperties = lstUnsortedProperties.AsQueryable().OrderBy(p => DornenoGlobal.ConvertNullToInt32(p.Attributes["SeqNo"].Value)).ToList();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Failed to sort casetype ztc properties :" + e);
                System.Diagnostics.Trace.WriteLine("Properties will be loaded in rendered order");
                lstSortedProperties = lstUnsortedProperties;
            }
            return lstSortedProperties;
        }

        /// <summary>
        /// Returns the table key for the property's PropertyTable, or empty when it has none. The
        /// first property using a given table id creates or updates that table through ZtcTable and
        /// caches the key in CaseTypeTables; later properties read the cache, so the table is not
        /// refreshed again on this instance.
        /// </summary>
        private string GetD5TableKeyFromPropertyTableId(XmlNode xnCaseProperty, Guid gCustomerId)
        {
            string sTableKey = string.Empty;
            try
            {
                if (xnCaseProperty != null)
                {
                    ZtcTable ztcTable = new ZtcTable(m_App);
                    XmlNode xnPropertyTable = xnCaseProperty.SelectSingleNode("PropertyTable");
                    if (xnPropertyTable != null)
                    {
                        string sPropertyTableId = Global.GetAttributeValue(xnPropertyTable.Attributes, "Id");
                        // First use of a table id calls ZtcTable, and the result is cached even
                        // when it is empty.
                        if (!CaseTypeTables.ContainsKey(sPropertyTableId))
                        {
                            sTableKey = ztcTable.CreateOrUpdateTable(sPropertyTableId, Global.GetAttributeValue(xnPropertyTable.Attributes, "Name"), gCustomerId);
                            CaseTypeTables.Add(sPropertyTableId, sTableKey);
                        }
                        else
                        {
                            sTableKey = CaseTypeTables[sPropertyTableId];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sTableKey;
        }

        /// <summary>
        /// Hides profile fields whose EnableCondition begins with ApplicantType= but which are
        /// absent from the list of fields valid for the case now; matching is by the target column,
        /// and fields are only hidden, not removed.
        /// </summary>
        private static void UpdateApplicantTypeFields(DornenoProfile dpCaseProfile, DataTable dtCaseItemProfile, List<DataRow> lstFields)
        {
            // The LIKE pattern picks only conditions beginning exactly with ApplicantType=; a
            // condition such as Extensible=1|ApplicantType=2 is not selected.
            var applicantTypeFields = dtCaseItemProfile.Select("EnableCondition LIKE 'ApplicantType=%'").CopyToDataTable();
            var caseFields = lstFields.CopyToDataTable();

            var list = new List<DataRow>();

            foreach (DataRow appField in applicantTypeFields.Rows)
            {
                var fieldName = DornenoGlobal.ConvertNullAndTrim(appField["target"]);
                // A target missing from the current valid fields marks that applicant-type field
                // for hiding.
                if (caseFields.Select("target = '" + fieldName + "'").Length == 0)
                {
                    list.Add(appField);
                }
            }

            foreach (DataRow field in list)
            {
                var fieldName = DornenoGlobal.ConvertNullAndTrim(field["target"]);
                DornenoField df = dpCaseProfile.FindField(fieldName);
                if (df != null)
                {
                    df.ShowInForm = false;
                    df.ShowInList = false;
                }
            }
        }

        /// <summary>
        /// Rows with no EnableCondition, or no such column, are always kept. A condition is a
        /// pipe-separated list of Key=Value pairs OR-ed together and compared ignoring case with
        /// the case attribute of that name; for example ApplicantType=1|ApplicantType=2 keeps the
        /// row when the attribute is 2. A pair without = throws and the method returns null.
        /// </summary>
        internal static List<DataRow> GetFieldsValidForThisCaseType(DataTable dtCaseItemProfile, XmlAttributeCollection caseAttributesList)
        {
            try
            {
                var list = new List<DataRow>();
                var hasColumn = dtCaseItemProfile.Columns.Contains("EnableCondition");

                foreach (DataRow item in dtCaseItemProfile.Rows)
                {
                    string enableCondition = string.Empty;
                    if (hasColumn)
                    {
                        // A DBNull cell becomes null through as, which counts as no condition.
                        enableCondition = item["EnableCondition"] as string;
                    }

                    if (!string.IsNullOrEmpty(enableCondition))
                    {
                        var found = false;
                        foreach (var condition in enableCondition.Split('|'))
                        {
                            var condArray = condition.Split('=');
                            var key = condArray[0];
                            var value = condArray[1];
                            var attribute = caseAttributesList[key] != null ? caseAttributesList[key] : null;
                            if (attribute != null && string.Compare(attribute.InnerText, value, true) == 0)
                            {
                                // For a matching LEGALID row the source table row itself is
                                // changed, so the LIMITEDENTRY value written here stays in that
                                // DataTable for every later reader.
                                var rsinEntity = caseAttributesList["BsnAuthorized"] != null ? caseAttributesList["BsnAuthorized"] : null;
                                if (rsinEntity != null && string.Compare(DornenoGlobal.ConvertNullAndTrim(item["target"]), "LEGALID") == 0)
                                {
                                    // For entity matching case enable condition, check for BsnAuthorized attribute and if true, set LIMITEDENTRY as false else true.
                                    item["LIMITEDENTRY"] = DornenoGlobal.ConvertNullToBool(rsinEntity.InnerText) ? "0" : "1";
                                }
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            list.Add(item);
                        }
                    }
                    else
                    {
                        list.Add(item);
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Adds the mapped field with widths from GetFieldLength, shows it in both views at the
        /// given sequences, sets mandatory from the first status, descriptions and tooltip from the
        /// property, then table key and defaults, and finally records the property-to-field link in
        /// the mapping. Any exception is traced and skips the rest, including the mapping row.
        /// </summary>
        private void AddZTCFieldtoProfile(ref DornenoProfile dpCaseProfile, string sD5MappingField, XmlAttributeCollection xacCaseProperty, int iListSequence, int iFormSequence, string sD5TableKey, string sDefaultTableValue, bool bCustomField)
        {
            try
            {
                int iMaxLen = 0;
                int iProperDisplayWidth = 0;
                int iListDisplayWidth = 0;
                // Captured before AddField, so it tells whether the field is new to this profile.
                bool doCreate = !dpCaseProfile.Contains(sD5MappingField);
                iMaxLen = GetFieldLength(xacCaseProperty, out iProperDisplayWidth, out iListDisplayWidth);
                //Add fields to Profile
                dpCaseProfile.AddField(sD5MappingField, iProperDisplayWidth, iListDisplayWidth, iMaxLen, true);

                DornenoField dfAddedD5Field = new DornenoField(dpCaseProfile[sD5MappingField, true].ItemFieldRow, DornenoProfile.ProfileType.Book, m_App);

                dpCaseProfile[sD5MappingField, true].ShowInForm = true;
                dpCaseProfile[sD5MappingField, true].FormSequence = iFormSequence;

                dpCaseProfile[sD5MappingField, true].ShowInList = true;
                dpCaseProfile[sD5MappingField, true].ListSequence = iListSequence;

                if (IsFirstStatusPropertyMatch(xacCaseProperty))
                {
                    dpCaseProfile[sD5MappingField, true].Mandatory = true;
                }
                string sPropertyName = Global.GetAttributeValue(xacCaseProperty, "Name");
                SetDescriptionToField(dfAddedD5Field, sPropertyName, sPropertyName);
                dpCaseProfile[sD5MappingField, true].ToolTipText = Global.GetAttributeValue(xacCaseProperty, "Remark");

                // update Table key only while creating new profile
                if (!bCustomField | doCreate)
                {
                    // Reached for non-custom properties or brand-new fields; an empty key clears
                    // TABLE_KEY to DBNull.
                    if (!string.IsNullOrWhiteSpace(sD5TableKey))
                    {
                        dfAddedD5Field.ItemFieldRow["TABLE_KEY"] = sD5TableKey;
                    }
                    else
                    {
                        dfAddedD5Field.ItemFieldRow["TABLE_KEY"] = System.DBNull.Value;
                    }
                }
                // Defaults and flags come from the property, with a PropertyTableValue default
                // taking precedence.
                SetCasetypeFieldDefaultValue(dfAddedD5Field, sDefaultTableValue, xacCaseProperty);
                dpCaseProfile[sD5MappingField, true].StringKey = dfAddedD5Field.StringKey;

                // The mapping row ties the case type's VersionId and the property's mapping id to
                // both the item field key and the field name.
                MappingField.AddField(Global.GetAttributeValue(CaseAttributesList, "VersionId"), GetPropertyFieldMappingId(xacCaseProperty), dfAddedD5Field.ItemFieldKey, sD5MappingField);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #region To check if the Account and Organization Status is First Status
        /// <summary>
        /// Returns the status node with the lowest Sequence, keeping the earliest on ties:
        /// sequences 3,1,2 select index 1. A null or empty list returns null; a missing or
        /// non-numeric Sequence ends the scan and returns the node chosen so far.
        /// </summary>
        private XmlNode GetFirstStatusNode()
        {
            if (this.StatusNodeList == null || this.StatusNodeList.Count == 0)
            {
                System.Diagnostics.Trace.WriteLine("Status node list is null or empty!", "WARNING");
                return null;
            }
            int iSelectedNode = 0;
            try
            {
                // Sequence is parsed with Convert.ToInt32, so a missing attribute or non-numeric
                // value throws into the catch below.
                int iCheckSequence = Convert.ToInt32(this.StatusNodeList[0].Attributes["Sequence"].Value);
                for (int i = 0; i < StatusNodeList.Count; i++)
                {
                    if (iCheckSequence > Convert.ToInt32(this.StatusNodeList[i].Attributes["Sequence"].Value))
                    {
                        iCheckSequence = Convert.ToInt32(this.StatusNodeList[i].Attributes["Sequence"].Value);
                        iSelectedNode = i;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return this.StatusNodeList[iSelectedNode];
        }

        /// <summary>
        /// Matches the property's Id attribute, not VersionId, against Properties/Property under
        /// the first status; no first status or no match gives false.
        /// </summary>
        private bool IsFirstStatusPropertyMatch(XmlAttributeCollection xacCaseProperty)
        {
            bool bePropertyMatch = false;
            try
            {
                if (xacCaseProperty != null)
                {
                    string sPropertyId = Global.GetAttributeValue(xacCaseProperty, "Id");
                    XmlNode xFirstStatusNode = this.GetFirstStatusNode();
                    if (xFirstStatusNode != null && xFirstStatusNode.SelectNodes("Properties/Property[@Id = '" + sPropertyId + "']").Count > 0)
                    { bePropertyMatch = true; }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bePropertyMatch;
        }
        #endregion

        /// <summary>
        /// Returns the max length and sets form and list widths from the property Type and Length.
        /// Examples: TEXT with Length 100 gives 100, 100, 30; TEXT with no Length or 400 gives 250,
        /// 250, 30; NUM with 15 gives 10 for all three; Type "4" gives 25 and Type "3" gives 16 for
        /// all three; BOL gives 1. An unknown Type leaves all three at 0, and a non-numeric Length
        /// throws to the caller.
        /// </summary>
        private int GetFieldLength(XmlAttributeCollection xacProperty, out int iFormDisplayWidth, out int iListDisplayWidth)
        {
            int iMaxLen = 0;
            iFormDisplayWidth = iListDisplayWidth = 0;
            if (xacProperty != null)
            {
                string sPropertyZTCType = Global.GetAttributeValue(xacProperty, "Type");
                string sPropertyLength = Global.GetAttributeValue(xacProperty, "Length");
                int iPropertyLength = 0;
                if (!string.IsNullOrWhiteSpace(sPropertyLength))
                {
                    iPropertyLength = Int32.Parse(sPropertyLength);
                }
                string sCheckFieldType = string.Empty;
                int iEntityType = GetD5FieldType(sPropertyZTCType, out sCheckFieldType);
                switch (sCheckFieldType)
                {
                    case "TEXT":
                        // Lengths outside 1 to 250 fall back to 250; the list width then stops at
                        // 30.
                        iMaxLen = iPropertyLength > 0 && iPropertyLength <= DEFAULT_TEXT_MAX_LENGTH ? iPropertyLength : DEFAULT_TEXT_MAX_LENGTH;
                        iFormDisplayWidth = iMaxLen;
                        iListDisplayWidth = iMaxLen > DEFAULT_TEXT_MAX_LIST_DISPLAY_WIDTH ? DEFAULT_TEXT_MAX_LIST_DISPLAY_WIDTH : iMaxLen;
                        break;
                    case "NUM":
                        iMaxLen = iPropertyLength > 0 && iPropertyLength <= DEFAULT_NUM_MAX_LENGTH ? iPropertyLength : DEFAULT_NUM_MAX_LENGTH;
                        iFormDisplayWidth = iListDisplayWidth = iMaxLen;
                        break;
                    case "DATE":
                        // Type "4" is the only DATE code given the longer length.
                        if (DornenoGlobal.ConvertNullToInt32(sPropertyZTCType) == 4)
                        {
                            iMaxLen = DEFAULT_DATETIME_MAX_LENGTH; iFormDisplayWidth = iListDisplayWidth = DEFAULT_DATETIME_MAX_LENGTH;
                        }
                        else
                        {
                            iMaxLen = DEFAULT_DATE_MAX_LENGTH; iFormDisplayWidth = iListDisplayWidth = DEFAULT_DATE_MAX_LENGTH;
                        }
                        break;
                    case "BOL":
                        iMaxLen = 1; iFormDisplayWidth = iListDisplayWidth = 1;
                        break;
                }
            }
            return iMaxLen;
        }

        /// <summary>
        /// Walks columns of the property's type, building names from the type prefix and a counter
        /// that starts at the number GetD5FieldType returns. An existing column already mapped for
        /// this case type is skipped unless it equals sCheckField, which is returned; an existing
        /// unmapped one ends the walk and is returned. A name that is not yet a column is made
        /// available through ItemFieldManager and returned, or the walk stops with an empty result.
        /// Example: starting at TEXT4, with TEXT4 mapped elsewhere and TEXT5 unmapped, TEXT5 is
        /// returned.
        /// </summary>
        private string GetAvailableField(XmlAttributeCollection CaseProperty, string sCheckField)
        {
            string sReturnField = string.Empty;
            try
            {
                int iStart = 0;
                bool bMappingField = true;
                string sCheckFieldType = string.Empty;
                string sPropertyZTCType = Global.GetAttributeValue(CaseProperty, "Type");
                iStart = GetD5FieldType(sPropertyZTCType, out sCheckFieldType);
                if (iStart > 0 && !string.IsNullOrEmpty(sCheckFieldType))
                {
                    // The loop runs while bMappingField is true; each pass tries the next number.
                    for (; bMappingField; iStart++)
                    {
                        sReturnField = sCheckFieldType + iStart.ToString();
                        if (m_App.Item.IsItemField(sReturnField, true))
                        {
                            bMappingField = MappingField.FieldExists(Global.GetAttributeValue(CaseAttributesList, "VersionId"), sReturnField);
                            // FieldExists true means the column already belongs to some property
                            // of this case type; false ends the walk with this column as the
                            // answer.
                            if (bMappingField && sReturnField == sCheckField)
                            {
                                return sReturnField;
                            }
                        }
                        else
                        {
                            // A name that is not yet an item column is offered to
                            // ItemFieldManager; if it cannot be made available the result is empty
                            // and the walk stops instead of trying higher numbers.
                            ItemFieldManager oItemFieldManager = new ItemFieldManager(m_App);
                            if (oItemFieldManager.EnsureFieldIsAvailable(sReturnField, null))
                            {
                                bMappingField = false;
                                break;
                            }
                            sReturnField = string.Empty;
                            bMappingField = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sReturnField;
        }

        /// <summary>
        /// Translates a property Type code into a field-name prefix and entity type: "1" TEXT, "2"
        /// NUM, "3" and "4" DATE (entity Text), "5" BOL. Any other code, including null, gives an
        /// empty prefix and 0, which GetAvailableField treats as nothing to search for.
        /// </summary>
        public static int GetD5FieldType(string sZtcType, out string sFieldType)
        {
            int iEntityType = 0;
            sFieldType = string.Empty;
            switch (sZtcType)
            {
                case "1":
                    sFieldType = "TEXT";
                    iEntityType = (int)EntityType.Text;
                    break;
                case "2":
                    sFieldType = "NUM";
                    iEntityType = (int)EntityType.Number;
                    break;
                case "3":
                case "4":
                    sFieldType = "DATE";
                    iEntityType = (int)EntityType.Text;
                    break;
                case "5":
                    {
                        sFieldType = "BOL";
                        iEntityType = (int)EntityType.Boolean;
                        break;
                    }
            }
            return iEntityType;
        }

        /// <summary>
        /// Computes a default for fixed fields: DEPARTMENT from Responsible, TITLE from the
        /// Description of the first node in StatusNodeList, FUNCTION or DFUNCTION from a localized
        /// string unless SkipWorkflow is "1", BOL1 as "1", SALUTATION from the OU_CODE of the
        /// case's organizational unit, SUBJECT2 from the HandlingRole Name in the second status
        /// node. Other fields and all exceptions give an empty string.
        /// </summary>
        private string GetValue(string sField)
        {
            string sDefaultValue = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    switch (sField.ToLower())
                    {
                        case "department":
                            sDefaultValue = Global.GetAttributeValue(CaseAttributesList, "Responsible");
                            break;
                        case "title":
                            if (this.StatusNodeList.Count > 0)
                            {
                                sDefaultValue = Global.GetAttributeValue(StatusNodeList[0].Attributes, "Description");
                            }
                            break;
                        case "function":
                        case "dfunction":
                            if (string.Compare(Global.GetAttributeValue(CaseAttributesList, "SkipWorkflow"), "1", true) != 0)
                            {
                                sDefaultValue = Global.LoadString("CASETYPERESULTTABLE_DEFAULTVALUE");
                            }
                            break;
                        case "bol1":
                            sDefaultValue = "1";
                            break;
                        case "salutation":
                            string sOrgUnitId = Global.GetAttributeValue(CaseAttributesList, "OrganizationalUnitId");
                            if (!string.IsNullOrEmpty(sOrgUnitId) && m_App.DataConn.TableExists("ORGANIZATIONALUNIT"))
                            {
                                // The unit id is upper-cased and trimmed and matched against ID
                                // through UpperWhenNeeded, so the lookup ignores case.
                                string sQuery = "SELECT OU_CODE FROM ORGANIZATIONALUNIT WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sOrgUnitId.ToUpper().Trim());
                                sDefaultValue = m_App.DataConn.SqlFirstString(sQuery);
                            }
                            break;
                        case "subject2":
                            if (this.StatusNodeList != null && this.StatusNodeList.Count > 0)
                            {
                                XmlDocument xmlDocument = new XmlDocument();
                                // The status XML is wrapped in a root element so its HandlingRole
                                // child can be selected; only the first HandlingRole is used.
                                xmlDocument.LoadXml("<root>" + StatusNodeList[1].InnerXml + "</root>");
                                if (xmlDocument.SelectNodes("/root/HandlingRole").Count > 0)
                                {
                                    sDefaultValue = Global.GetAttributeValue(xmlDocument.SelectSingleNode("/root/HandlingRole").Attributes, "Name");
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sDefaultValue;
        }

        /// <summary>
        /// Adjusts a row macro before it becomes a default: DATE1's macro is dropped when the case
        /// type has neither ServiceDueTerm nor HandleDueTerm, TEXT5's when any valid external
        /// application is a handler, and with the RPA feature off a NUM2 macro containing _LEGALID
        /// after its first character is rewritten to _NUM1. Other fields get the macro back
        /// unchanged.
        /// </summary>
        private string GetMacro(string sField, string sMacro)
        {
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    switch (sField.ToLower())
                    {
                        case "date1":
                            if (Global.GetAttributeValue(CaseAttributesList, "ServiceDueTerm").Length == 0 && Global.GetAttributeValue(CaseAttributesList, "HandleDueTerm").Length == 0)
                            {
                                sMacro = string.Empty;
                            }
                            break;
                        case "text5":
                            if (ExternalApplicationWithHandlerExists())
                            {
                                sMacro = string.Empty;
                            }
                            break;
                        case "num2":
                            if (m_App.Config.FeatureEnabled(Feature.RPA, null) == false)
                            { // Legal Id Not exists, and NUM2 is already is mapped by workflow                         
                                if (sMacro.ToUpper().IndexOf("_LEGALID") > 0)
                                {
                                    sMacro = sMacro.Replace("_LEGALID", "_NUM1");
                                }
                            }
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sMacro;
        }

        /// <summary>
        /// True as soon as one valid external application has a Handler attribute that converts to
        /// true; a null list is caught and gives false.
        /// </summary>
        private bool ExternalApplicationWithHandlerExists()
        {
            bool returnValue = false;
            try
            {
                if (this.ExternalApplicationNodeList.Count > 0)
                {
                    foreach (XmlNode xnExternalApp in this.ExternalApplicationNodeList)
                    {
                        if (Global.IsValidEntity(xnExternalApp) && DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnExternalApp, "Handler", string.Empty)))
                        {
                            returnValue = true; break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Same scan as the handler check, but over the Initiator attribute.
        /// </summary>
        private bool ExternalApplicationWithInitiatorExists()
        {
            bool returnValue = false;
            try
            {
                if (this.ExternalApplicationNodeList.Count > 0)
                {
                    foreach (XmlNode xnExternalApp in this.ExternalApplicationNodeList)
                    {
                        if (Global.IsValidEntity(xnExternalApp) && DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnExternalApp, "Initiator", string.Empty)))
                        {
                            returnValue = true; break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Maps a fixed field to its table key: fixed names for SUBJECT2 and SALUTATION, mapping
        /// lookups for DEPARTMENT and CONFIDENTIALITY, and the status, result or partner key
        /// properties for TITLE, EMAIL2, FUNCTION, DFUNCTION, TEXT2, PHONE3 and URL. Any other
        /// field gives an empty string, which the caller writes into TABLE_KEY.
        /// </summary>
        private string GetTableKey(string sField)
        {
            string sTableKey = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    switch (sField.ToLower())
                    {
                        case "subject2":
                            sTableKey = "USERROLE";
                            break;
                        case "department":
                            sTableKey = MappingField.GetTableKey("DEPARTMENTTABLE"); //department
                            break;
                        case "title":
                            sTableKey = this.CaseTypeStatusTableKey; //status
                            break;
                        case "email2":
                            sTableKey = this.CaseTypeResultTableKey; //result
                            break;
                        case "function":
                        case "dfunction":
                            sTableKey = this.CaseTypeResultTableKey; // deadline reason
                            break;
                        case "text2":
                            sTableKey = this.CaseTypeResultTableKey; //don't inform initiator
                            break;
                        case "phone3":
                            sTableKey = this.CaseTypeResultTableKey; // reason adjustment due date max
                            break;
                        case "url":
                            sTableKey = this.CaseTypePartnerTableKey; //partner
                            break;
                        case "salutation":
                            sTableKey = "ORGANIZATIONALUNIT";
                            break;
                        case "confidentiality":
                            sTableKey = MappingField.GetTableKey("CONFIDENTIALITYTABLE_CASE");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sTableKey;
        }

        /// <summary>
        /// This method is called for createing all select fields
        /// </summary>
        /// <param name="sField"></param>
        /// <returns></returns>
        private bool CheckFieldtobeActivated(string sField)
        {
            // Default true; only the listed fields can be switched off. SUBJECT2 is off when
            // SkipWorkflow is "1", DATE1 or DATE2 when its due term is empty, BOL5 unless
            // Extensible is "1", BOL6 always, DATE3 unless some result has a decision, URL unless
            // a partner customer node exists, BOL1 unless the first status informs the initiator.
            // An exception keeps the value set so far, so DATE3 and URL stay off.
            bool bIsFormulaField = true;
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    switch (sField.ToLower())
                    {
                        case "subject2":
                            if (string.Compare(Global.GetAttributeValue(CaseAttributesList, "SkipWorkflow"), "1", true) == 0)
                            {
                                bIsFormulaField = false;
                            }
                            break;
                        case "date1":
                            if (Global.GetAttributeValue(CaseAttributesList, "ServiceDueTerm").Length == 0)
                            {
                                bIsFormulaField = false;
                            }
                            break;
                        case "date2":
                            if (Global.GetAttributeValue(CaseAttributesList, "HandleDueTerm").Length == 0)
                            {
                                bIsFormulaField = false;
                            }
                            break;
                        case "bol6":
                            bIsFormulaField = false;
                            break;
                        case "bol5":
                            if (string.Compare(Global.GetAttributeValue(CaseAttributesList, "Extensible"), "1", true) != 0)
                            {
                                bIsFormulaField = false;
                            }
                            break;
                        case "date3":
                            bIsFormulaField = false;
                            if (this.ResultNodeList.Count > 0)
                            {
                                foreach (var item in this.ResultNodeList)
                                {
                                    // One result holding a decision is enough; the scan stops
                                    // there.
                                    if (((XmlNode)item).SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision").Count > 0)
                                    {
                                        bIsFormulaField = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        case "url":
                            bIsFormulaField = false;
                            if (this.PartnerNodeList != null && this.PartnerNodeList.Count > 0)
                            {
                                foreach (var item in this.PartnerNodeList)
                                {
                                    if (((XmlNode)item).SelectNodes("//CasetypePartnerCustomer").Count > 0)
                                    {
                                        bIsFormulaField = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        case "bol1":
                            bIsFormulaField = false;
                            var xFirstStatusNode = this.GetFirstStatusNode();
                            if (xFirstStatusNode != null && DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xFirstStatusNode.Attributes, "InformInitiator")))
                            {
                                bIsFormulaField = true;
                            }
                            break;
                        default:
                            bIsFormulaField = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bIsFormulaField;
        }

        /// <summary>
        /// This method is called for createing all text fields
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="df"></param>
        /// <returns></returns>
        private bool CheckFieldtobeActivated(DataRow dr, DornenoField df)
        {
            // A field is switched off only when there are no external applications and either the
            // profile is new, the field is missing, or its description still equals the row's NL
            // or EN text. Once any external application exists, or the description differs, it
            // stays active. Example: no applications and a description changed to "Other" keeps
            // the field active.
            bool bIsFormulaField = true;
            try
            {
                if (!string.IsNullOrEmpty(dr["target"].ToString()))
                {
                    string sEmailNLDescription = dr["NLDescription"].ToString();
                    string sEmailENDescription = dr["ENDescription"].ToString();
                    // A null ExternalApplicationNodeList throws here, and the caught exception
                    // leaves the field active.
                    if (this.ExternalApplicationNodeList.Count == 0)
                    {
                        if (NewCaseTypeProfile || df == null || string.Compare(sEmailNLDescription, df.Description, true) == 0 || string.Compare(sEmailENDescription, df.Description, true) == 0)
                        {
                            bIsFormulaField = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bIsFormulaField;
        }

        /// <summary>
        /// Starts from the row's READONLY value and overrides it: DEPARTMENT is editable without
        /// Responsible, TITLE is read-only unless SkipWorkflow is "1", DATE1 and DATE2 are editable
        /// when their due term is exactly "0", TEXT2 is editable without Category, SUBJECT2 is
        /// read-only when the second status has a HandlingRoleId. Other fields keep the row value.
        /// </summary>
        private bool GetReadOnlyValue(string sField, bool bReadOnly)
        {
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    switch (sField.ToLower())
                    {
                        case "department":
                            if (Global.GetAttributeValue(this.CaseAttributesList, "Responsible").Length == 0)
                            {
                                bReadOnly = false;
                            }
                            break;
                        case "title":
                            // TITLE's value depends only on SkipWorkflow; the row's READONLY value
                            // is discarded for it.
                            bReadOnly = string.Compare(Global.GetAttributeValue(CaseAttributesList, "SkipWorkflow"), "1", true) != 0;
                            break;
                        case "date1":
                            if (Global.GetAttributeValue(this.CaseAttributesList, "ServiceDueTerm").Length > 0 && string.Compare(Global.GetAttributeValue(this.CaseAttributesList, "ServiceDueTerm"), "0", true) == 0)
                            {
                                bReadOnly = false;
                            }
                            break;
                        case "date2":
                            if (Global.GetAttributeValue(this.CaseAttributesList, "HandleDueTerm").Length > 0 && string.Compare(Global.GetAttributeValue(this.CaseAttributesList, "HandleDueTerm"), "0", true) == 0)
                            {
                                bReadOnly = false;
                            }
                            break;
                        case "text2":
                            if (Global.GetAttributeValue(this.CaseAttributesList, "Category").Length == 0)
                            {
                                bReadOnly = false;
                            }
                            break;
                        case "subject2":
                            // The HandlingRoleId is read from the second node in StatusNodeList,
                            // by position.
                            if (this.StatusNodeList != null && StatusNodeList.Count > 0 && !string.IsNullOrEmpty(DornenoGlobal.GetAttributeValueFromNode(StatusNodeList[1], "HandlingRoleId", string.Empty)))
                            {
                                bReadOnly = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bReadOnly;
        }

        /// <summary>
        /// Only DEPARTMENT is adjusted: with a Responsible attribute present, table selection is
        /// not enforced; every other field returns the row value.
        /// </summary>
        private bool GetTableSelectionMandatoryValue(string sField, bool bTableSelMandatory)
        {
            try
            {
                if (!string.IsNullOrEmpty(sField))
                {
                    if (sField.ToLower() == "department" && Global.GetAttributeValue(this.CaseAttributesList, "Responsible").Length > 0)
                    {
                        bTableSelMandatory = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bTableSelMandatory;
        }
        #endregion

        #region ExclusiveDocumentBook Profile
        /// <summary>
        /// Ensures the root exclusive document book and its profiles. The main document profile key
        /// comes from the root mapping, from a profile found by name, or from a new blank profile
        /// filled with the Main field set; with bCreate the book is created on the root container
        /// when missing. The book's flag and description are refreshed, a metadata profile is
        /// created for it, and the six typed profiles for incoming, outgoing, internal, status
        /// notification, decision making and decision list documents are ensured. Exceptions are
        /// traced and end the sequence there.
        /// </summary>
        public void UpdateRootExclusiveDocumentBookAndDocumentProfiles(bool bCreate = true)
        {
            try
            {
                string documentBookItemProfileKey;
                var rootBookFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Global.RootCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;

                //DOC#951137 Handling multiple Root Exclusive document Book creation/mapping issue
                if (!MappingField.RootCaseAttributeExists("exclusivedocumentbookprofilekey", out documentBookItemProfileKey))
                {
                    System.Diagnostics.Trace.WriteLine("Root exclusive document book item profile not found.");
                    // Creation needs bCreate and a key that does not name an existing profile;
                    // otherwise the missing mapping entry is only traced.
                    if (bCreate && !Global.ItemProfileExists(documentBookItemProfileKey))
                    {
                        string sProfileName = Global.LoadString("ROOTCASEDOCUMENTPROFILE", "NL");
                        // A profile already carrying the localized name is adopted and written to
                        // the mapping instead of creating another.
                        if (!DornenoProfile.FindByName(m_App, sProfileName, out documentBookItemProfileKey))
                        {
                            documentBookItemProfileKey = CreateNewBlankItemProfile(sProfileName);
                            if (documentBookItemProfileKey.Length > 0)
                            {
                                //Update P5 Mapping
                                MappingField.AddorUpdateRootCaseAttribute("exclusivedocumentbookprofilekey", documentBookItemProfileKey);
                                // The mapping is updated before the new profile is filled with the
                                // Main fields and named.
                                UpdateCaseDocumentProfile(documentBookItemProfileKey, "Main", sProfileName, true);
                                System.Diagnostics.Trace.WriteLine("Created new root exclusive document book item profile with key: " + documentBookItemProfileKey);
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Item Profile for root exclusive document book is found by name. Updating in mapping xml. Profile Key: " + documentBookItemProfileKey, "WARNING");
                            MappingField.AddorUpdateRootCaseAttribute("exclusivedocumentbookprofilekey", documentBookItemProfileKey);
                        }
                    }
                }

                // Only traced; the next block creates the book when bCreate allows.
                if (rootBookFolder != null && rootBookFolder.RootExclusiveDocumentBook == null)
                {
                    System.Diagnostics.Trace.WriteLine("Root exclusive document book not created yet for root case book with key:" + rootBookFolder.ItemKey);
                }

                // A book is created only when a key is known and the root container has none yet,
                // so repeated calls do not add further books.
                if (bCreate && rootBookFolder != null &&
                    documentBookItemProfileKey.Length > 0 &&
                    rootBookFolder.RootExclusiveDocumentBook == null)
                {
                    rootBookFolder.CreateExclusiveDocumentBook(documentBookItemProfileKey);
                    rootBookFolder.Commit();
                    // Sets the cached book properties under the new book's key to null so later
                    // reads see the new book's settings.
                    rootBookFolder.RootExclusiveDocumentBook.Application.Cache.InMemoryCache[rootBookFolder.RootExclusiveDocumentBook.ItemKey + "_BookProperties"] = null;
                    System.Diagnostics.Trace.WriteLine("Root exclusive document book created with key:" + rootBookFolder.RootExclusiveDocumentBook.ItemKey);
                }

                // Runs on every call: OR-ing 1 into NUM1 keeps any other bits (4 becomes 5, 5
                // stays 5), and TEXT4 is reset to the localized description.
                if (rootBookFolder != null && rootBookFolder.RootExclusiveDocumentBook != null)
                {
                    // Set flag to disable automatic metadata delete
                    rootBookFolder.RootExclusiveDocumentBook.ItemDataRow["NUM1"] =
                        DornenoGlobal.ConvertNullToInt32(rootBookFolder.RootExclusiveDocumentBook.ItemDataRow["NUM1"]) | 1;
                    rootBookFolder.RootExclusiveDocumentBook.ItemDataRow["TEXT4"] = Global.LoadString("ROOTDOCUMENTDESCRIPTION");
                    rootBookFolder.RootExclusiveDocumentBook.Commit();
                }

                // The metadata profile is created for the book on every call, with the key held in
                // MappingField.DocumentTypeBookMetaDataItemProfile.
                if (rootBookFolder != null && rootBookFolder.RootExclusiveDocumentBook != null)
                {
                    // Metadata
                    MetaData oMetaData = new MetaData(m_App);
                    oMetaData.CreateMetaDataProfile(
                        rootBookFolder.RootExclusiveDocumentBook.ItemKey,
                        MappingField.DocumentTypeBookMetaDataItemProfile,
                        "DocumentTypeBookMetaDataItemProfile",
                        Global.LoadString("DOCUMENTTYPEMETADATAPROFILENAME", "NL"),
                        ""
                    );
                }

                // exclusive document book profile incoming
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofileinkey", Global.LoadString("ROOTCASEDOCUMENTPROFILEIN", "NL"), "Incoming");

                // exclusive document book profile outgoing
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofileoutkey", Global.LoadString("ROOTCASEDOCUMENTPROFILEOUT", "NL"), "Outgoing");

                // exclusive document book profile internal
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofileinternkey", Global.LoadString("ROOTCASEDOCUMENTPROFILEINTERN", "NL"), "Internal");

                // exclusive document book profile statusnotification
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofilestatusnoficationkey", Global.LoadString("ROOTCASEDOCUMENTPROFSTATUSNOTIFICATION", "NL"), "StatusNotification");

                // exclusive document book profile decisionmaking
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofiledecisionmakingkey", Global.LoadString("ROOTCASEDOCUMENTPROFILEDECISIONMAKING", "NL"), "DecisionMaking");

                // exclusive document book profile decisionlist
                CreateOrUpdateExclusiveDocumentBookProfile("exclusivedocumentbookprofiledecisionlistkey", Global.LoadString("ROOTCASEDOCUMENTPROFILEDECISIONLIST", "NL"), "DecisionList");

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Registers the profile in the _DOCPROFILES admin container, applies the field rows for
        /// the given document type through SetDornenoFieldCommonProperties, sets table keys on
        /// table-backed fields, renames the profile when a name is given, and commits. The commit
        /// happens even when the field table is empty, so an empty table only renames the profile.
        /// </summary>
        private void UpdateCaseDocumentProfile(string sProfileKey, string sCaseDocumentType, string sProfileName, bool bIsCreateNewProfile)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(sProfileKey))
                {
                    //Add the profile link to ADMIN
                    AdminContainer.AddD5ItemToAdminContainer("_DOCPROFILES", sProfileKey, "ITEMPROFILE", m_App);
                    using (DataTable dtItemFields = MappingField.GetCaseDocumentBookItemProfileTable(sCaseDocumentType))
                    {
                        DornenoProfile dp = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.Book);
                        dp.AllowBookFields = true;
                        if (dtItemFields != null && dtItemFields.Rows.Count > 0)
                        {
                            int iLocalListSequence = 1;
                            int iLocalFormSequence = 1;
                            foreach (DataRow drItemField in dtItemFields.Rows)
                            {
                                if (drItemField != null)
                                {
                                    DornenoField dfField_temp;
                                    // The returned name is the one after the Oracle rename, so the
                                    // checks below see DFUNCTION rather than FUNCTION.
                                    string sD5MappingField = SetDornenoFieldCommonProperties(drItemField, dp, out dfField_temp, ref iLocalFormSequence, ref iLocalListSequence, bIsCreateNewProfile);

                                    // The surrounding pipes make the lookup match whole names
                                    // only. SALUTATION in the DecisionMaking set also needs more
                                    // than one organizational unit.
                                    if ("|TEXT3|ITEM_APPLIES_TO|TEXT8|DEPARTMENT|TITLE|TEXT5|SALUTATION|".IndexOf("|" + sD5MappingField + "|") >= 0)
                                    {
                                        if (string.Compare(sD5MappingField, "SALUTATION", true) == 0 && string.Compare(sCaseDocumentType, "DecisionMaking", true) == 0)
                                        {
                                            if (IsMultipleOUPresent())
                                            {
                                                UpdateTableFieldsofCaseDocumentProfile(sCaseDocumentType, drItemField, dfField_temp, sD5MappingField);
                                            }
                                        }
                                        else
                                        {
                                            UpdateTableFieldsofCaseDocumentProfile(sCaseDocumentType, drItemField, dfField_temp, sD5MappingField);
                                        }
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(sProfileName))
                        {
                            dp.ProfileName = sProfileName;
                        }

                        dp.Commit();
                        System.Diagnostics.Trace.WriteLine("Item Profile for '" + sCaseDocumentType + "' case documents is updated. Profile Key: " + sProfileKey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to update item profile for '" + sCaseDocumentType + "' case documents");
            }
        }

        /// <summary>
        /// Assignments run in order and later ones win: for DecisionMaking the row's own TABLE_KEY,
        /// resolved by GetTableKey, replaces the channel or APPLIES_TO key, and TEXT5 ends with the
        /// document status table regardless. Example: a DecisionMaking TEXT3 row with no TABLE_KEY
        /// first gets the channel key and then an empty string.
        /// </summary>
        private void UpdateTableFieldsofCaseDocumentProfile(string sCaseDocumentType, DataRow drItemField, DornenoField df, string sD5MappingField)
        {
            if (string.Compare(sD5MappingField, "TEXT3", true) == 0)  //ZQ_Document_ExtCode
            {
                df.ItemFieldRow["TABLE_KEY"] = MappingField.GetTableKey("CHANNELTABLE");
            }

            if (string.Compare(sD5MappingField, "ITEM_APPLIES_TO", true) == 0)
            {
                df.ItemFieldRow["TABLE_KEY"] = "APPLIES_TO";
            }

            // The selection and single-value flags are set only when the table has those columns;
            // an empty cell is still converted and applied.
            if (drItemField.Table.Columns.Contains("TABLESELECTIONMANDATORY"))
            {
                df.OnlyTableValues = DornenoGlobal.ConvertNullToBool(drItemField["TABLESELECTIONMANDATORY"]);
            }

            if (drItemField.Table.Columns.Contains("MAXONETABLEVALUE"))
            {
                df.MaxOneTableValue = DornenoGlobal.ConvertNullToBool(drItemField["MAXONETABLEVALUE"]);
            }

            if (string.Compare(sCaseDocumentType, "DecisionMaking", true) == 0)
            {
                df.ItemFieldRow["TABLE_KEY"] = (string)GetTableKey(drItemField, sD5MappingField);
            }

            if (string.Compare(sD5MappingField, "TEXT5", true) == 0)  //ZQ_Document_DocumentStatus
            {
                df.ItemFieldRow["TABLE_KEY"] = MappingField.GetTableKey("DOCUMENTSTATUSTABLE");
            }
        }

        /// <summary>
        /// Applies one item-table row to a profile field and returns the field name used (FUNCTION
        /// becomes DFUNCTION on Oracle), adding the field when missing. New profiles and newly
        /// added fields take widths and size from the row; otherwise a view that is already hidden
        /// stays hidden. Sequences advance only for visible views. Descriptions, mandatory,
        /// read-only, macro, limited entry, field map and default value then come from the row.
        /// Exceptions are traced and may leave the field half set.
        /// </summary>
        private string SetDornenoFieldCommonProperties(DataRow drItemField, DornenoProfile dpCaseProfile, out DornenoField df, ref int iFormSequence, ref int iListSequence, bool bIsCreateNewProfile)
        {
            string sD5MappingField = string.Empty;
            df = null;
            try
            {
                if (drItemField != null && dpCaseProfile != null)
                {
                    sD5MappingField = DornenoGlobal.ConvertNullAndTrim(drItemField["target"]);
                    if (string.Compare(sD5MappingField, "FUNCTION", true) == 0 && m_App.DataConn.DbType == DbProvider.OracleClient)
                    {
                        sD5MappingField = "DFUNCTION";
                    }
                    df = dpCaseProfile.FindField(sD5MappingField);

                    bool bAddField = false;
                    if (df == null)
                    {
                        dpCaseProfile.AddField(sD5MappingField);
                        df = dpCaseProfile[sD5MappingField, true];
                        bAddField = true;
                    }

                    bool bModifyShowInForm = true;
                    bool bModifyShowInList = true;

                    // Existing fields on an existing profile keep their widths and length and
                    // start from their current visibility.
                    if (bIsCreateNewProfile || bAddField)
                    {
                        df.DisplayWidthForm = DornenoGlobal.ConvertNullToInt32(drItemField["FORMWIDTH"]);
                        df.DisplayWidthList = DornenoGlobal.ConvertNullToInt32(drItemField["LISTWIDTH"]);
                        df.UsedLen = DornenoGlobal.ConvertNullToInt32(drItemField["SIZE"]);
                    }
                    else
                    {
                        if (df.ShowInForm == false)
                        {
                            bModifyShowInForm = false;
                        }
                        if (df.ShowInList == false)
                        {
                            bModifyShowInList = false;
                        }
                    }

                    // | binds tighter than &&, so this reads: column present, value non-empty, and
                    // (value is false or the field was just added). A newly added field takes any
                    // non-empty SHOWINFORM value, while an existing one can only be hidden by it;
                    // an empty value leaves the visibility chosen above.
                    if (drItemField.Table.Columns.Contains("SHOWINFORM") && drItemField["SHOWINFORM"].ToString().Length > 0 && drItemField["SHOWINFORM"].ToString().Trim().ToLower() == "false" | bAddField)
                    {
                        bModifyShowInForm = DornenoGlobal.ConvertNullToBool(drItemField["SHOWINFORM"]);
                    }
                    // Same rule for the list view.
                    if (drItemField.Table.Columns.Contains("SHOWINLIST") && drItemField["SHOWINLIST"].ToString().Length > 0 && drItemField["SHOWINLIST"].ToString().Trim().ToLower() == "false" | bAddField)
                    {
                        bModifyShowInList = DornenoGlobal.ConvertNullToBool(drItemField["SHOWINLIST"]);
                    }

                    df.ShowInForm = bModifyShowInForm;
                    if (bModifyShowInForm)
                    {
                        // Both counters are passed by ref, so the field takes the current number
                        // and the caller's counter moves on.
                        df.FormSequence = iFormSequence++;
                    }
                    df.ShowInList = bModifyShowInList;
                    if (bModifyShowInList)
                    {
                        df.ListSequence = iListSequence++;
                    }
                    df.SetDescription(DornenoGlobal.ConvertNullAndTrim(drItemField["NLDescription"]), "NL", m_App);
                    df.SetDescription(DornenoGlobal.ConvertNullAndTrim(drItemField["ENDescription"]), "EN", m_App);
                    df.Mandatory = DornenoGlobal.ConvertNullToBool(drItemField["MANDATORY"]);

                    // PROCESSED can be switched to read-only by the row but never back; once
                    // read-only it is skipped. Other fields take the row value each time.
                    bool isProcessedField = string.Compare(sD5MappingField, "PROCESSED", true) == 0;
                    if ((isProcessedField && !df.ReadOnly) || !isProcessedField)
                    {
                        df.ReadOnly = DornenoGlobal.ConvertNullToBool(drItemField["READONLY"]);
                    }

                    if (drItemField.Table.Columns.Contains("MACROVALUE"))
                    {
                        string sMacroValue = DornenoGlobal.ConvertNullAndTrim(drItemField["MACROVALUE"]);
                        if (sMacroValue.Length > 0)
                        {
                            // MARK receives a macro only on a new profile; other fields receive it
                            // every time.
                            if (bIsCreateNewProfile || (string.Compare(df.Field, "MARK", true) != 0))
                            {
                                df.DefaultIsMacro = true;
                                // A DATE( macro does not replace a default already starting with
                                // NOW(, though DefaultIsMacro is still set; any other macro
                                // replaces the default.
                                if (!sMacroValue.StartsWith("DATE(") || (!df.DefaultValue.StartsWith("NOW(")))
                                {
                                    df.DefaultValue = sMacroValue;
                                }
                            }
                        }
                    }

                    if (drItemField.Table.Columns.Contains("LIMITEDENTRY") && drItemField["LIMITEDENTRY"].ToString().Length > 0)
                    {
                        df.LimitedEntryField = DornenoGlobal.ConvertNullToBool(drItemField["LIMITEDENTRY"]);
                    }

                    df.SetDefaultValueFieldMap(DornenoGlobal.ConvertNullAndTrim(drItemField["FIELDMAP"]));

                    // A DEFAULTVALUE cell wins over a macro written above; the token
                    // CASETYPERESULTTABLE_DEFAULTVALUE is replaced by the localized string of the
                    // same name.
                    if (drItemField.Table.Columns.Contains("DEFAULTVALUE"))
                    {
                        string defaultValue = DornenoGlobal.ConvertNullAndTrim(drItemField["DEFAULTVALUE"]);
                        if (defaultValue.Length > 0)
                        {
                            if (string.Compare(defaultValue, "CASETYPERESULTTABLE_DEFAULTVALUE") == 0)
                                df.DefaultValue = Global.LoadString("CASETYPERESULTTABLE_DEFAULTVALUE");
                            else
                                df.DefaultValue = defaultValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sD5MappingField;
        }

        /// <summary>
        /// Picks the item profile key for a document by direction. Directions 1, 2 and 3 first try
        /// the profile linked to the node's DocumentMetadatasetId, and decisionmaking tries its
        /// MetadataSetId; when that gives nothing, the key is read from the matching column of the
        /// first rootcase mapping row. statusnotification and decisionlist always use the root key,
        /// and unknown directions return an empty string.
        /// </summary>
        internal static string GetProfileKey(string sDirection, XmlNode oDocNode = null)
        {
            string sProfileKeyType = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(sDirection))
                {
                    string sProfileType = string.Empty;
                    switch (sDirection.ToLower())
                    {
                        case "1":
                            sProfileKeyType = GetNonDMDProfileKey(oDocNode);
                            // A non-empty metadataset key ends the case with sProfileType still
                            // empty.
                            if (!string.IsNullOrEmpty(sProfileKeyType)) break;
                            sProfileType = "exclusivedocumentbookprofileinkey";
                            break;
                        case "2":
                            sProfileKeyType = GetNonDMDProfileKey(oDocNode);
                            if (!string.IsNullOrEmpty(sProfileKeyType)) break;
                            sProfileType = "exclusivedocumentbookprofileoutkey";
                            break;
                        case "3":
                            sProfileKeyType = GetNonDMDProfileKey(oDocNode);
                            if (!string.IsNullOrEmpty(sProfileKeyType)) break;
                            sProfileType = "exclusivedocumentbookprofileinternkey";
                            break;
                        case "statusnotification":
                            sProfileType = "exclusivedocumentbookprofilestatusnoficationkey";
                            break;
                        case "decisionmaking":
                            sProfileKeyType = GetDMDProfileKey(oDocNode);
                            if (!string.IsNullOrEmpty(sProfileKeyType)) break;
                            sProfileType = "exclusivedocumentbookprofiledecisionmakingkey";
                            break;
                        case "decisionlist":
                            sProfileType = "exclusivedocumentbookprofiledecisionlistkey";
                            break;
                    }
                    if (Global.MappingDataSet.Tables["rootcase"].Columns.Contains(sProfileType))
                    {
                        sProfileKeyType = Global.MappingDataSet.Tables["rootcase"].Rows[0][sProfileType].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sProfileKeyType;
        }

        /// <summary>
        /// Returns the key linked to the node's MetadataSetId in the mapping, or empty when the
        /// node or attribute is missing.
        /// </summary>
        private static string GetDMDProfileKey(XmlNode oDocNode)
        {
            string sItemProfileKey = string.Empty;
            try
            {
                if (oDocNode != null)
                {
                    string sMetadataSetId = DornenoGlobal.GetAttributeValueFromNode(oDocNode, "MetadataSetId", string.Empty);
                    if (!string.IsNullOrEmpty(sMetadataSetId))
                    {
                        MappingField.MetadataSetExists(sMetadataSetId, out sItemProfileKey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sItemProfileKey;
        }

        /// <summary>
        /// Same lookup for DocumentMetadatasetId, through the document metadataset part of the
        /// mapping.
        /// </summary>
        private static string GetNonDMDProfileKey(XmlNode oDocNode)
        {
            string sItemProfileKey = string.Empty;
            try
            {
                if (oDocNode != null)
                {
                    string sDocumentMetadatasetId = DornenoGlobal.GetAttributeValueFromNode(oDocNode, "DocumentMetadatasetId", string.Empty);
                    if (!string.IsNullOrEmpty(sDocumentMetadatasetId))
                    {
                        MappingField.DocumentMetadataSetExists(sDocumentMetadatasetId, out sItemProfileKey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sItemProfileKey;
        }

        /// <summary>
        /// The key is generated before the try, so it is returned even when NewProfile or Commit
        /// fails; callers only test its length. A passed key is reused for the new profile.
        /// </summary>
        private string CreateNewBlankItemProfile(string sProfileName, string sProfileKey = "")
        {
            if (string.IsNullOrEmpty(sProfileKey))
            {
                sProfileKey = DornenoGlobal.DornenoGetUID();
            }
            try
            {
                DornenoProfile dp = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);

                // The profile is created as a DOCUMENT profile with the given name and committed
                // at once, with no fields.
                dp.NewProfile("DOCUMENT", sProfileKey, sProfileName);
                dp.Commit();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sProfileKey;
        }

        /// <summary>
        /// Reads the profile key stored in ITEMPROFILE_KEY2 on the case type's container; an
        /// unmapped case type gives an empty string, and a container that fails to load is caught
        /// and also gives empty.
        /// </summary>
        internal static string GetCaseTypeProfileKey(string sCaseTypeVersionId, Dorneno.DornenoApp.App oApp)
        {
            string sProfileKey = string.Empty;
            try
            {
                IGaltaNiaContainer dic = null;
                string sCaseTypeKey = string.Empty;
                if (MappingField.CaseTypeExists(sCaseTypeVersionId, ref sCaseTypeKey))
                {
                    dic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseTypeKey, oApp, "CONTAINER") as IGaltaNiaContainer;
                    // This is the same column CreateOrUpdateCaseTypeProfile writes the case-type
                    // profile key to.
                    sProfileKey = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["ITEMPROFILE_KEY2"]);
                    if (string.IsNullOrWhiteSpace(sProfileKey))
                    {
                        System.Diagnostics.Trace.WriteLine("Item Profile Key not found for casetype " + dic.Title);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sProfileKey;
        }

        /// <summary>
        /// For the case type's mapping row, every mapped field present in the profile is hidden in
        /// both views and its row removed from the in-memory mapping field table; mapped fields not
        /// in the profile keep their rows. With no casetype row the filter uses an empty
        /// casetype_id.
        /// </summary>
        internal void RemoveZtcPropertiesAndMapping(string sCaseTypeVersionId, DornenoProfile dpCaseProfile)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null)
                {
                    if (Global.MappingDataSet.Tables["field"] != null && Global.MappingDataSet.Tables["field"].Rows.Count > 0)
                    {
                        var sCaseTypeRow = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                        string sCaseTypeRowId = string.Empty;
                        if (sCaseTypeRow.Length > 0)
                        {
                            sCaseTypeRowId = DornenoGlobal.ConvertNullAndTrim(sCaseTypeRow[0]["casetype_id"].ToString());
                        }

                        var drFieldList = Global.MappingDataSet.Tables["field"].Select("casetype_id='" + sCaseTypeRowId + "'");
                        // Select returns an array, so removing rows from the table inside this
                        // loop does not disturb the iteration.
                        foreach (DataRow dr in drFieldList)
                        {
                            var df = dpCaseProfile.FindField(DornenoGlobal.ConvertNullAndTrim(dr["fieldname"]));
                            if (df != null)
                            {
                                df.ShowInForm = df.ShowInList = false;
                                // The row is removed from the field table of
                                // Global.MappingDataSet.
                                Global.MappingDataSet.Tables["field"].Rows.Remove(dr);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error while removing ztc properties from mapping table " + ex);
            }
        }

        /// <summary>
        /// Builds the folder formula profile: NewProfile is called with the given key or a
        /// generated one, the key is registered in _FLDPROFILES and written to the
        /// FOLDERFORMULAPROFILE root attribute, and the folder formula fields, filtered by
        /// EnableCondition and the name-based activation rules, are added or updated before one
        /// Commit. Returns the profile object even after a traced failure.
        /// </summary>
        internal DornenoProfile CreateOrUpdateFormulaProfile(string sProfileKey)
        {
            DornenoProfile dp_FormulaProfile = null;
            try
            {
                dp_FormulaProfile = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
                MappingField mf = new MappingField();
                DataTable dtItemFields = mf.GetFolderFolrmulaItemProfileTable();
                if (dtItemFields != null)
                {
                    dp_FormulaProfile = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
                    int iListWidth;
                    int iMaxLen;
                    int iFormWidth;
                    bool isFormulaField;
                    bool bModifyShowInForm;
                    bool bModifyShowInList;
                    if (!string.IsNullOrEmpty(sProfileKey))
                    {
                        // Removes the cached ItemProfileExists entry for this key so an earlier
                        // existence result is not reused after NewProfile.
                        string cachKey = "ItemProfileExists|" + sProfileKey;
                        if (m_App.Cache.InMemoryCache.Contains(cachKey))
                        {
                            m_App.Cache.InMemoryCache.Remove(cachKey);
                        }
                        // With a key the profile is created under that key; without one NewProfile
                        // supplies a key.
                        dp_FormulaProfile.NewProfile("FOLDER", sProfileKey);
                    }
                    else
                    {
                        dp_FormulaProfile.NewProfile("FOLDER");
                    }
                    if (dp_FormulaProfile != null)
                    {
                        //Add the profile link to ADMIN
                        AdminContainer.AddD5ItemToAdminContainer("_FLDPROFILES", dp_FormulaProfile.ProfileKey, "ITEMPROFILE", m_App);
                        //Update the profile link to P5 mapping
                        MappingField.AddorUpdateRootCaseAttribute("FOLDERFORMULAPROFILE", dp_FormulaProfile.ProfileKey);

                        int iLocalListSequence = 1;
                        int iLocalFormSequence = 1;

                        List<DataRow> lstFields = GetFieldsValidForThisCaseType(dtItemFields, CaseAttributesList);
                        if (lstFields != null)
                        {
                            foreach (DataRow drItemField in lstFields)
                            {
                                if (drItemField != null)
                                {
                                    // Folder formula fields use only the name-based activation
                                    // rules, unlike the case-type profile, which judges four
                                    // fields by their row.
                                    isFormulaField = CheckFieldtobeActivated(drItemField["target"].ToString());
                                    string sD5TableField_temp = drItemField["target"].ToString();
                                    var df = dp_FormulaProfile.FindField(sD5TableField_temp);

                                    if (isFormulaField)
                                    {
                                        if (df == null)
                                        {
                                            // New fields take form width and size from the row
                                            // where present; the list width stays at the 50
                                            // default.
                                            iFormWidth = DEFAULT_TEXT_DISPLAY_WIDTH;
                                            iListWidth = DEFAULT_TEXT_DISPLAY_WIDTH;
                                            iMaxLen = DEFAULT_TEXT_DISPLAY_WIDTH;
                                            if (drItemField["FORMWIDTH"].ToString().Length > 0)
                                            {
                                                iFormWidth = DornenoGlobal.ConvertNullToInt32(drItemField["FORMWIDTH"].ToString());
                                            }
                                            if (drItemField["SIZE"].ToString().Length > 0)
                                            {
                                                iMaxLen = DornenoGlobal.ConvertNullToInt32(drItemField["SIZE"].ToString());
                                            }
                                            dp_FormulaProfile.AddField(sD5TableField_temp, iFormWidth, iListWidth, iMaxLen, true);
                                            df = new DornenoField(dp_FormulaProfile[sD5TableField_temp, true].ItemFieldRow, DornenoProfile.ProfileType.Book, m_App);

                                        }
                                        else
                                        {
                                            UpdateProfileFieldUsedLength(drItemField, df);
                                        }
                                        bModifyShowInForm = true;
                                        bModifyShowInList = true;
                                        // As in the case-type profile, only an exact lower-case
                                        // false hides a view, and sequences advance only for
                                        // visible views.
                                        if (drItemField.Table.Columns.Contains("SHOWINFORM") && drItemField["SHOWINFORM"].ToString().Length > 0 && drItemField["SHOWINFORM"].ToString().Trim() == "false")
                                        {
                                            bModifyShowInForm = false;
                                        }
                                        if (drItemField.Table.Columns.Contains("SHOWINLIST") && drItemField["SHOWINLIST"].ToString().Length > 0 && drItemField["SHOWINLIST"].ToString().Trim() == "false")
                                        {
                                            bModifyShowInList = false;
                                        }

                                        dp_FormulaProfile[sD5TableField_temp, true].ShowInForm = bModifyShowInForm;
                                        if (bModifyShowInForm) { dp_FormulaProfile[sD5TableField_temp, true].FormSequence = iLocalFormSequence++; }
                                        dp_FormulaProfile[sD5TableField_temp, true].ShowInList = bModifyShowInList;
                                        if (bModifyShowInList) { dp_FormulaProfile[sD5TableField_temp, true].ListSequence = iLocalListSequence++; }
                                        dp_FormulaProfile[sD5TableField_temp, true].StringKey = df.StringKey;

                                        // Descriptions are written to the field's string key under
                                        // SINGULAR in NL and EN.
                                        DornenoString dsFolderFormulaFieldDesc = new DornenoString(m_App, df.StringKey);
                                        dsFolderFormulaFieldDesc.SetValue("SINGULAR", drItemField["NLDescription"].ToString(), "NL", false);
                                        dsFolderFormulaFieldDesc.SetValue("SINGULAR", drItemField["ENDescription"].ToString(), "EN", false);
                                    }
                                    else
                                    {
                                        if (df != null)
                                        {
                                            df.ShowInForm = df.ShowInList = false;
                                        }
                                    }
                                }
                            }
                        }

                        // The name is always the localized root case name followed by "
                        // formulaprofile".
                        dp_FormulaProfile.ProfileName = Global.LoadString("ROOTCASENAME", "NL") + " formulaprofile";

                        dp_FormulaProfile.Commit();
                        System.Diagnostics.Trace.WriteLine("Item Profile for Formula " + Global.GetAttributeValue(CaseAttributesList, "Description") + " is created. Profile Key: " + dp_FormulaProfile.ProfileKey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to create item profile for Folder Formula " + Global.GetAttributeValue(CaseAttributesList, "Description"));
            }

            return dp_FormulaProfile;
        }

        /// <summary>
        /// Creates a folder formula unless FolderFormulaExists confirms the mapped one. The new
        /// formula's key is written to the root mapping under sFormula before its properties are
        /// set and committed, and the formula is then registered in _FORMULAS. iFormulaValueType is
        /// cast to DornenoFormula.FormulaType and iIncrement becomes the increment.
        /// </summary>
        public void CreateFolderFormula(string sProfileKey, string sFormula, string sFormulaName, string sFormulaField, int iFormulaValueType, int iIncrement = 1)
        {
            string sFormulaKey = null;
            try
            {
                // A confirmed mapped formula is left untouched; its properties are not refreshed.
                if (!FolderFormulaExists(sFormula, sFormulaName))
                {
                    DornenoFormula oFormula = new DornenoFormula(m_App);
                    oFormula.NewFromula(sFormulaName);
                    sFormulaKey = oFormula.FormulaKey;
                    // An empty formula key means nothing is mapped or committed.
                    if (sFormulaKey.Length > 0)
                    {
                        //Update P5 Mapping
                        MappingField.AddorUpdateRootCaseAttribute(sFormula, sFormulaKey);
                        oFormula.FormulaKey = sFormulaKey;
                        oFormula.FormulaName = sFormulaName;
                        oFormula.FormulaItemType = "FOLDER";
                        oFormula.BookKey = sProfileKey;
                        oFormula.CoupledToDate = false;
                        oFormula.FormulaField = sFormulaField;
                        oFormula.FormulaValueType = (DornenoFormula.FormulaType)(DornenoGlobal.ConvertNullToInt32(iFormulaValueType));
                        oFormula.IncrementBy = iIncrement;
                        oFormula.Commit();
                        AdminContainer.AddD5ItemToAdminContainer("_FORMULAS", oFormula.FormulaKey, "FORMULA", m_App);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to create folder formula Casetype " + ex.StackTrace);
            }
        }

        /// <summary>
        /// True only when the mapping holds a key under sFormula and it equals, ignoring case, the
        /// key found for sFormulaName; a formula that exists only by name, or is mapped to a
        /// different key, counts as missing, so a new one is created.
        /// </summary>
        private bool FolderFormulaExists(string sFormula, string sFormulaName)
        {
            try
            {
                // DOC#951137 Handling multiple Root Exclusive document Book creation/mapping issue
                string formulaKey;
                if (MappingField.RootCaseAttributeExists(sFormula, out formulaKey) && 
                    string.Compare(formulaKey, DornenoFormula.GetFormulaKeyFromName(m_App, sFormulaName), true) == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Splits a pipe-separated list of field names and hides each one the profile returns in
        /// both views; empty entries are skipped.
        /// </summary>
        private void DisableProfileFields(string sFields, ref DornenoProfile casetypeprofile)
        {
            try
            {
                string[] arrFieldstoSkip = sFields.Split('|');
                if (arrFieldstoSkip != null && arrFieldstoSkip.Length > 0 && casetypeprofile != null)
                {
                    foreach (string sField_i in arrFieldstoSkip)
                    {
                        if (!string.IsNullOrEmpty(sField_i) && casetypeprofile[sField_i, true] != null)
                        {
                            casetypeprofile[sField_i, true].ShowInForm = false;
                            casetypeprofile[sField_i, true].ShowInList = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to Disable Fields" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the NL and EN descriptions from two values; a null field is caught and traced.
        /// </summary>
        private void SetDescriptionToField(DornenoField df, string sFieldDescriptionNL, string sFieldDescriptionEN)
        {
            try
            {
                df.SetDescription(sFieldDescriptionNL, "NL", m_App);
                df.SetDescription(sFieldDescriptionEN, "EN", m_App);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Failed to set description to Fields" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a typed document profile when the root mapping has no key for it, or has a key
        /// whose profile no longer exists; an existing mapped profile is left untouched.
        /// </summary>
        private void CreateOrUpdateExclusiveDocumentBookProfile(string sMappingAttributeKey, string sProfileName, string sCaseDocumentType)
        {
            bool bIsCreateNewProfile = false;
            string sRootAttribute = string.Empty;
            // StatusNotification, matched exactly and case-sensitively, is the one type filled as
            // not new, which changes how SetDornenoFieldCommonProperties treats fields already
            // present and the MARK macro.
            if (string.Compare(sCaseDocumentType, "StatusNotification") != 0)
            {
                bIsCreateNewProfile = true;
            }

            // A false result means there is no mapping entry for this type, and its out value is
            // not used.
            if (!MappingField.RootCaseAttributeExists(sMappingAttributeKey, out sRootAttribute))
            {
                CreateDocumentProfileIfNotPresentInDB(sMappingAttributeKey, sProfileName, sCaseDocumentType, bIsCreateNewProfile);
            }
            else if (!string.IsNullOrEmpty(sRootAttribute) && !new DornenoProfile(m_App, DornenoProfile.ProfileType.Book).Exists(sRootAttribute))
            {
                // The stale key is passed on so a recreated profile gets the key the mapping
                // already holds.
                CreateDocumentProfileIfNotPresentInDB(sMappingAttributeKey, sProfileName, sCaseDocumentType, bIsCreateNewProfile, sRootAttribute);
            }
        }

        /// <summary>
        /// Looks for a profile with this name first; if found it is only written to the mapping,
        /// otherwise a blank DOCUMENT profile is created with the passed key, or a new UID, and
        /// filled for the document type. The mapping is updated whenever a key results.
        /// </summary>
        private void CreateDocumentProfileIfNotPresentInDB(string sMappingAttributeKey, string sProfileName, string sCaseDocumentType, bool bIsCreateNewProfile, string sProfileKey = "")
        {
            // sProfileKey is reused as the out argument of FindByName below, so the caller's key
            // is saved first.
            string sPassedProfileKey = string.IsNullOrEmpty(sProfileKey) ? string.Empty : sProfileKey; // if there is no profile key created for main book and inter book, we will create profile key while creating profile using itemprofile.xml 

            // An existing profile with the same name is adopted and its fields are left as they
            // are.
            if (!DornenoProfile.FindByName(m_App, sProfileName, out sProfileKey))
            {
                sProfileKey = CreateNewBlankItemProfile(sProfileName, sPassedProfileKey);
                UpdateCaseDocumentProfile(sProfileKey, sCaseDocumentType, sProfileName, bIsCreateNewProfile);
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Item Profile for exclusive document book is found by name. Updating in mapping xml. Profile Key: " + sProfileKey, "WARNING");
            }
            // The mapping is written for both created and found profiles.
            if (!string.IsNullOrEmpty(sProfileKey))
            {
                MappingField.AddorUpdateRootCaseAttribute(sMappingAttributeKey, sProfileKey);
            }
        }

        /// <summary>
        /// Resolves a row's TABLE_KEY: USERMENU is kept as is, other names are looked up in the
        /// mapping and fall back to the raw name when nothing is mapped. Example: CHANNELTABLE
        /// gives its mapped key, or CHANNELTABLE itself; a missing column or empty cell gives an
        /// empty string.
        /// </summary>
        private string GetTableKey(DataRow drItemField, string sD5MappingField)
        {
            string tableKey = string.Empty;
            if (drItemField.Table.Columns.Contains("TABLE_KEY") && drItemField["TABLE_KEY"].ToString().Length > 0)
            {
                string originalTableKey = DornenoGlobal.ConvertNullAndTrim(drItemField["TABLE_KEY"]);
                if (!string.IsNullOrEmpty(originalTableKey))
                {
                    if (string.Compare(originalTableKey, "USERMENU", true) == 0)
                    {
                        tableKey = originalTableKey;
                    }
                    else
                    {
                        // Names other than USERMENU are mapping names, resolved to table keys by
                        // MappingField.GetTableKey.
                        tableKey = MappingField.GetTableKey(originalTableKey);
                    }
                    if (string.IsNullOrEmpty(tableKey))
                    {
                        tableKey = originalTableKey;
                    }
                }
            }

            return tableKey;
        }
        #endregion

        #region  Workflow Links

        /// <summary>
        /// Makes sure the WORKFLOWLINKINSTANCE profile has BOL6 and shows it in the form. When the
        /// profile lacks BOL6, a leftover ITEMFIELD row and its strings are deleted before the
        /// field is added. A hidden BOL6 then gets descriptions, tooltip, default "1" and, when
        /// just added, form sequence 2; nothing is committed when BOL6 is already visible.
        /// </summary>
        internal void UpdateDefaultWorkflowLinkProfile()
        {
            try
            {
                DornenoProfile profileObj = new DornenoProfile(m_App, "WORKFLOWLINKINSTANCE", DornenoProfile.ProfileType.Book);

                if (profileObj != null)
                {
                    // -1 means BOL6 was present, 1 that AddField returned a field, 0 that it did
                    // not; only 1 sets the form sequence.
                    int i = -1;
                    if (!profileObj.Contains("BOL6"))
                    {
                        // An ITEMFIELD row for BOL6 can exist while the loaded profile does not
                        // contain it; its DORNENO_STRING rows and the ITEMFIELD row are deleted
                        // before AddField.
                        string sQuery = "SELECT STRING_KEY FROM ITEMFIELD WHERE ITEMPROFILE_KEY = " + m_App.DataConn.SqlEncode("WORKFLOWLINKINSTANCE") + " AND FIELD=" + m_App.DataConn.SqlEncode("BOL6");
                        string sStringKey = m_App.DataConn.SqlFirstString(sQuery, Index.FirstRow);

                        //Delete all the reference data from the db
                        if (!string.IsNullOrEmpty(sStringKey))
                        {
                            sQuery = "DELETE FROM DORNENO_STRING WHERE STRING_KEY=" + m_App.DataConn.SqlEncode(sStringKey);
                            m_App.DataConn.SqlExec(sQuery);
                        }

                        sQuery = "DELETE FROM ITEMFIELD WHERE ITEMPROFILE_KEY = " + m_App.DataConn.SqlEncode("WORKFLOWLINKINSTANCE") + " AND FIELD=" + m_App.DataConn.SqlEncode("BOL6");
                        m_App.DataConn.SqlExec(sQuery);

                        i = profileObj.AddField("BOL6") != null ? 1 : 0;
                    }

                    DornenoField df = profileObj.FindField("BOL6");
                    // Settings are applied only while BOL6 is hidden; once visible, later calls
                    // leave it and its descriptions alone.
                    if (df != null && !df.ShowInForm)
                    {
                        df.ShowInForm = true;
                        df.SetDescription(Global.LoadString("WORKFLOWLINK_BOL6DESCRIPTION", "NL"), "NL", m_App);
                        df.SetDescription(Global.LoadString("WORKFLOWLINK_BOL6DESCRIPTION", "EN"), "EN", m_App);
                        df.ToolTipText = Global.LoadString("WORKFLOWLINK_BOL6TOOLTIP", "NL");
                        df.DefaultValue = "1";
                        // A freshly added BOL6 gets form sequence 2.
                        if (i > 0)
                        {
                            df.FormSequence = i + 1;
                        }
                        profileObj.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }


        /// <summary>
        /// Updates the decision-making profile, found by metadataset id or, without one, through
        /// the root mapping. Only a SALUTATION row is acted on, and only with more than one
        /// organizational unit: the field is added if missing, filled from the row when hidden, and
        /// given a table key when it has none. The profile is committed whenever a key was found.
        /// </summary>
        internal void UpdateDecisionMakingProfile(string sProfileZtcId = "")
        {
            try
            {
                string profileKey = string.Empty;
                if (!string.IsNullOrEmpty(sProfileZtcId))
                {
                    MappingField.MetadataSetExists(sProfileZtcId, out profileKey);
                }
                else
                {
                    MappingField.RootCaseAttributeExists("exclusivedocumentbookprofiledecisionmakingkey", out profileKey);
                }

                if (!string.IsNullOrEmpty(profileKey))
                {
                    DornenoProfile dp = new DornenoProfile(m_App, profileKey, DornenoProfile.ProfileType.Book);

                    DataTable dtItemFields = MappingField.GetCaseDocumentBookItemProfileTable("DecisionMaking");

                    DornenoField df = null;
                    // One counter serves as both form and list sequence and also counts rows: if
                    // SALUTATION is the fourth row, a visible field gets form sequence 4 and list
                    // sequence 5.
                    int iSequence = 1;
                    string sField = string.Empty;
                    foreach (DataRow drItemField in dtItemFields.Rows)
                    {
                        sField = DornenoGlobal.ConvertNullAndTrim(drItemField["target"]);
                        // Every other row only advances the counter.
                        if (sField.ToUpper() == "SALUTATION" && IsMultipleOUPresent())
                        {
                            df = dp.FindField(sField);
                            if (df == null)
                            {
                                dp.AddField(sField);
                                df = dp[sField, true];
                            }

                            if (df != null)
                            {
                                // Common properties are applied with new-profile semantics only
                                // while SALUTATION is hidden, so a visible field keeps its
                                // settings.
                                if (!df.ShowInForm)
                                {
                                    SetDornenoFieldCommonProperties(drItemField, dp, out df, ref iSequence, ref iSequence, true);
                                }

                                // A table key is set only when the field has none, so an existing
                                // key is never replaced here.
                                if (DornenoGlobal.ConvertNullAndTrim(df.ItemFieldRow["TABLE_KEY"]).Length == 0)
                                {
                                    UpdateTableFieldsofCaseDocumentProfile("DecisionMaking", drItemField, df, sField);
                                }
                            }
                        }
                        iSequence++;
                    }

                    dp.Commit();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Links a metadataset to a document profile and returns false only while the database
        /// connection is flagged as failing. A set whose id equals the customer id maps to the
        /// default profile and returns at once; a new or stale set gets a blank profile filled for
        /// the document type, replacing any stale mapping entry; a valid set is only renamed. The
        /// decision-making profile is then updated for this set.
        /// </summary>
        public bool UpdateMetadataSets(XmlNode xnMetadataSet, string sCaseDocumentType)
        {
            string profileKey = string.Empty;
            bool bIsCreateNewProfile = false;
            if (string.Compare(sCaseDocumentType, "StatusNotification") != 0)
            {
                bIsCreateNewProfile = true;
            }

            if (Global.DatabaseConnectionProblem)
            {
                return false;
            }

            XmlAttributeCollection attrs = xnMetadataSet.Attributes;
            string sProfileName = DornenoGlobal.ConvertNullAndTrim(attrs["Name"].Value);
            string sMetaDatasetId = DornenoGlobal.ConvertNullAndTrim(attrs["Id"].Value);
            string itemProfileKeyInMapping = string.Empty;
            DornenoProfile oDptemp = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);
            // Triggers when the set is unmapped, or mapped to a key whose profile no longer
            // exists.
            if (!MappingField.MetadataSetExists(sMetaDatasetId, out itemProfileKeyInMapping) ||
                (!string.IsNullOrEmpty(itemProfileKeyInMapping) && !oDptemp.Exists(itemProfileKeyInMapping)))
            {
                //Create Document profile in DB if not exist for Configuration Id
                if (string.Compare(sMetaDatasetId, DornenoGlobal.ConvertNullAndTrim(Global.CustomerId), true) == 0)
                {
                    // The default profile key is mapped without creating or filling a profile, and
                    // the decision-making update at the end is skipped.
                    profileKey = Global.GetDefaultProfileItemKey();
                    MappingField.AddMetdataSet(sMetaDatasetId, profileKey);
                    UpdateProfileName(sProfileName, profileKey);
                    return true;
                }
                else
                {
                    profileKey = CreateNewBlankItemProfile(sProfileName);
                    if (profileKey.Length > 0)
                    {
                        // A stale mapping entry is deleted before the new key is added, so the set
                        // maps to one profile.
                        if (!string.IsNullOrEmpty(itemProfileKeyInMapping))
                        {
                            MappingField.DeleteMetadataset(sMetaDatasetId, itemProfileKeyInMapping);
                        }
                        MappingField.AddMetdataSet(sMetaDatasetId, profileKey);

                        UpdateCaseDocumentProfile(profileKey, sCaseDocumentType, sProfileName, bIsCreateNewProfile);
                    }
                }
            }
            else
            {
                UpdateProfileName(sProfileName, itemProfileKeyInMapping); 
            }
            // Runs for new and existing sets alike, except the customer-id case that returned
            // above.
            UpdateDecisionMakingProfile(sMetaDatasetId);
            return true;
        }

        /// <summary>
        /// Loads and commits only when the stored name differs ignoring case, so a change of case
        /// alone is not applied; an empty key is only traced.
        /// </summary>
        private void UpdateProfileName(string sProfileName, string sProfileKey)
        {
            if (!string.IsNullOrEmpty(sProfileKey))
            {
                DornenoProfile dp = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.Book);
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dp.ProfileName), sProfileName, true) != 0)
                {
                    dp.Load();
                    dp.ProfileName = sProfileName;
                    dp.Commit();
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Item Profile key not found for Profile : " + sProfileName);
            }
        }

        /// <summary>
        /// Maps a document metadataset, named by its Value attribute, to a DOCUMENT profile. Names
        /// matching a built-in incoming, outgoing or internal profile drop the set's mapping, so
        /// GetProfileKey falls back to the root keys for it. Otherwise a valid mapping is only
        /// renamed, and a missing or stale one is replaced by a profile found by name or a new
        /// blank one. Returns false only on a database connection problem; exceptions are traced
        /// and still return true.
        /// </summary>
        public bool UpdateDocumentMetadatasets(XmlNode xnMetadataSet)
        {
            try
            {
                if (Global.DatabaseConnectionProblem)
                {
                    return false;
                }
                XmlAttributeCollection attrs = xnMetadataSet.Attributes;
                // The profile name comes from the Value attribute here, whereas UpdateMetadataSets
                // reads Name.
                string sProfileName = DornenoGlobal.ConvertNullAndTrim(attrs["Value"].Value);
                string sDocMetaId = DornenoGlobal.ConvertNullAndTrim(attrs["Id"].Value);

                string itemProfileKey = string.Empty;
                DornenoProfile oDptemp = new DornenoProfile(m_App, DornenoProfile.ProfileType.Book);

                itemProfileKey = GetOriginalDocumentTypeProfileKey(sProfileName);
                // Built-in names take precedence over any mapping the set may have.
                bool isOriginalDocType = !string.IsNullOrEmpty(itemProfileKey);

                if (!isOriginalDocType && MappingField.DocumentMetadataSetExists(sDocMetaId, out itemProfileKey) && !string.IsNullOrEmpty(itemProfileKey) && oDptemp.Exists(itemProfileKey))
                {
                    UpdateProfileName(sProfileName, itemProfileKey);
                }
                else if (isOriginalDocType)
                {
                    string itemKeyInFile = string.Empty;
                    // The set's own mapping entry, if any, is dropped so the root profile is used
                    // for it.
                    if (MappingField.DocumentMetadataSetExists(sDocMetaId, out itemKeyInFile))
                    {
                        MappingField.RemoveDocumentMetdataSet(sDocMetaId);
                    }
                }
                else
                {
                    // mapping does exist but itemprofile yet does not
                    // remove metadataset from mapping to guarantee valid mapping
                    MappingField.RemoveDocumentMetdataSet(sDocMetaId);

                    // removal should come before findByName incase of multiple metadatasets refering to same document type
                    itemProfileKey = FindExistingDocumentProfile(sProfileName, sDocMetaId);
                    // No DOCUMENT profile with this name exists, so a blank one is created and its
                    // key recorded.
                    if (string.IsNullOrEmpty(itemProfileKey))
                    {
                        itemProfileKey = CreateNewBlankItemProfile(sProfileName);
                        System.Diagnostics.Trace.WriteLine(string.Format("Created new document metadataset '{0}' for '{1}'", itemProfileKey, sDocMetaId));
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Mapped existing document metadataset '{0}' for '{1}'", itemProfileKey, sDocMetaId));
                    }
                    MappingField.AddDocumentMetdataSet(sDocMetaId, itemProfileKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return true;
        }

        /// <summary>
        /// Returns the root key of the built-in incoming, outgoing or internal profile when the
        /// name matches one of the three accepted spellings for it, ignoring case; otherwise empty.
        /// </summary>
        private string GetOriginalDocumentTypeProfileKey(string sProfileName)
        {
            string itemprofilekey = string.Empty;
            if (DornenoGlobal.ValueInPipeSeparatedList("Zaakdocument profiel inkomend|Zaakdocumentprofiel inkomend|Case documentprofile incoming", sProfileName, true))
            {
                MappingField.RootCaseAttributeExists("exclusivedocumentbookprofileinkey", out itemprofilekey);
            }
            else if (DornenoGlobal.ValueInPipeSeparatedList("Zaakdocument profiel uitgaand|Zaakdocumentprofiel uitgaand|Case documentprofile outgoing", sProfileName, true))
            {
                MappingField.RootCaseAttributeExists("exclusivedocumentbookprofileoutkey", out itemprofilekey);
            }
            else if (DornenoGlobal.ValueInPipeSeparatedList("Zaakdocument profiel intern|Zaakdocumentprofiel intern|Case documentprofile internal", sProfileName, true))
            {
                MappingField.RootCaseAttributeExists("exclusivedocumentbookprofileinternkey", out itemprofilekey);
            }            
            return itemprofilekey;

        }
        #endregion
        #region  DecisionList
        /// <summary>
        /// Makes TEXT4 read-only in the decision-list profile when it is shown in the form, then
        /// commits; nothing happens when the root mapping has no key for that profile.
        /// </summary>
        internal void UpdateDecisionListProfile()
        {
            try
            {
                string documentBookItemProfileKey = string.Empty;
                MappingField.RootCaseAttributeExists("exclusivedocumentbookprofiledecisionlistkey", out documentBookItemProfileKey);

                if (!string.IsNullOrEmpty(documentBookItemProfileKey))
                {
                    DornenoProfile dp = new DornenoProfile(m_App, documentBookItemProfileKey, DornenoProfile.ProfileType.Book);

                    DataTable dtItemFields = MappingField.GetCaseDocumentBookItemProfileTable("DecisionList");

                    DornenoField df = null;
                    int iSequence = 1;
                    string sField = string.Empty;
                    foreach (DataRow drItemField in dtItemFields.Rows)
                    {
                        sField = DornenoGlobal.ConvertNullAndTrim(drItemField["target"]);
                        // TEXT4 is matched ignoring case; other rows only advance the counter.
                        if (sField.ToUpper() == "TEXT4")
                        {
                            df = dp.FindField(sField);
                            if (df != null)
                            {
                                // Only a TEXT4 shown in the form is made read-only; a hidden one
                                // is left as it is.
                                if (df.ShowInForm)
                                {
                                    df.ReadOnly = true;
                                }
                            }
                        }
                        iSequence++;
                    }

                    dp.Commit();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion
        /// <summary>
        /// Returns the key of a DOCUMENT profile whose name matches ignoring case, or whatever the
        /// query gives when none does; a hit is traced together with the metadataset id.
        /// </summary>
        private string FindExistingDocumentProfile(string sName, string sZtcId)
        {
            string sResult;
            // The name is upper-cased before encoding and compared with PROFILE_NAME as prepared
            // by UpperWhenNeeded, restricted to the DOCUMENT item type.
            string sQuery = string.Format("SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE {0} = {1} AND ITEMTYPE_KEY = 'DOCUMENT'",
                                          m_App.DataConn.UpperWhenNeeded("PROFILE_NAME"),
                                          m_App.DataConn.SqlEncode(sName.ToUpper()));

            sResult = m_App.DataConn.SqlFirstString(sQuery);
            if (!string.IsNullOrEmpty(sResult))
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Linked document item profile '{0}' with ztc '{1}'", sResult, sZtcId));
            }
            return sResult;
        }

    }
}
