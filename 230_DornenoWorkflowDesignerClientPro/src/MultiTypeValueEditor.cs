/*
 * Edits a property whose data type is chosen at run time by a MultiTypeEditor, by wrapping an
 * inner editor around one of this control's own typed properties. InitializeEditor converts the
 * outer value into BooleanValue, DateValue, NumberValue or StringValue. It then builds a boolean,
 * date, table drop-down or text editor over a PropertyItem that reaches that property through
 * reflection. Edits in the inner editor are copied to the outer item's dependent property, a table
 * drop-down's display text is copied to the outer value, and a new CustomEditorToUse rebuilds the
 * inner editor.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Dorneno.Workflow.Designer.General;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using System.Reflection;
using System.ComponentModel;
namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class MultiTypeValueEditor : ValueEditorBase
    {
        /// <summary>
        /// The inner editor currently shown; it is replaced each time InitializeEditor runs.
        /// </summary>
        private ValueEditorBase ValueEditor = null;
        private MultiTypeEditor MyEditor = null;
        private StackPanel pnl;

        #region VALUES
        /// <summary>
        /// These properties are the targets that the inner editors edit through reflection, and the
        /// GetProperty calls below look them up by name as strings, so renaming them breaks those
        /// lookups.
        /// </summary>
        public bool BooleanValue { get; set; }
        public string StringValue { get; set; }
        public double NumberValue { get; set; }
        public DateTime DateValue { get; set; }
        public string DisplayMember { get; set; }
        #endregion

        public MultiTypeValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            try
            {
                // Subscribed before the first build so that a later change of CustomEditorToUse
                // triggers a rebuild.
                property.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
                MyEditor = Property.CustomEditorToUse as MultiTypeEditor;
                InitializeEditor();
            }
            catch (Exception ex)
            {
                // Any error here is logged to the server rather than thrown.
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Raised by the inner editor's item when a value is rejected; the exception message is
        /// shown to the user.
        /// </summary>
        void Property_ValueError(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show(e.EventException.Message);
        }

        /// <summary>
        /// Handles changes on the inner editor's item, not the outer one, and acts only when the
        /// editor names a dependent property and the outer item has one.
        /// </summary>
        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(((DefaultEditor)MyEditor).DependentPropertyName) && Property.DependentProperty != null)
                {
                    // Dates are written to the dependent property as Common.TimestampString text,
                    // and other values in their ToString form.
                    if (ValueEditor.Property.Value is DateTime)
                        Property.DependentProperty.Value = Common.TimestampString((DateTime)ValueEditor.Property.Value);
                    else
                        Property.DependentProperty.Value = ValueEditor.Property.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Handles changes on the outer item; the property-name match is case-insensitive.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch(e.PropertyName.ToUpper())
                {
                    case "CUSTOMEDITORTOUSE":
                        // A new custom editor that is not a MultiTypeEditor leaves MyEditor null
                        // and keeps the existing inner editor in place.
                        MyEditor = Property.CustomEditorToUse as MultiTypeEditor;
                        if (MyEditor != null)
                            InitializeEditor();
                        break;
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        public void InitializeEditor()
        {
            try
            {
                if (MyEditor != null)
                {
                    PropertyInfo myProp = null;
                    switch (MyEditor.Type)
                    {
                        case FieldType.BOOLEAN:
                            myProp = this.GetType().GetProperty("BooleanValue");
                            // The value is read as text: "1" and "0" map to true and false,
                            // otherwise bool.TryParse is tried, and text it rejects leaves
                            // BooleanValue unchanged.
                            if (Common.StringsAreEqual(Property.Value.ToString(), "1"))
                                BooleanValue = true;
                            else if (Common.StringsAreEqual(Property.Value.ToString(), "0"))
                                BooleanValue = false;
                            else
                            {
                                bool mybool = false;
                                if (bool.TryParse(Property.Value.ToString(), out mybool))
                                    BooleanValue = mybool;
                            }
                            ValueEditor = new BooleanValueEditor(Label, new PropertyItem(this, BooleanValue, myProp, false));
                            break;
                        case FieldType.DATETIME:
                            // Empty text, unparsable text and DateTime.MinValue all become the
                            // current time; text that Common.IsTimestamp accepts is converted by
                            // Common.TimestampToDate before any general parse.
                            if (string.IsNullOrEmpty(Property.Value.ToString()))
                                DateValue = DateTime.Now;
                            else if (Common.IsTimestamp(Property.Value.ToString()))
                                DateValue = Common.TimestampToDate(Property.Value.ToString());
                            else
                            {
                                DateTime myDate = DateTime.Now;
                                if (DateTime.TryParse(Property.Value.ToString(), out myDate))
                                    DateValue = (myDate == DateTime.MinValue ? DateTime.Now : myDate);
                                else
                                    DateValue = DateTime.Now;
                            }
                            myProp = this.GetType().GetProperty("DateValue");
                            ValueEditor = new DateTimeValueEditor(Label, new PropertyItem(this, DateValue, myProp, false));
                            break;
                        case FieldType.INTEGER:
                        case FieldType.DOUBLE:
                            // A table-backed field gets a drop-down first; the text editors below
                            // apply only when GetTableValueEditor returns null.
                            ValueEditor = GetTableValueEditor();
                            if (ValueEditor == null)
                            {
                                if (MyEditor.Type == FieldType.DOUBLE)
                                {
                                    double myDouble = 0;
                                    // For "12.5", NumberValue becomes 12.5; text that does not
                                    // parse leaves the previous NumberValue, which starts at 0.
                                    if (double.TryParse(Property.Value.ToString(), out myDouble))
                                        NumberValue = myDouble;
                                    myProp = this.GetType().GetProperty("NumberValue");
                                    ValueEditor = new StringValueEditor(Label, new PropertyItem(this, NumberValue, myProp, false));
                                }
                                else if (MyEditor.Type == FieldType.INTEGER)
                                {
                                    // Integers are kept as their original text rather than parsed.
                                    this.StringValue = Property.Value.ToString();
                                    myProp = this.GetType().GetProperty("StringValue");
                                    ValueEditor = new StringValueEditor(Label, new PropertyItem(this, StringValue, myProp, false));
                                }
                            }
                            break;
                    }
                    if (ValueEditor != null)
                    {
                        // Hooks on the new inner item send its edits to the dependent property and
                        // report its errors to the user.
                        ValueEditor.Property.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
                        ValueEditor.Property.ValueError += new EventHandler<Dorneno.Workflow.Designer.Client.PropertyGrid.ExceptionEventArgs>(Property_ValueError);
                    }

                    pnl = new StackPanel();
                    pnl.Children.Add(ValueEditor);
                    // The inner editor becomes this control's content, wrapped in a fresh panel on
                    // every rebuild.
                    this.Content = pnl;
                    // The table is loaded only after the drop-down has been placed in the panel.
                    if (ValueEditor is DataDropDownValueEditor)
                        ((DataDropDownValueEditor)ValueEditor).LoadTable();
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private ValueEditorBase GetTableValueEditor()
        {
            DataDropDownValueEditor tableEditor = null;
            try
            {
                // A table drop-down requires a field context, AllowTable set, and a field other
                // than ITEM_APPLIES_TO.
                if (MyEditor != null && MyEditor.Context != null && MyEditor.AllowTable && !Common.StringsAreEqual(MyEditor.Field, "ITEM_APPLIES_TO"))
                {
                    string myTableKey = string.Empty;
                    string myTableLevel = string.Empty;
                    // Selects the context entries whose KeyValue matches the editor's Field, and
                    // only the first is used. If nothing matches, ElementAt throws, the catch logs
                    // the error and the method returns null.
                    var myFields = from o in MyEditor.Context where Common.StringsAreEqual(o.KeyValue, MyEditor.Field) select o;
                    if (myFields != null)
                    {
                        FieldInfo myField = myFields.ElementAt(0);
                        myTableKey = myField.TableKey;
                        myTableLevel = myField.TableLevel;
                        if (myField != null)
                        {
                            // This is a pipe-delimited membership test: a DefaultValue of
                            // "%users%" becomes "|%USERS%|", which is in the list, so the field
                            // uses the USERS table whatever its TableKey.
                            if ("|%BEHANDELAAR%|%USERS%|%HANDLER%|".IndexOf(string.Format("|{0}|", myField.DefaultValue.ToUpper()))>=0)
                                myTableKey = "USERS";                            
                            if (!string.IsNullOrEmpty(myTableKey))
                            {
                                // A missing or "0" table level is treated as level 1.
                                if (string.IsNullOrEmpty(myField.TableLevel) || Common.StringsAreEqual(myField.TableLevel,"0"))
                                    myTableLevel = "1";
                                DropDownEditor myEditor = new DropDownEditor();
                                // The USERS and USERMENU keys use the users item type; any other
                                // key, such as "COLOR" at level "1", gives "TABLEVALUES|COLOR|1".
                                if ("|USERS|USERMENU|".IndexOf(string.Format("|{0}|", myTableKey)) >=0)
                                    myEditor.ItemType = "USERS";
                                else
                                    myEditor.ItemType = string.Format("TABLEVALUES|{0}|{1}", myTableKey, myTableLevel);
                                PropertyItem myProperty = null;
                                if (MyEditor.Type == FieldType.DOUBLE)
                                {
                                    double myDouble = 0;
                                    if (double.TryParse(Property.Value.ToString(), out myDouble))
                                        NumberValue = myDouble;
                                    PropertyInfo myProp = this.GetType().GetProperty("NumberValue");
                                    myProperty = new PropertyItem(this, NumberValue, myProp, false);
                                }
                                else if (MyEditor.Type == FieldType.INTEGER)
                                {
                                    this.StringValue = Property.Value.ToString();
                                    PropertyInfo myProp = this.GetType().GetProperty("StringValue");
                                    myProperty = new PropertyItem(this, StringValue, myProp, false);
                                    
                                }
                                // The drop-down edits NumberValue or StringValue after the same
                                // conversions the text editors use.
                                myProperty.CustomEditorToUse = myEditor;
                                tableEditor = new DataDropDownValueEditor(Label, myProperty);
                                // The dependent item is built on this control's DisplayMember
                                // property, and the handler below watches that item.
                                myEditor.DependentPropertyName = "DisplayMember";
                                PropertyInfo myProperty3 = this.GetType().GetProperty("DisplayMember");
                                tableEditor.Property.DependentProperty = new PropertyItem(this, DisplayMember, myProperty3, false);
                                tableEditor.Property.DependentProperty.PropertyChanged += new PropertyChangedEventHandler(DependentProperty_PropertyChanged);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex);
            }
            return tableEditor;
        }

        void DependentProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Empty display text leaves the outer value untouched; otherwise the outer
                // property receives DisplayMember.
                if (!string.IsNullOrEmpty(DisplayMember))
                    Property.Value = DisplayMember;
            }
            catch(Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
    
    }
}
