/*
 * Lets the user edit a workflow computer-action link in a child window, working on a clone of the
 * link, and supplies the property-grid cell whose "..." button opens that window. The window
 * listens to change events on the clone and on its Properties object. A change of call method or
 * standard action fetches a new Properties object asynchronously and rebinds the grid. A change to
 * any single property instead adjusts read-only flags and reconfigures the drop-down and
 * multi-type editors of dependent fields. The grid cell shows the link's DesignerDescription and
 * refreshes it from the link's PropertyChanged events while the cell is loaded.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public partial class ComputerActionPropertyEditor : ChildWindow
    {
        private static ComputerActionPropertyEditor m_editor = null;

        /// <summary>
        /// The clone that every handler in this window reads and writes; the link passed to the
        /// constructor is not edited here.
        /// </summary>
        public WorkflowComputerActionLink ComputerActionLink { get; set; }

        /// <summary>
        /// The link as passed in; within this window only its ItemKey is read, as the key for
        /// fetching new action properties.
        /// </summary>
        public WorkflowComputerActionLink OriginalComputerActionLink { get; set; }

        /// <summary>
        /// The workflow passed to Common.EvaluateGridMetaData whenever a Properties object is bound
        /// to the grid.
        /// </summary>
        public WFDesignerService.Workflow WFObject { get; set; }

        /// <summary>
        /// Created in OnOpened_Internal, so it is null until the window opens;
        /// ComputerActionLink_PropertyChanged reads it and needs that order.
        /// </summary>
        private EnumValueEditor CallTypeEditor { get; set; }

        /// <summary>
        /// Also created only on open; the CREATENEWITEM and BOOKTYPE cases of
        /// UpdatePropertyAttribute read its value to pick behaviour.
        /// </summary>
        private EnumValueEditor StdActionEditor { get; set; }

        public ComputerActionPropertyEditor()
        {
            InitializeComponent();
        }

        public ComputerActionPropertyEditor(WFDesignerService.Workflow _WFObject, WorkflowComputerActionLink _WFComputerLink)
            : this()
        {
            WindowFooter.SourceObject = _WFComputerLink;
            OriginalComputerActionLink = _WFComputerLink;
            // All later edits go to this copy, and both objects go to the footer, which keeps the
            // source and the clone side by side.
            WorkflowComputerActionLink clonedLink = Common.Clone<WorkflowComputerActionLink>(_WFComputerLink);
            ComputerActionLink = clonedLink;
            // These two subscriptions drive all dependent-field logic; both are removed by OK and
            // Cancel, and the Properties one moves when Properties is replaced.
            ComputerActionLink.Properties.PropertyChanged += Properties_PropertyChanged;
            ComputerActionLink.PropertyChanged += ComputerActionLink_PropertyChanged;
            WindowFooter.ClonedObject = clonedLink;
            WFObject = _WFObject;
        }

        private void WindowFooter_OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            // Handlers are detached before closing so the clone's event lists no longer hold this
            // window and later changes to the clone do not reach it.
            ComputerActionLink.PropertyChanged -= ComputerActionLink_PropertyChanged;
            ComputerActionLink.Properties.PropertyChanged -= Properties_PropertyChanged;
            DialogResult = true;
        }

        private void WindowFooter_OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            ComputerActionLink.PropertyChanged -= ComputerActionLink_PropertyChanged;
            ComputerActionLink.Properties.PropertyChanged -= Properties_PropertyChanged;
            DialogResult = false;
        }

        /// <summary>
        /// Runs after the grid has built its property list, so PGrid lookups by name can succeed.
        /// ChangeSingleFieldProperties only needs the ITEMPROFILEKEY pass, which sets up the
        /// FIELDTOCHANGE drop-down. Any other type sends every grid property through
        /// UpdatePropertyAttribute with bLoad true, which applies editor state and read-only flags
        /// without overwriting loaded values.
        /// </summary>
        private void PGrid_OnPropertyListPopulated()
        {
            if (ComputerActionLink.Properties is ChangeSingleFieldProperties)
            {
                UpdatePropertyAttribute("ITEMPROFILEKEY", true);
            }
            else
            {
                foreach (PropertyEditorInfo info in ComputerActionLink.Properties.GridMetaData)
                {
                    UpdatePropertyAttribute(info.PropertyName, true);
                }
            }
        }

        protected override void OnOpened()
        {
            base.OnOpened();
            OnOpened_Internal();
        }

        private void OnOpened_Internal()
        {
            // In the designer there is no real link to reflect over, so the editors and grid are
            // only built at runtime.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Type linkType = ComputerActionLink.GetType();

                PropertyInfo callTypeInfo = linkType.GetProperty("CallMethodType");
                // The editor is bound to the clone's CallMethodType through its PropertyInfo, with
                // an empty label, and placed in row 0, column 1 of LayoutRoot; the standard-action
                // editor below goes in row 1.
                CallTypeEditor = new EnumValueEditor(new PropertyGridLabel() { Content = "" }, new PropertyItem(ComputerActionLink, ComputerActionLink.CallMethodType, callTypeInfo, false));
                CallTypeEditor.SetValue(Grid.RowProperty, 0);
                CallTypeEditor.SetValue(Grid.ColumnProperty, 1);
                CallTypeEditor.VerticalAlignment = VerticalAlignment.Center;
                CallTypeEditor.HorizontalAlignment = HorizontalAlignment.Left;
                LayoutRoot.Children.Add(CallTypeEditor);

                PropertyInfo stdActionInfo = linkType.GetProperty("StandardAction");
                StdActionEditor = new EnumValueEditor(new PropertyGridLabel() { Content = "" }, new PropertyItem(ComputerActionLink, ComputerActionLink.StandardAction, stdActionInfo, false));
                StdActionEditor.SetValue(Grid.RowProperty, 1);
                StdActionEditor.SetValue(Grid.ColumnProperty, 1);
                StdActionEditor.VerticalAlignment = VerticalAlignment.Center;
                StdActionEditor.HorizontalAlignment = HorizontalAlignment.Left;
                LayoutRoot.Children.Add(StdActionEditor);

                // The standard action can only be edited when the call method is StandardAction;
                // the same rule is reapplied on every change of the link.
                StdActionEditor.Property.ReadOnly = !((ComputerActionCallMethods)CallTypeEditor.Property.Value == ComputerActionCallMethods.StandardAction);
                PGrid.IsEnabled = true;
                // The property grid is hidden while the call method's name is "Default" and shown
                // for any other value.
                PGrid.Visibility = Common.StringsAreEqual(ComputerActionLink.CallMethodType.ToString(), "Default") ? Visibility.Collapsed : Visibility.Visible;
                // Metadata is evaluated before the Properties object is handed to the grid, so the
                // grid is built from evaluated metadata.
                Common.EvaluateGridMetaData(WFObject, ComputerActionLink.Properties);
                PGrid.SelectedObject = ComputerActionLink.Properties;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            m_editor = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// bLoad is true when called after the grid is populated and false when the user changes a
        /// property. With false, dependent values such as FIELDTOCHANGE are cleared or reset; with
        /// true they are kept. Any exception is sent to the server log rather than thrown.
        /// </summary>
        private void UpdatePropertyAttribute(string sPropertyName, bool bLoad)
        {
            try
            {
                if (!string.IsNullOrEmpty(sPropertyName))
                {
                    // BOOKTYPE and BOOKKEY are looked up once because several cases and the final
                    // read-only sync below all use them.
                    PropertyItem bookType = PGrid != null ? PGrid["BOOKTYPE"] : null;
                    PropertyItem bookKey = PGrid != null ? PGrid["BOOKKEY"] : null;

                    // Property names are upper-cased so they match the cases whatever casing the
                    // change event used.
                    switch (sPropertyName.ToUpper())
                    {
                        case "ITEMPROFILEKEY":
                            {
                                PropertyItem itemProfileKey = PGrid["ITEMPROFILEKEY"];
                                PropertyItem fieldToChange = PGrid["FIELDTOCHANGE"];
                                // Configures FIELDTOCHANGE only when an item profile key has a
                                // non-empty value and FIELDTOCHANGE has a custom editor.
                                if (itemProfileKey != null && fieldToChange.CustomEditorToUse != null && !string.IsNullOrEmpty(itemProfileKey.Value.ToString()))
                                {
                                    Type editorType = fieldToChange.CustomEditorToUse.GetType();
                                    DropDownEditor ddEditor = new DropDownEditor();
                                    if (typeof(DropDownEditor).IsAssignableFrom(editorType))
                                    {
                                        if (!bLoad)
                                            fieldToChange.Value = string.Empty;
                                        ddEditor = fieldToChange.CustomEditorToUse as DropDownEditor;
                                        // Removing before adding keeps a single subscription,
                                        // although this case runs both at load and on every change
                                        // of the key.
                                        ddEditor.PropertyChanged -= ddEditor_PropertyChanged;
                                        ddEditor.PropertyChanged += ddEditor_PropertyChanged;
                                        // For a key value "P1" the drop-down's item type becomes
                                        // "PROFILEFIELDS|P1|GETTABLEKEY", so its list is fetched
                                        // for that profile through GetListDataWithFieldInfo.
                                        ddEditor.ItemType = "PROFILEFIELDS|" + itemProfileKey.Value + "|GETTABLEKEY";
                                        ddEditor.ServiceMethod = "GetListDataWithFieldInfo";
                                        // Raising the change for CustomEditorToUse makes the grid
                                        // pick up the reconfigured editor.
                                        fieldToChange.OnNotifyPropertyChange("CustomEditorToUse");
                                    }
                                }
                                break;
                            }
                        case "CREATENEWITEM":
                            {
                                PropertyItem createNewItem = PGrid["CREATENEWITEM"];
                                PropertyItem includeFiles = null;
                                // INCLUDEFILES is only looked up for the CopyItem action; for
                                // other actions it stays null and is left alone.
                                if ((StandardActionTypes)StdActionEditor.Property.Value == StandardActionTypes.CopyItem)
                                    includeFiles = PGrid["INCLUDEFILES"];
                                if (createNewItem != null && bookKey != null)
                                {
                                    // If CREATENEWITEM is false, BOOKKEY becomes read-only and
                                    // INCLUDEFILES editable; if it is true, the reverse. BOOKTYPE
                                    // then copies BOOKKEY's flag.
                                    if (!(bool)createNewItem.Value)
                                    {
                                        bookKey.ReadOnly = true;
                                        if (includeFiles != null)
                                            includeFiles.ReadOnly = false;
                                    }
                                    else
                                    {
                                        bookKey.ReadOnly = false;
                                        if (includeFiles != null)
                                            includeFiles.ReadOnly = true;
                                    }
                                    if (bookType != null)
                                        bookType.ReadOnly = bookKey.ReadOnly;
                                }
                                break;
                            }
                        case "FIELDTOCHANGE":
                        case "VALUEISMACRO":
                            {
                                PropertyItem fieldToChange = PGrid["FIELDTOCHANGE"];
                                PropertyItem fieldValue = PGrid["VALUETOCHANGE"];
                                PropertyItem isMacro = PGrid["VALUEISMACRO"];
                                if (fieldToChange != null && fieldValue != null && isMacro != null)
                                {
                                    // Passing true resets VALUETOCHANGE to the default for the
                                    // chosen field's type, so a value of the old type is not kept.
                                    SetMultiTypeEditorType(fieldToChange, fieldValue, isMacro, true);
                                    fieldValue.OnNotifyPropertyChange("CustomEditorToUse");
                                    // When the macro flag changed, its own cell is refreshed as
                                    // well as the value cell.
                                    if (Common.StringsAreEqual(sPropertyName, "VALUEISMACRO"))
                                        isMacro.OnNotifyPropertyChange("CustomEditorToUse");
                                }
                                break;
                            }
                        case "BOOKTYPE":
                            {
                                // The workflow list is only filtered by book type for the
                                // StartWorkflow action.
                                if ((StandardActionTypes)StdActionEditor.Property.Value == StandardActionTypes.StartWorkflow)
                                {
                                    PropertyItem workflowKey = PGrid["WORKFLOWKEY"];
                                    if (bookType != null && workflowKey != null && workflowKey.CustomEditorToUse != null && workflowKey.CustomEditorToUse is DropDownEditor)
                                    {
                                        string bookTypeValue = bookType.Value.ToString();
                                        // "CASES" gives the item type "WORKFLOW|FOLDER" and
                                        // "CASEDOC" gives "WORKFLOW|DOCUMENT"; any other value
                                        // passes through unchanged, so "X" gives "WORKFLOW|X".
                                        switch (bookTypeValue)
                                        {
                                            case "CASES":
                                                bookTypeValue = "FOLDER";
                                                break;
                                            case "CASEDOC":
                                                bookTypeValue = "DOCUMENT";
                                                break;
                                        }
                                        DropDownEditor ddEditor = workflowKey.CustomEditorToUse as DropDownEditor;
                                        ddEditor.ItemType = "WORKFLOW|" + bookTypeValue;
                                        workflowKey.OnNotifyPropertyChange("CustomEditorToUse");
                                    }
                                }
                                break;
                            }
                    }

                    // After any property change, matched by a case or not, BOOKTYPE's read-only
                    // state is made to match BOOKKEY's.
                    if (bookKey != null && bookType != null)
                        bookType.ReadOnly = bookKey.ReadOnly;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Raised by the FIELDTOCHANGE drop-down, which is hooked in the ITEMPROFILEKEY case. When
        /// its Context changes, the context is copied into VALUETOCHANGE's multi-type editor. The
        /// editor type is then recomputed without resetting the value, since the selected field
        /// itself has not changed.
        /// </summary>
        private void ddEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                DropDownEditor ddEditor = sender as DropDownEditor;
                PropertyItem fieldToChange = PGrid["FIELDTOCHANGE"];
                switch (e.PropertyName.ToUpper())
                {
                    case "CONTEXT":
                        PropertyItem fieldValue = PGrid["VALUETOCHANGE"];
                        PropertyItem isMacro = PGrid["VALUEISMACRO"];
                        if (fieldValue != null && isMacro != null)
                        {
                            if (ddEditor != null)
                            {
                                MultiTypeEditor mtEditor = fieldValue.CustomEditorToUse as MultiTypeEditor;
                                mtEditor.Context = ddEditor.Context;
                            }
                            SetMultiTypeEditorType(fieldToChange, fieldValue, isMacro, false);
                            fieldValue.OnNotifyPropertyChange("CustomEditorToUse");
                            isMacro.OnNotifyPropertyChange("CustomEditorToUse");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// When IsMacro is true, the value editor is a plain string editor with tables disabled.
        /// Otherwise tables are allowed and the type comes from Common.ItemFieldType of the
        /// selected field's name. With bResetValue, the value is also set to that type's default:
        /// false, the current time, 0 or an empty string. The editor's Field always ends as the
        /// selected field's name. Failures are logged, not thrown.
        /// </summary>
        public void SetMultiTypeEditorType(PropertyItem FieldToChange, PropertyItem FieldValue, PropertyItem IsMacro, bool bResetValue)
        {
            try
            {
                if (FieldToChange != null && FieldValue != null && IsMacro != null)
                {
                    // A direct cast, so a custom editor of another type throws here and ends in
                    // the catch below.
                    MultiTypeEditor mtEditor = (MultiTypeEditor)FieldValue.CustomEditorToUse;
                    if (mtEditor != null)
                    {
                        if ((bool)IsMacro.Value)
                        {
                            if (bResetValue)
                                FieldValue.Value = string.Empty;
                            mtEditor.Type = FieldType.String;
                            mtEditor.AllowTable = false;
                        }
                        else
                        {
                            mtEditor.AllowTable = true;
                            switch (Common.ItemFieldType(FieldToChange.Value.ToString()))
                            {
                                case FieldType.Boolean:
                                    if (bResetValue)
                                        FieldValue.Value = false;
                                    mtEditor.Type = FieldType.Boolean;
                                    break;
                                case FieldType.Date:
                                    if (bResetValue)
                                        FieldValue.Value = DateTime.Now;
                                    mtEditor.Type = FieldType.Date;
                                    break;
                                case FieldType.Number:
                                    if (bResetValue)
                                        FieldValue.Value = 0;
                                    mtEditor.Type = FieldType.Number;
                                    break;
                                // Any field type not listed, String included, falls back to a
                                // string editor.
                                case FieldType.String:
                                default:
                                    if (bResetValue)
                                        FieldValue.Value = string.Empty;
                                    mtEditor.Type = FieldType.String;
                                    break;
                            }
                        }
                        mtEditor.Field = FieldToChange.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void Properties_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // False marks this as a user edit, so dependent values may be reset.
                UpdatePropertyAttribute(e.PropertyName, false);
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void ComputerActionLink_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reapplied on every change of the link, whichever property changed, before the name
            // filter below.
            StdActionEditor.Property.ReadOnly = !((ComputerActionCallMethods)CallTypeEditor.Property.Value == ComputerActionCallMethods.StandardAction);
            string propertyName = e.PropertyName.ToUpper();
            if (propertyName != "CALLMETHODTYPE" && propertyName != "STANDARDACTION")
                return;
            // The fetch is keyed on the original link's ItemKey and the clone's current call
            // method and action. The result arrives later in GetComputerActionPropertiesCompleted,
            // so the grid shows the old properties until then.
            Common.GetComputerActionPropertiesData(OriginalComputerActionLink.ItemKey, ComputerActionLink.CallMethodType, ComputerActionLink.StandardAction, new RequestManager<ComputerActionProperties>.Callback(GetComputerActionPropertiesCompleted), null);
            PGrid.Visibility = Common.StringsAreEqual(ComputerActionLink.CallMethodType.ToString(), "Default") ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// A null result leaves the current Properties object and grid unchanged.
        /// </summary>
        private void GetComputerActionPropertiesCompleted(ComputerActionProperties result)
        {
            try
            {
                if (result != null)
                {
                    // The handler moves from the old Properties object to the new one, so only the
                    // bound object drives UpdatePropertyAttribute.
                    ComputerActionLink.Properties.PropertyChanged -= Properties_PropertyChanged;
                    ComputerActionLink.Properties = result;
                    ComputerActionLink.Properties.PropertyChanged += Properties_PropertyChanged;
                    Common.EvaluateGridMetaData(WFObject, result);
                    PGrid.SelectedObject = ComputerActionLink.Properties;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void PGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // The populated callback is hooked once the grid is loaded, so
            // PGrid_OnPropertyListPopulated runs on every later population of the property list.
            PGrid.OnPropertyListPopulated += new PropertyGrid.PropertyListPopulated(PGrid_OnPropertyListPopulated);
        }
    }

    /// <summary>
    /// Grid cell for a computer-action link: a read-only text box with the link's description and,
    /// when the property has a value, a "..." button that opens ComputerActionPropertyEditor.
    /// </summary>
    public class ComputerActionPropertyValueEditor : ValueEditorBase
    {
        private TextBox TBProp;
        private Grid GridProp;
        private Button BtnProp;

        public ComputerActionPropertyValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            // CanWrite changes restyle the text box; value errors are shown to the user.
            property.PropertyChanged += property_PropertyChanged;
            property.ValueError += property_ValueError;

            GridProp = new Grid();
            GridProp.ColumnDefinitions.Add(new ColumnDefinition());
            GridProp.ColumnDefinitions.Add(new ColumnDefinition());
            GridProp.Height = 20d;
            Content = GridProp;

            TBProp = new TextBox();
            TBProp.IsReadOnly = true;
            // Text is black when the property can be written and gray when it cannot;
            // property_PropertyChanged keeps this in step.
            TBProp.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
            TBProp.BorderThickness = new Thickness(0d);
            TBProp.Margin = new Thickness(0d);
            TBProp.SetValue(Grid.ColumnProperty, 0);

            // The shown text tracks the link's DesignerDescription while this cell is loaded.
            WorkflowComputerActionLink computerLink = (Property.CustomEditorToUse as ComputerActionEditor).LinkObject;
            if (computerLink != null)
            {
                TBProp.Text = computerLink.DesignerDescription;
                computerLink.PropertyChanged += oComputerLink_PropertyChanged;
                // Removing before adding keeps one subscription across repeated loads. The text is
                // refreshed because the description may have changed while the cell was unloaded.
                Loaded += (s, args) =>
                {
                    computerLink.PropertyChanged -= oComputerLink_PropertyChanged;
                    computerLink.PropertyChanged += oComputerLink_PropertyChanged;
                    TBProp.Text = computerLink.DesignerDescription;
                };
                // Detaching on unload stops the link's events from reaching a cell that is no
                // longer shown.
                Unloaded += (s, args) => computerLink.PropertyChanged -= oComputerLink_PropertyChanged;
            }
            GridProp.Children.Add(TBProp);

            // The button only exists when the property has a value; otherwise the text box spans
            // both columns and the second column keeps its default width.
            if (property.Value != null)
            {
                BtnProp = new Button() { Content = "..." };
                BtnProp.Click += BtnProp_Click;
                BtnProp.Margin = new Thickness(1d);
                BtnProp.SetValue(Grid.ColumnProperty, 1);
                GridProp.Children.Add(BtnProp);
                // The button column is fixed at 20 pixels; the text box takes the rest.
                GridProp.ColumnDefinitions[1].Width = new GridLength(20d);
            }
            else
            {
                Grid.SetColumnSpan(TBProp, 2);
            }

            // Focus given to the cell is passed on to the button, when there is one.
            GotFocus += ComputerActionGridEditor_GotFocus;
        }

        /// <summary>
        /// Only DesignerDescription changes update the text; other property names are ignored.
        /// </summary>
        private void oComputerLink_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                WorkflowComputerActionLink computerLink = sender as WorkflowComputerActionLink;
                if (computerLink != null)
                {
                    switch (e.PropertyName.ToUpper())
                    {
                        case "DESIGNERDESCRIPTION":
                            TBProp.Text = computerLink.DesignerDescription;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void ComputerActionGridEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            if (BtnProp != null)
                BtnProp.Focus();
        }

        private void BtnProp_Click(object sender, RoutedEventArgs e)
        {
            if (Property.Value != null)
            {
                if (Property.CustomEditorToUse is ComputerActionEditor)
                {
                    ComputerActionEditor editor = (ComputerActionEditor)Property.CustomEditorToUse;
                    // Opens a new editor window on the editor's workflow and link; nothing here
                    // reads its result when it closes.
                    new ComputerActionPropertyEditor(editor.WFObject, editor.LinkObject).Show();
                }
            }
        }

        private void property_ValueError(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show(e.EventException.Message);
        }

        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // CanWrite drives both the read-only state and the text colour, using the same
                // black or gray rule as the constructor.
                if (Common.StringsAreEqual(e.PropertyName, "CanWrite"))
                {
                    TBProp.IsReadOnly = !Property.CanWrite;
                    TBProp.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
    }
}
