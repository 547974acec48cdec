/*
 * Turns a configuration object into the two dictionaries a settings pane consumes, and writes the
 * pane's edited values back onto the object. Reading works by reflection over public properties
 * and their component-model attributes, with signing-service provider settings handled apart. Each
 * entry gets a metadata record and a display value, both under the same key. A nested object shown
 * through an expandable converter is read recursively, with its keys prefixed by the parent
 * property name. Saving reverses this: keys are split back into parent and child, converted to the
 * target type and assigned, while m_App.Config.AlwaysWriteGlobalConfigVar is held at true and
 * restored afterwards.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using System.Diagnostics;
using Dorneno.DornenoApp;
using System.Linq;
using Dorneno.SigningService.Client;
using System.ComponentModel.Design;
using System.Collections;
using Dorneno.EvdaBex;
using Dorneno.ML.Config;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Its only state is the application reference. Every method reads the live configuration
    /// through that reference, and the save methods also toggle a flag on it, so calls on a shared
    /// instance share that configuration.
    /// </summary>
    public class DornenoConfigEditor
    {
        /// <summary>
        /// Supplies the Config flags that gate licensing, the signing service and forced writes,
        /// and also supplies LoadString for option captions.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;

        /// <summary>
        /// Fixed mask shown in place of any non-empty password value whose key does not contain
        /// "secret".
        /// </summary>
        private const string PASSWORD = "********";
        /// <summary>
        /// UI type tag for plain text; it is also used for editor-backed, expandable and
        /// generic-converter properties.
        /// </summary>
        private const string STRINGTYPE = "text";
        /// <summary>
        /// UI type tag for dropdowns: enum properties and converters that return standard values.
        /// </summary>
        private const string OPTIONSTYPE = "options";
        /// <summary>
        /// UI type tag for properties whose PasswordPropertyTextAttribute says Password is true.
        /// </summary>
        private const string PASSWORDTYPE = "password";
        /// <summary>
        /// UI type tag for booleans. ConvertToPropertyType also matches it against the lowercased
        /// CLR type name, since System.Boolean's Name lowercases to "boolean".
        /// </summary>
        private const string BOOLEANTYPE = "boolean";
        /// <summary>
        /// UI type tag for int properties and for provider settings of Integer value type.
        /// </summary>
        private const string NUMBERTYPE = "number";

        /// <summary>
        /// Keeps the application reference; nothing is read from it until a method is called.
        /// </summary>
        public DornenoConfigEditor(DornenoApp.App m_Application)
        {
            m_App = m_Application;
        }

        //Get the properties(config variables details) of the corresponding object
        public ConfigEditorProperties GetConfigEditorProperties(object metaObject, string sParentPropertyName = "")
        {
            // The outer catch is reached only if building the empty result fails, because the
            // inner try swallows everything after that. So a caller gets null only in that case,
            // and otherwise gets a result that may be partly filled.
            try
            {
                // Both dictionaries are created before any work so that every early return hands
                // back empty collections rather than null ones.
                ConfigEditorProperties oConfigEditorProperties = new ConfigEditorProperties();
                oConfigEditorProperties.ConfigPropertyMetadata = new Dictionary<string, ConfigPropertyMeta>();
                oConfigEditorProperties.MainConfigProperties = new Dictionary<string, object>();
                // Replaced with a fresh instance for each property, so options or expandable data
                // from one property never carry over to the next.
                OptionalPropertyInfo oExtraConfigProperties = null;

                // An exception escaping the per-property handlers stops the scan, gets traced, and
                // leaves whatever was gathered so far as the result.
                try
                {
                    ////For SigningService
                    if (metaObject is ProviderSettings)
                    {
                        // When the service is off, or the validity check rejects the object, this
                        // also switches SigningServiceEnabled off on the live config as a side
                        // effect, then returns empty dictionaries.
                        if (m_App.Config.SigningServiceEnabled == false || Config.InvalidSigningServiceProviderSettingsObject(metaObject))
                        {
                            //Disable signing service if invalid data
                            m_App.Config.SigningServiceEnabled = false;

                            return oConfigEditorProperties;
                        }

                        // Only settings marked Visible are sent, and their metadata comes from the
                        // setting itself rather than from attributes.
                        foreach (ProviderSetting oProviderSetting in (metaObject as ProviderSettings))
                        {
                            if (oProviderSetting.Visible)
                            {
                                // Same key scheme as AddValuesToDictionaryObject. For example,
                                // parent "Parent" with setting "Url" gives "Parent_Url", and
                                // SaveConfigurationDataChanges later keeps only the text after the
                                // last underscore to find the setting again.
                                string sKey = !string.IsNullOrEmpty(sParentPropertyName)
                                                    ? string.Format("{0}_{1}", sParentPropertyName, oProviderSetting.Name)
                                                    : oProviderSetting.Name;
                                // Type starts as the value-type enum name, such as "Guid". Only
                                // Boolean and Integer are remapped below to the UI tags; every
                                // other value type keeps its enum name.
                                var oMetaData = new ConfigPropertyMeta
                                {
                                    Name = oProviderSetting.DisplayName,
                                    Description = oProviderSetting.Description,
                                    Type = oProviderSetting.ValueType.ToString(),
                                    IsReadOnly = oProviderSetting.ReadOnly
                                };

                                // Any value type other than Boolean or Integer leaves the Type set
                                // above unchanged.
                                switch (oProviderSetting.ValueType)
                                {
                                    case FieldValueType.Boolean:
                                        oMetaData.Type = DornenoConfigEditor.BOOLEANTYPE;
                                        break;
                                    case FieldValueType.Integer:
                                        oMetaData.Type = DornenoConfigEditor.NUMBERTYPE;
                                        break;
                                };

                                // Add throws on a duplicate key. The empty catch keeps the first
                                // entry and goes on, so two settings with the same name appear
                                // once.
                                try
                                {
                                    oConfigEditorProperties.ConfigPropertyMetadata.Add(sKey, oMetaData);
                                }
                                catch { }

                                // Swallowed on its own, separately from the metadata add, so a
                                // value add can fail independently of the metadata add.
                                try
                                {
                                    oConfigEditorProperties.MainConfigProperties.Add(sKey, oProviderSetting.Value);
                                }
                                catch { }
                            }
                        }

                        return oConfigEditorProperties;
                    }

                    // GetProperties with no flags returns public properties, so non-public
                    // configuration properties never reach the pane.
                    PropertyInfo[] lProperties = metaObject.GetType().GetProperties();
                    foreach (PropertyInfo oPropertyInfo in lProperties)
                    {
                        // Browsability also runs the name-based hide list in
                        // HideAadSyncPropertyInAdfsPane before the BrowsableAttribute is checked.
                        if (oPropertyInfo != null && IsPropertyBrowsable(oPropertyInfo))
                        {
                            // Per-property guard: a failure on one property is traced and the scan
                            // moves on to the next one.
                            try
                            {
                                // A property with no DescriptionAttribute text is left out of both
                                // dictionaries entirely, even if it is browsable, so a new setting
                                // needs a description to show up.
                                if (!string.IsNullOrEmpty(GetPropertyDescription(oPropertyInfo)))
                                {
                                    oExtraConfigProperties = new OptionalPropertyInfo();

                                    // the property is of enum type
                                    if (oPropertyInfo.PropertyType.IsEnum)
                                    {
                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.OPTIONSTYPE;
                                        oExtraConfigProperties.Options = GetDropdownOptions(oPropertyInfo);
                                        AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                    }
                                    else if (oPropertyInfo.PropertyType == typeof(bool))
                                    {
                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.BOOLEANTYPE;
                                        AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                    }
                                    else if (oPropertyInfo.PropertyType == typeof(int))
                                    {
                                        // This matches only Int32. Other numeric types are shown
                                        // as text unless a converter or editor says otherwise.
                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.NUMBERTYPE;
                                        AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                    }
                                    else //rest of the cases
                                    {
                                        try
                                        {
                                            // Null means either that there is no
                                            // TypeConverterAttribute or that its type name could
                                            // not be resolved by Type.GetType. Both cases take the
                                            // editor-or-plain-text path.
                                            Type propertyType = GetPropertyConverterType(oPropertyInfo);

                                            if (propertyType == null)
                                            {
                                                // An EditorAttribute type name is matched below by
                                                // substring, so the attribute's name may be
                                                // assembly-qualified.
                                                string sEditorType = GetPropertyEditor(oPropertyInfo);

                                                // Property type is of editor type
                                                if (!string.IsNullOrEmpty(sEditorType))
                                                {
                                                    List<Option> lEditorPopUpOptions = null;

                                                    // For audit-type editors, the options depend on a
                                                    // per-property licence check. Any property name not
                                                    // listed in the switch leaves bAuditLicensed false,
                                                    // which gives null options.
                                                    if (sEditorType.Contains("AuditTypesEditor"))
                                                    {
                                                        bool bAuditLicensed = false;

                                                        switch (oPropertyInfo.Name.ToUpper())
                                                        {
                                                            case "AUDITCLEANUPTYPES":
                                                                // The cleanup list counts as available only when the
                                                                // retention months are greater than zero; zero or a
                                                                // negative value hides the options.
                                                                bAuditLicensed = m_App.Config.AuditRetentionMonths > 0;
                                                                break;
                                                            case "ALMEXCLUDEAUDITTYPES":
                                                                bAuditLicensed = m_App.Config.ALMIsLicensed;
                                                                break;
                                                        }

                                                        // A null property value makes ToString throw. The
                                                        // catch below traces it, and the property is then
                                                        // missing from both dictionaries.
                                                        lEditorPopUpOptions = bAuditLicensed ? GetEditorPopUpOptionsForAuditType(oPropertyInfo.GetValue(metaObject).ToString()) : null;
                                                    }
                                                    else if (sEditorType.Contains("ALMWarningCategoriesEditor"))
                                                    {
                                                        // The licence check for warning categories happens
                                                        // inside the called method, which returns null when
                                                        // unlicensed.
                                                        lEditorPopUpOptions = GetEditorPopUpOptionsForALMWarningCategories(oPropertyInfo.GetValue(metaObject).ToString());
                                                    }

                                                    // Editor-backed properties are always flagged as
                                                    // check boxes, even when the options end up null,
                                                    // for example when unlicensed or when the editor
                                                    // name matches neither branch.
                                                    oExtraConfigProperties.IsCheckBox = true;
                                                    oExtraConfigProperties.Options = lEditorPopUpOptions;
                                                    oExtraConfigProperties.PropertyType = DornenoConfigEditor.STRINGTYPE;
                                                    AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                                }
                                                else // Property type is not of editor type
                                                {
                                                    // The value is masked later in
                                                    // AddValuesToDictionaryObject, based on the
                                                    // PASSWORDTYPE tag chosen here.
                                                    if (IsPasswordProperty(oPropertyInfo))
                                                    {
                                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.PASSWORDTYPE;
                                                    }
                                                    else
                                                    {
                                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.STRINGTYPE;
                                                    }

                                                    AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                                }
                                            }
                                            else //property is of ConverterType
                                            {
                                                // TypeDescriptor is used here instead of
                                                // PropertyInfo because its descriptor exposes the
                                                // Converter instance that the attribute declared.
                                                PropertyDescriptor oPropertyDescriptor = TypeDescriptor.GetProperties(metaObject.GetType())[oPropertyInfo.Name];
                                                // The custom context passes the owning object, so a
                                                // converter can base its standard values on other
                                                // settings. A converter without standard values
                                                // yields null and moves to the branches below.
                                                TypeConverter.StandardValuesCollection oStdColletion = oPropertyDescriptor.Converter.GetStandardValues(new CustomDescriptorContext(metaObject, oPropertyDescriptor));
                                                if (oStdColletion != null)
                                                {
                                                    List<Option> options = new List<Option>();

                                                    // Text and Value are both the trimmed string form.
                                                    // AddValuesToDictionaryObject later matches the
                                                    // current value against Text and, on a match, stores
                                                    // Value, which is the same string.
                                                    for (int i = 0; i < oStdColletion.Count; i++)
                                                    {
                                                        options.Add(
                                                            new Option
                                                            {
                                                                Text = oStdColletion[i].ToString().Trim(),
                                                                Value = oStdColletion[i].ToString().Trim()
                                                            }
                                                        );
                                                    }

                                                    oExtraConfigProperties.Options = options;
                                                    oExtraConfigProperties.PropertyType = DornenoConfigEditor.OPTIONSTYPE;

                                                    AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                                }
                                                else if (propertyType == typeof(ExpandableObjectConverter))
                                                {
                                                    // Overwritten right away when the value is non-null.
                                                    // When the value is null the property is left out of
                                                    // both dictionaries.
                                                    ConfigEditorProperties oExpandableConfigEditorProperties = new ConfigEditorProperties();

                                                    if (oPropertyInfo.GetValue(metaObject, null) != null)
                                                    {
                                                        object oExpandableConfigObj = oPropertyInfo.GetValue(metaObject);

                                                        // The recursive call applies every rule above to the
                                                        // child object, including the description
                                                        // requirement and the signing-service shortcut.
                                                        oExpandableConfigEditorProperties = GetConfigEditorProperties(oExpandableConfigObj, oPropertyInfo.Name);

                                                        oExtraConfigProperties.PropertyType = DornenoConfigEditor.STRINGTYPE;
                                                        oExtraConfigProperties.ExpandableProperties = oExpandableConfigEditorProperties;
                                                        AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                                    }
                                                }
                                                else
                                                {
                                                    // The converter type is stored so that
                                                    // AddValuesToDictionaryObject can recognise the two
                                                    // converters whose values must go through ConvertTo.
                                                    oExtraConfigProperties.Type = propertyType;
                                                    oExtraConfigProperties.PropertyType = DornenoConfigEditor.STRINGTYPE;
                                                    AddValuesToDictionaryObject(oConfigEditorProperties, oPropertyInfo, metaObject, oExtraConfigProperties, sParentPropertyName);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex != null)
                                            {
                                                Trace.WriteLine(ex);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex != null)
                                {
                                    Trace.WriteLine(ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                // Reached after a complete or partly aborted scan; either way the dictionaries
                // hold only the properties processed so far.
                return oConfigEditorProperties;
            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            // Reached only when the outer catch ran.
            return null;
        }

        //Constructing Properties Data to send. Add Values to "MainConfigProperties" and "ConfigPropertyMetadata" dictionary so that data is sent in the format expected on UI pane
        private void AddValuesToDictionaryObject(ConfigEditorProperties oConfigEditorProperties, PropertyInfo oPropertyInfo, object metaObject, OptionalPropertyInfo oExtraConfigProperties, string sParentPropertyName)
        {
            // Any exception, for example a duplicate key or a missing controlling property, is
            // traced. The property may then have its metadata added but no value entry, or
            // neither.
            try
            {
                if (oConfigEditorProperties != null && oPropertyInfo != null)
                {
                    // An empty display name falls back to the raw property name below.
                    string sDisplayableName = GetPropertyDisplayName(oPropertyInfo);
                    // The key scheme must match GetConfigEditorProperties and
                    // SaveConfigurationDataChanges: "Parent_Child" when nested, the bare name at
                    // top level.
                    string sKey = !string.IsNullOrEmpty(sParentPropertyName) ? string.Format("{0}_{1}", sParentPropertyName, oPropertyInfo.Name) : oPropertyInfo.Name;

                    ConfigPropertyMeta oMetaData = new ConfigPropertyMeta();
                    oMetaData.Description = GetPropertyDescription(oPropertyInfo);
                    oMetaData.EnableDisableProperty = GetEnableDisablePropertyAttr(oPropertyInfo);
                    oMetaData.WarningMessage = GetWarningMessage(oPropertyInfo);
                    oMetaData.Name = !string.IsNullOrEmpty(sDisplayableName) ? sDisplayableName : oPropertyInfo.Name;
                    oMetaData.Group = GetPropertyCategory(oPropertyInfo);
                    // This is only the starting point. An EnableDisablePropertyAttribute with a
                    // known operator replaces it completely, overriding ReadOnlyAttribute.
                    bool bIsPropertyReadOnly = IsPropertyReadOnly(oPropertyInfo);

                    // The controlling property is looked up by name, including non-public members.
                    // If it does not exist, GetProperty returns null, the GetValue call throws,
                    // and the catch drops this property.
                    if (oMetaData.EnableDisableProperty != null)
                    {
                        PropertyInfo oDelegatingPropertyInfo = metaObject.GetType().GetProperty(oMetaData.EnableDisableProperty.PropertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                        object oDelegatingPropertyVal = oDelegatingPropertyInfo.GetValue(metaObject);

                        // In every case a true comparison makes the property editable and a false
                        // one makes it read-only. An operator string not listed here keeps the
                        // ReadOnlyAttribute result.
                        switch (oMetaData.EnableDisableProperty.Operator)
                        {
                            // This comparison ignores case by lowercasing both sides. For example,
                            // a bool controller whose text is "True" matches a desired value of
                            // "true".
                            case "=":
                                if (oDelegatingPropertyVal.ToString().ToLower() == oMetaData.EnableDisableProperty.DesiredPropValue.ToString().ToLower())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            // The numeric operators compare Int64 forms of both sides. For
                            // example, a controller value of 5 with desired value 0 under ">"
                            // leaves the property editable.
                            case ">":
                                if (oDelegatingPropertyVal.ConvertNullToInt64() > oMetaData.EnableDisableProperty.DesiredPropValue.ConvertNullToInt64())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            case "<":
                                if (oDelegatingPropertyVal.ConvertNullToInt64() < oMetaData.EnableDisableProperty.DesiredPropValue.ConvertNullToInt64())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            case ">=":
                                if (oDelegatingPropertyVal.ConvertNullToInt64() >= oMetaData.EnableDisableProperty.DesiredPropValue.ConvertNullToInt64())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            case "<=":
                                if (oDelegatingPropertyVal.ConvertNullToInt64() <= oMetaData.EnableDisableProperty.DesiredPropValue.ConvertNullToInt64())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            // Unlike "=", this compares the raw strings with case kept. So "True"
                            // and "true" count as different, and the property is editable.
                            case "!=":
                                if (oDelegatingPropertyVal.ToString() != oMetaData.EnableDisableProperty.DesiredPropValue.ToString())
                                    bIsPropertyReadOnly = false;
                                else
                                    bIsPropertyReadOnly = true;
                                break;
                            // The desired value is a comma-separated list, and the entries are
                            // trimmed. For example, "A, B" becomes ["A", "B"], so a controller
                            // text of "B" enables the property and "b" does not.
                            case "|":
                                if (Array.IndexOf(oMetaData.EnableDisableProperty.DesiredPropValue.ToString().Split(',').Select(p => p.Trim()).ToArray(), oDelegatingPropertyVal.ToString()) >= 0)
                                {
                                    bIsPropertyReadOnly = false;
                                }
                                else
                                {
                                    bIsPropertyReadOnly = true;
                                }
                                break;
                        }

                        // A hidden controller has its link removed from the metadata sent out. The
                        // read-only state computed from it still applies.
                        if (!IsPropertyBrowsable(oDelegatingPropertyInfo))
                            oMetaData.EnableDisableProperty = null;
                    }

                    // A null controller value would have thrown inside the switch, so reaching
                    // this line means the comparison completed or was skipped.
                    oMetaData.IsReadOnly = bIsPropertyReadOnly;

                    // The nested dictionaries are attached to the parent's metadata, so a child's
                    // metadata and values travel inside its parent's entry.
                    if (oExtraConfigProperties.ExpandableProperties != null)
                    {
                        oMetaData.IsExpandableProperty = true;
                        oMetaData.ExpandableObjectProperties = new ConfigEditorProperties
                        {
                            MainConfigProperties = oExtraConfigProperties.ExpandableProperties.MainConfigProperties,
                            ConfigPropertyMetadata = oExtraConfigProperties.ExpandableProperties.ConfigPropertyMetadata
                        };
                    }

                    // Type, options and the check-box flag all come from the branch chosen in
                    // GetConfigEditorProperties.
                    oMetaData.Type = oExtraConfigProperties.PropertyType;
                    oMetaData.Options = oExtraConfigProperties.Options;
                    oMetaData.IsCheckBox = oExtraConfigProperties.IsCheckBox;

                    // update the metadata to the editor with property info
                    oConfigEditorProperties.ConfigPropertyMetadata.Add(sKey, oMetaData);

                    // A null value is stored as an empty string so that every key in the metadata
                    // has a matching value entry.
                    if (oPropertyInfo.GetValue(metaObject, null) != null)
                    {
                        PropertyDescriptor oPropertyDescriptor = null;
                        try
                        {
                            // If the lookup fails, the descriptor stays null. The branches below
                            // that use it then either check for null or throw into the outer
                            // catch.
                            oPropertyDescriptor = TypeDescriptor.GetProperties(metaObject.GetType())[oPropertyInfo.Name];
                        }
                        catch (Exception e)
                        {
                            Trace.Write(e);
                        }

                        // Only these two converter names, compared without case, have their value
                        // sent as the converter's string form rather than the raw object.
                        // ConvertTo gets a null culture and the property's own type as the target.
                        if (oExtraConfigProperties.Type != null && (string.Compare(oExtraConfigProperties.Type.Name, "DornenoTimeStringConverter", true) == 0 || string.Compare(oExtraConfigProperties.Type.Name, "AudtDbConnectionStringConverter", true) == 0))
                        {
                            object oConvertedProperty = oPropertyDescriptor.Converter.ConvertTo(new CustomDescriptorContext(metaObject, oPropertyDescriptor), null, oPropertyInfo.GetValue(metaObject), oPropertyInfo.PropertyType);
                            oConfigEditorProperties.MainConfigProperties.Add(sKey, oConvertedProperty.ToString());
                        }
                        else // add this property by default
                        {
                            // This is the raw value. The branches below replace it with a display
                            // form; if none applies, the raw object is stored.
                            object oPropertyValue = oPropertyInfo.GetValue(metaObject);

                            // When options exist, the current value's text is matched to an option
                            // Text without case. For an enum, Text is the member name and Value
                            // its int, so a member Medium equal to 2 is stored as "2". With no
                            // match, the raw value is kept.
                            if (oExtraConfigProperties.Options != null)
                            {
                                Option oOption = oExtraConfigProperties.Options.Where(o => o.Text.ToLower() == oPropertyInfo.GetValue(metaObject).ToString().ToLower()).FirstOrDefault();
                                if (oOption != null)
                                {
                                    oPropertyValue = oOption.Value.ToString();
                                }
                            }
                            else if (string.Compare(oExtraConfigProperties.PropertyType, DornenoConfigEditor.PASSWORDTYPE, true) == 0 && !string.IsNullOrEmpty(oPropertyValue.ToString()))
                            {
                                // mask the value of the secret for the UI
                                if (sKey.IndexOf("secret", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // Keys containing "secret" in any case get 38 asterisks
                                    // instead of the shorter PASSWORD mask. An empty password is
                                    // left as it is so that the UI can tell it is unset.
                                    oPropertyValue = new string('*', 38);
                                }
                                else
                                {
                                    oPropertyValue = DornenoConfigEditor.PASSWORD;
                                }
                            }
                            else if (oPropertyInfo.PropertyType == typeof(object) || oPropertyInfo.PropertyType == typeof(string)
                                    || oPropertyInfo.PropertyType.BaseType == typeof(object) || oPropertyInfo.PropertyType.BaseType == typeof(System.Collections.CollectionBase))
                            {
                                // Strings, plain object-derived classes and CollectionBase
                                // collections are sent as ToString. Structs such as DateTime have
                                // ValueType as their base, so they skip this branch and can reach
                                // the date branch below.
                                oPropertyValue = oPropertyValue.ToString();
                            }
                            else if (oPropertyDescriptor != null && String.Compare(sKey, "ExchangeOnlineApplicationSecretExpiryDate", true) == 0 && oPropertyDescriptor.Converter != null)
                            {
                                // we want to return the value of the secret expiry date in a culture independent way
                                // the UI sends it back in this format, if it is sent back in local culture format
                                // it will not be converted back to DateTime
                                try
                                {
                                    // A failed conversion keeps the raw DateTime object, which the
                                    // serializer then formats in its own way.
                                    oPropertyValue = oPropertyDescriptor.Converter.ConvertToInvariantString(oPropertyValue);
                                }
                                catch (Exception e)
                                {
                                    Trace.Write(e);
                                }
                            }

                            // A duplicate key throws here after the metadata was already added,
                            // leaving a metadata entry with no value.
                            oConfigEditorProperties.MainConfigProperties.Add(sKey, oPropertyValue);
                        }
                    }
                    else
                    {
                        // Same key as the metadata entry, so the UI can always pair the two
                        // dictionaries.
                        oConfigEditorProperties.MainConfigProperties.Add(sKey, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // The trace is the only trace of a dropped property; callers get no signal.
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }
        }

        /// Save all the config changes to the file
        public string SaveConfigurationDataChanges(List<ConfigPropertyInfo> lConfigPropertyData, object metaObject)
        {
            // Captured before the try so that the finally block can restore the caller's setting
            // whatever happens.
            bool bAlwaysWriteGlobalConfigVarFlag = m_App.Config.AlwaysWriteGlobalConfigVar;
            try
            {
                // Collects the value read back from each property after it was set, so the caller
                // sees converted or setter-adjusted values rather than the ones it sent.
                List<ConfigPropertyInfo> lConfigPropertyDataList = new List<ConfigPropertyInfo>();

                // Forced to true while the values are written, then put back to the caller's
                // setting after the loop; if any write throws, the finally block puts it back.
                m_App.Config.AlwaysWriteGlobalConfigVar = true;

                // Entries are applied in order. An exception stops the loop, and entries already
                // applied stay applied.
                foreach (ConfigPropertyInfo oConfigPropInfo in lConfigPropertyData)
                {
                    // An entry without a parent is a direct property of metaObject.
                    if (string.IsNullOrEmpty(oConfigPropInfo.ParentProperty))
                    {
                        // An unknown name gives null, and CanWrite then throws, which aborts the
                        // whole save with an empty result.
                        PropertyInfo oPropertyInfo = metaObject.GetType().GetProperty(oConfigPropInfo.PropertyName);

                        if (oPropertyInfo.CanWrite)
                        {
                            // SetConfigValues converts by the property's CLR type before
                            // assigning, so text from the UI such as "true" or "5" becomes bool or
                            // int.
                            SetConfigValues(oConfigPropInfo.PropertyValue, metaObject, oPropertyInfo);

                            lConfigPropertyDataList.Add(new ConfigPropertyInfo
                            {
                                PropertyName = oConfigPropInfo.PropertyName,
                                PropertyValue = oPropertyInfo.GetValue(metaObject)
                            });
                        }
                    }
                    else // Is some property of subclass. EG: AudtDbConnection_DatabaseName
                    {
                        // The parent value is read once. Changes made to it below happen on that
                        // object, and the object is read again afterwards for the echo entry.
                        PropertyInfo oParentPropertyInfo = metaObject.GetType().GetProperty(oConfigPropInfo.ParentProperty);
                        object oParentClassObj = oParentPropertyInfo.GetValue(metaObject);
                        bool bPropertyModified = false;
                        // Only the text after the last underscore is used. For example,
                        // "AudtDbConnection_DatabaseName" gives "DatabaseName", so a child name
                        // that itself contains "_" cannot be matched.
                        string sChildPropertyName = oConfigPropInfo.PropertyName.Split('_').LastOrDefault();

                        // Provider settings are matched by name without case, and only the first
                        // match is updated. No child entry is echoed back for them, only the
                        // parent entry below.
                        if (oParentClassObj is ProviderSettings)
                        {
                            foreach (ProviderSetting oProviderSetting in (ProviderSettings)oParentClassObj)
                            {
                                if (string.Compare(oProviderSetting.Name, sChildPropertyName, true) == 0)
                                {
                                    // The conversion follows the setting's declared type.
                                    // Guid.Parse throws on malformed text, which aborts the save.
                                    switch (oProviderSetting.ValueType)
                                    {
                                        case FieldValueType.Boolean:
                                            oProviderSetting.Value = oConfigPropInfo.PropertyValue.ConvertNullToBool();
                                            break;
                                        case FieldValueType.Integer:
                                            oProviderSetting.Value = oConfigPropInfo.PropertyValue.ConvertNullToInt32();
                                            break;
                                        case FieldValueType.Guid:
                                            oProviderSetting.Value = Guid.Parse(oConfigPropInfo.PropertyValue.ToString());
                                            break;
                                        default:
                                            oProviderSetting.Value = oConfigPropInfo.PropertyValue.ToString();
                                            break;
                                    }

                                    bPropertyModified = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A missing or read-only child property is skipped silently: nothing
                            // is set and nothing is echoed.
                            PropertyInfo oPropertyInfo = oParentClassObj.GetType().GetProperty(sChildPropertyName);

                            if (oPropertyInfo != null && oPropertyInfo.CanWrite)
                            {
                                SetConfigValues(oConfigPropInfo.PropertyValue, oParentClassObj, oPropertyInfo);

                                // The child is looked up again by the same last-segment name to
                                // read back its new value.
                                lConfigPropertyDataList.Add(new ConfigPropertyInfo
                                {
                                    PropertyName = oConfigPropInfo.PropertyName,
                                    PropertyValue = oParentClassObj.GetType().GetProperty(oConfigPropInfo.PropertyName.Split('_').LastOrDefault()).GetValue(oParentClassObj),
                                    ParentProperty = oConfigPropInfo.ParentProperty
                                });

                                bPropertyModified = true;
                            }
                        }

                        //Because in local copy parent class is serialized by reference
                        if (bPropertyModified)
                        {
                            // One parent entry is added per modified child, so two changed
                            // children of one parent produce two entries holding the parent's
                            // ToString.
                            lConfigPropertyDataList.Add(new ConfigPropertyInfo
                            {
                                PropertyName = oConfigPropInfo.ParentProperty,
                                PropertyValue = oParentPropertyInfo.GetValue(metaObject).ToString()
                            });
                        }
                    }
                }

                // Restored here as well as in the finally block, so the flag is already back
                // before the result is serialized.
                m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVarFlag;

                // With nothing written, the result is an empty string, the same as on failure.
                if (lConfigPropertyDataList.Count > 0)
                {
                    // The result is a JSON array of the ConfigPropertyInfo records gathered above,
                    // in the order they were written.
                    return JsonConvert.SerializeObject(lConfigPropertyDataList);
                }
            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }
            finally
            {
                // Runs on success, on a traced exception and on the early return alike.
                m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVarFlag;
            }

            // Reached on failure or when no entry was writable.
            return string.Empty;
        }

        /// Save all the watcher changes to the appropriate locations.
        public string SaveWatcherDataChanges(ConfigEditorProperties oProperties, object metaObject)
        {
            // Captured outside the try so that the finally block can put back the caller's value.
            bool bAlwaysWriteGlobalConfigVarFlag = m_App.Config.AlwaysWriteGlobalConfigVar;
            try
            {

                // Same forced-write pattern as in SaveConfigurationDataChanges; an exception
                // inside the loop still restores the flag in the finally block.
                m_App.Config.AlwaysWriteGlobalConfigVar = true;

                // Every key must be a top-level property name on metaObject; the prefixed child
                // keys used elsewhere are not split here.
                foreach (KeyValuePair<string, object> item in oProperties.MainConfigProperties)
                {
                    // An unknown key gives null, which makes SetConfigValues throw. The loop then
                    // stops, earlier assignments stay, and the method returns an empty string.
                    PropertyInfo oPropertyInfo = metaObject.GetType().GetProperty(item.Key);

                    SetConfigValues(item.Value, metaObject, oPropertyInfo);
                }

                m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVarFlag;
                // A fixed literal marks success; failure is signalled only by the empty string.
                return "Success";
            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }
            finally
            {
                m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVarFlag;
            }

            // Reached only after a traced exception.
            return string.Empty;
        }

        /// <summary>
        /// Converts a UI value to the property's type and assigns it. Enums accept either a numeric
        /// string or something ConvertToPropertyType can pass through.
        /// </summary>
        private void SetConfigValues(object oConfigPropertyValue, object oPropertyClassObj, PropertyInfo oPropertyInfo)
        {
            if (!oPropertyInfo.PropertyType.IsEnum)
            {
                oPropertyInfo.SetValue(oPropertyClassObj, ConvertToPropertyType(oConfigPropertyValue, oPropertyInfo));
            }
            else
            {
                int iPropValue = 0;

                // Numeric text such as "2" is assigned as an Int32. Non-numeric text such as
                // "Medium" goes through ConvertToPropertyType, whose switch on the enum's own type
                // name normally leaves it unchanged.
                if (int.TryParse(oConfigPropertyValue.ToString(), out iPropValue))
                {
                    oPropertyInfo.SetValue(oPropertyClassObj, oConfigPropertyValue.ConvertNullToInt32());
                }
                else
                {
                    oPropertyInfo.SetValue(oPropertyClassObj, ConvertToPropertyType(oConfigPropertyValue, oPropertyInfo));
                }
            }
        }

        /// <summary>
        /// Chooses the conversion by the lowercased CLR type name. System.Boolean becomes
        /// "boolean", System.Int32 "int32" and System.DateTime "datetime". Any other name,
        /// including String or Nullable`1, returns the value unchanged.
        /// </summary>
        private object ConvertToPropertyType(object propVal, PropertyInfo oPropertyInfo)
        {
            switch (oPropertyInfo.PropertyType.Name.ToLower())
            {
                case DornenoConfigEditor.BOOLEANTYPE:
                    propVal = propVal.ConvertNullToBool();
                    break;
                case "int":
                case "int32":
                    propVal = propVal.ConvertNullToInt32();
                    break;
                case "int64":
                    propVal = propVal.ConvertNullToInt64();
                    break;
                case "double":
                    propVal = propVal.ConvertNullToDouble();
                    break;
                case "datetime":
                    propVal = propVal.ConvertNullToDate();
                    break;
            }

            return propVal;
        }

        /// <summary>
        /// Lists every enum member in the order Enum.GetValues returns them, with Text as the
        /// member name and Value as the member cast to int.
        /// </summary>
        private static List<Option> GetDropdownOptions(PropertyInfo oPropertyInfo)
        {
            if (oPropertyInfo != null)
            {
                List<Option> lOptions = new List<Option>();

                try
                {
                    Option oOption = null;
                    Array oEnumValues = Enum.GetValues(oPropertyInfo.PropertyType);

                    foreach (Object oEnumValue in oEnumValues)
                    {
                        oOption = new Option();
                        oOption.Text = oEnumValue.ToString();
                        // Unboxing to int succeeds only for int-based enums. Any other underlying
                        // type throws, and the catch returns null options.
                        oOption.Value = (int)oEnumValue;
                        lOptions.Add(oOption);
                    }

                    return lOptions;
                }
                catch (Exception ex)
                {
                    if (ex != null)
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }

            return null;
        }

        // Sample Use of Editor EditorPopUp. Used the concept to add pop-up window for Select AuditTypes property.
        private List<Option> GetEditorPopUpOptionsForAuditType(string sPropertyVal)
        {
            if (!string.IsNullOrEmpty(sPropertyVal))
            {
                List<Option> lOptions = new List<Option>();

                try
                {
                    Option oOption = null;
                    Array oEnumValues = Enum.GetNames(typeof(App.AuditType));

                    // Wrapping the value in pipes makes each token match whole. For example, "A|B"
                    // becomes "|A|B|", so a type A finds "|A|" while a type AB does not.
                    sPropertyVal = "|" + sPropertyVal + "|";

                    foreach (string oEnumValue in oEnumValues)
                    {
                        oOption = new Option();

                        // Only enum names that this config check accepts become options; the rest
                        // are left out of the list.
                        if (Config.ConfigAuditTypeAllowed(oEnumValue, true))
                        {
                            // The enum prefix is stripped, so the token compared against the
                            // stored value is the bare type name, compared without case.
                            string sAuditType = oEnumValue.Replace("AUDIT_", string.Empty);
                            bool bIsSelected = sPropertyVal.IndexOf("|" + sAuditType + "|", StringComparison.InvariantCultureIgnoreCase) >= 0;

                            // The caption comes from a resource keyed by the enum name plus
                            // "_NAME".
                            string sAuditDescription = m_App.LoadString(oEnumValue + "_NAME").Trim();

                            if (string.IsNullOrEmpty(sAuditDescription))
                            {
                                // An empty resource gives the type name lowercased and passed
                                // through FirstUpper. A resource that differs from the name gives
                                // "Name (resource)". A resource equal to the name, ignoring case,
                                // is used as it is.
                                sAuditDescription = sAuditType.ToLower().FirstUpper();
                            }
                            else if (string.Compare(sAuditDescription, sAuditType, true) != 0)
                            {
                                sAuditDescription = sAuditType.ToLower().FirstUpper() + " (" + sAuditDescription + ")";
                            }

                            oOption.Text = sAuditDescription;
                            // Value is a bool selection flag here, unlike enum dropdown options
                            // whose Value is an int.
                            oOption.Value = bIsSelected;
                            lOptions.Add(oOption);
                        }
                    }

                    return lOptions;
                }
                catch (Exception ex)
                {
                    if (ex != null)
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }

            return null;
        }

        // Sample Use of Editor EditorPopUp. Used the concept to add pop-up window for Warning Categories property.
        private List<Option> GetEditorPopUpOptionsForALMWarningCategories(string sPropertyVal)
        {
            if (!string.IsNullOrEmpty(sPropertyVal) && m_App.Config.ALMIsLicensed)
            {
                List<Option> lOptions = new List<Option>();

                try
                {
                    Option oOption = null;
                    Array oEnumValues = Enum.GetNames(typeof(WarningCategory));

                    sPropertyVal = "|" + sPropertyVal + "|";

                    foreach (string oEnumValue in oEnumValues)
                    {
                        oOption = new Option();

                        // The stripped name is the token matched against the pipe-wrapped current
                        // value.
                        string sAuditType = oEnumValue.Replace("WARNINGTYPE_", string.Empty);
                        bool bIsSelected = sPropertyVal.IndexOf("|" + sAuditType + "|", StringComparison.InvariantCultureIgnoreCase) >= 0;

                        string sAuditDescription = m_App.LoadString(oEnumValue + "_NAME").Trim();

                        if (string.IsNullOrEmpty(sAuditDescription))
                        {
                            sAuditDescription = sAuditType.ToLower().FirstUpper();
                        }
                        else if (string.Compare(sAuditDescription, sAuditType, true) != 0)
                        {
                            sAuditDescription = sAuditType.ToLower().FirstUpper() + " (" + sAuditDescription + ")";
                        }

                        oOption.Text = sAuditDescription;
                        oOption.Value = bIsSelected;
                        lOptions.Add(oOption);
                    }

                    return lOptions;
                }
                catch (Exception ex)
                {
                    if (ex != null)
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }

            return null;
        }

        //Used to determine a attribute is considered browsable or not. Browsable indicates that a property or event should be shown at design time in an editor.
        internal bool IsPropertyBrowsable(PropertyInfo prop)
        {
            try
            {
                if (prop != null)
                {
                    // This hide list runs for any object passed in, not only for one particular
                    // pane.
                    if (HideAadSyncPropertyInAdfsPane(prop))
                    {
                        return false;
                    }

                    Type attType = typeof(BrowsableAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    // The loop body returns on its first pass, so only the first attribute is
                    // read; the same pattern runs through the attribute readers below.
                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((BrowsableAttribute)attributes[i]).Browsable;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns TRUE if the property needs to be hidden in the ADFS Pane.
        /// This method bases its hiding decision on the property name!
        /// </summary>
        /// <param name="prop">The property to check.</param>
        /// <returns>TRUE if the property needs to be hidden.</returns>
        private bool HideAadSyncPropertyInAdfsPane(PropertyInfo prop)
        {
            string propName = prop.Name;

            // Names are compared exactly and with case kept, so a renamed or differently cased
            // property is no longer hidden.
            if ((propName == "AadClientId") ||
                (propName ==  "AadKey") ||
                (propName ==  "AadKeyExpiryDate") ||
                (propName ==  "AadSecretId") ||
                (propName ==  "JoinUserGroups"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        //Used to determine a attribute is considered ReadOnly or not.
        internal bool IsPropertyReadOnly(PropertyInfo prop)
        {
            // With no ReadOnlyAttribute, the property counts as writable.
            // AddValuesToDictionaryObject can still override this through an enable/disable rule.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(ReadOnlyAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((ReadOnlyAttribute)attributes[i]).IsReadOnly;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return false;
        }

        //Used to get the description of a attribute 
        internal string GetPropertyDescription(PropertyInfo prop)
        {
            // An empty result makes GetConfigEditorProperties skip the property, so this attribute
            // decides whether a property appears at all.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(DescriptionAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((DescriptionAttribute)attributes[i]).Description;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return String.Empty;
        }

        //Used to get the property that enables or disables a attribute
        internal DependentProperty GetEnableDisablePropertyAttr(PropertyInfo prop)
        {
            // Copies the first EnableDisablePropertyAttribute into the controlling name, desired
            // value and operator that AddValuesToDictionaryObject evaluates. It returns null when
            // there is none.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(EnableDisablePropertyAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        EnableDisablePropertyAttribute oEnableDisablePropAttr = (EnableDisablePropertyAttribute)attributes[i];
                        return new DependentProperty() { PropertyName = oEnableDisablePropAttr.DependentOn, DesiredPropValue = oEnableDisablePropAttr.DependentValue, Operator = oEnableDisablePropAttr.Operator };
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return null;
        }

        //Used to get the warning message of a attribute if there is one
        internal string GetWarningMessage(PropertyInfo prop)
        {
            // Returns an empty string when no attribute is present, and that empty string is sent
            // to the UI as it is.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(WarningMessageAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((WarningMessageAttribute)attributes[i]).WarningMessage;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return String.Empty;
        }

        //Used to get the display name of a attribute 
        internal string GetPropertyDisplayName(PropertyInfo prop)
        {
            // An empty result makes AddValuesToDictionaryObject fall back to the raw property
            // name.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(DisplayNameAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((DisplayNameAttribute)attributes[i]).DisplayName;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return String.Empty;
        }

        //Used to get the category of a attribute 
        internal string GetPropertyCategory(PropertyInfo prop)
        {
            // The category becomes the metadata Group. Properties without one get an empty group.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(CategoryAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((CategoryAttribute)attributes[i]).Category;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return String.Empty;
        }

        //Used to determine if a property is of Password type or not
        internal bool IsPasswordProperty(PropertyInfo prop)
        {
            // Decides between the PASSWORDTYPE and STRINGTYPE tags for properties that have no
            // converter or editor.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(PasswordPropertyTextAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((PasswordPropertyTextAttribute)attributes[i]).Password;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return false;
        }

        //Used to determine if a property is of Converter type or not
        internal Type GetPropertyConverterType(PropertyInfo prop)
        {
            // Type.GetType resolves the attribute's type-name string. It returns null when the
            // name cannot be loaded from here, which the caller treats the same as having no
            // converter.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(TypeConverterAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return Type.GetType(((TypeConverterAttribute)attributes[i]).ConverterTypeName);
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return null;
        }

        // If the property is of type editor,
        // there might be extra vlues that needs to be sent along with the property to display in client
        internal string GetPropertyEditor(PropertyInfo prop)
        {
            // Returns the raw editor type name, which callers test by substring, or an empty
            // string when there is no EditorAttribute.
            try
            {
                if (prop != null)
                {
                    Type attType = typeof(EditorAttribute);
                    Object[] attributes = prop.GetCustomAttributes(attType, false);

                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        return ((EditorAttribute)attributes[i]).EditorTypeName;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null)
                {
                    Trace.WriteLine(ex);
                }
            }

            return String.Empty;
        }

    }

    /// <summary>
    /// A minimal context handed to converters so they can see the owning object and its descriptor.
    /// Container stays null, GetService always returns null, and change notifications do nothing
    /// while always allowing the change.
    /// </summary>
    class CustomDescriptorContext : ITypeDescriptorContext
    {
        public CustomDescriptorContext(object instance, PropertyDescriptor propertyDescriptor)
        {
            this.Instance = instance;
            this.PropertyDescriptor = propertyDescriptor;
        }

        public void OnComponentChanged() { }
        /// <summary>
        /// Always allows the change; nothing is recorded.
        /// </summary>
        public bool OnComponentChanging()
        {
            return true;
        }

        public IContainer Container { get; private set; }

        public object Instance { get; private set; }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        /// <summary>
        /// No services are offered, so a converter that needs one gets null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return null;
        }

    }

}
