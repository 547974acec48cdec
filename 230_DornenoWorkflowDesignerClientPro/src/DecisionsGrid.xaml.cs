using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using Dorneno.Workflow.Designer.Client.Library.Core.WorkflowLink;
using Dorneno.Workflow.Designer.Client.Library;
using System.Windows.Data;
using System;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Converters;
using System.Linq;
using Dorneno.Workflow.Designer.Client.Controls;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public partial class DecisionsGrid : ChildWindow
    {
        #region Constants
        // Button Event Handling
        private const string AddDeleteBtn = "AddDeleteBtn";
        private const string BtnDelete = "BtnDelete";
        #endregion

        #region Fields
        /// <summary>
        /// member variable for the current visible item value textbox
        /// </summary>
        private TextBox CurrentTxtValue = null;
        /// <summary>
        /// member variable for the current visible item value autocombobox/combobox for tables
        /// </summary>
        private Control CurrentACBTableValues = null;
        /// <summary>
        /// cache which stores lists of table values for fields in the database in the 
        /// format Key: fieldname_tablekey_tablelevel
        /// Value: dropdown items from service
        /// The concept is simple, instead of hitting the server everytime for the same table values
        /// we try to look them up in the cache, the cache is cleared once the dialog is closed
        /// </summary>
        private System.IO.IsolatedStorage.IsolatedStorageSettings cacheFieldTableValues = System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings;
        private Dictionary<string, Control> m_dicAutoCompleteBoxes = new Dictionary<string, Control>();
        private KeepWorkflowLinkDataDuringWcfCall m_KeepWfLinkData = null;
        private DataGridColumn m_dgcButton = null;

        #endregion

        #region Properties
        /// <summary>
        /// property to bind automatic decisions for a link
        /// </summary>
        public WorkflowAutomaticDecisionLink DecisionLink
        {
            get;set;
        }

        /// <summary>
        /// automatic conditions that have been removed from the decision link
        /// </summary>
        public ObservableCollection<AutomaticCondition> RemovedConditions
        {
            get;set;
        }
        /// <summary>
        /// collection of profile fields as a collection of keyname and displayname
        /// </summary>
        private ObservableCollection<DropDownItem> ProfileFields
        {
            get;set;
        }

        
        /// <summary>
        /// Paged collectionview of conditions
        /// </summary>
        public PagedCollectionView CollectionView
        {
            get; set;
        }

        /// <summary>
        /// gets fieldsinfo about a field in the database i.e. type etc. we use this to find the fieldtype
        /// </summary>
        private ObservableCollection<FieldInfo> FieldsInfo
        {
            get;set;
        }
        #endregion

        #region Constructors
        public DecisionsGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// overloaded constructor takes in WorkflowAutomaticDecisionLink
        /// </summary>
        /// <param name="link"></param>
        public DecisionsGrid(WorkflowAutomaticDecisionLink link):
            this()
        {
            //store the original link in footer
            WindowFooter.SourceObject = link;
            // store a clone of the original link in the footer
            WindowFooter.ClonedObject = DecisionLink = Common.Clone(link);

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// once the window is opened acquire data for profile fields and a profile field info for dropdown box
        /// to show fields and table values
        /// </summary>
        protected override void OnOpened()
        {
            base.OnOpened();
            OnOpened_Internal();
        }

        /// <summary>
        /// event raised when window is closed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
        #endregion

        #region Methods
        private void OnOpened_Internal()
        {
            // Without a link there is nothing to edit, so the window closes straight away.
            if (DecisionLink != null)
            {
                //initialize a collection for removed conditions
                RemovedConditions = new ObservableCollection<AutomaticCondition>();

                //if the decision count is zero then we need to load decisions for the item profile key
                // if we dont have an item profile key then dont bother calling the WCF
                if (DecisionLink.Conditions.Count == 0 && !string.IsNullOrEmpty(DecisionLink.ItemProfileKey))
                {
                    // The returned object holds link data kept across the WCF call and is used
                    // again in the completion handler.
                    this.m_KeepWfLinkData = Common.LoadConditionsForAutomaticDecision(DecisionLink, LoadConditionsForAutomaticDecisionCompleted);
                }
                else
                {
                    //else update the grid pointing the pagedcollectionview to the conditions
                    UpdateGrid();
                }

                //get a list of profilefields and the fieldinfo for that item profile, we need this so we can display 
                // on a combox to the user so they can choose between link properties.
                Common.GetListDataWithFieldInfo("PROFILEFIELDS|" + DecisionLink.ItemProfileKey + "|GETTABLEKEY", GetListDataWithFieldInfoCompleted);
            }
            else
            {
                // if we dont have a decision link then there is no point showing the window so close the window
                Close();
            }
        }

        /// <summary>
        /// once we have got data containing profilefields and fieldsinfo about the itemkey then we have to update the combobox
        /// </summary>
        /// <param name="result"></param>
        private void GetListDataWithFieldInfoCompleted(DropDownFieldInfo result)
        {
            try
            {
                ProfileFields = result.DropDownItems;
                FieldsInfo = result.Fields;

            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// once we have conditions which we didnt have before we need to add db entries for the condition with a save but wkfsvc 
        /// forces us to call get 
        /// each defn for automatic decisions is called itemkey so check whether we are the right decision with the item key, also preserve
        /// properties of link coming down from call
        /// </summary>
        /// <param name="result"></param>
        private void LoadConditionsForAutomaticDecisionCompleted(SaveWorkflowLinkResult result)
        {
            try
            {
                // Ignores a result for a different link; only the reply whose ItemKey matches this
                // dialog's link fills the grid.
                if (result.ItemKey == DecisionLink.ItemKey)
                {
                    if (this.m_KeepWfLinkData != null)
                    {
                        // Puts back the link properties that were kept when the WCF call started,
                        // so the loaded result does not overwrite them. The returned object
                        // replaces the kept one.
                        this.m_KeepWfLinkData = this.m_KeepWfLinkData.RestoreWorkflowLinkPropertiesAfterWcfCall(this.DecisionLink, null);
                    }

                    DecisionLink.Conditions = result.Conditions;
                    UpdateGrid();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }

        }

        /// <summary>
        /// update the datagrid , make sure that there is at least one decision for the user to add any other
        /// decisions to for the gui to work
        /// </summary>
        private void UpdateGrid()
        {
            //if we dont have any conditions, we add one that is used to create new decisions, we try to abstract away
            // the state system for the user, remember we have conditions in the list which are added, deleted and updated
            // and these have states, for creating a new one when none are present we add one with no state so we can stand 
            // and create another one, "add" works by currently looking at the item at the 0 position, marking it as added
            // and then inserting a new one
            if (DecisionLink.Conditions.Count == 0)
            {
                DecisionLink.Conditions.Add(NewAutomaticCondition());
            }
            else
            {
                //check to see there is a condition without state to stand in for creating new decisions
                var conditionsDeleted = from x in DecisionLink.Conditions
                                        where x.State == ConditionState.Nothing
                                        select x;
                if (conditionsDeleted != null && conditionsDeleted.Count() == 0)
                {
                    //insert a blank condition at the zero position to stand in
                    DecisionLink.Conditions.Insert(0, NewAutomaticCondition());
                }

                //this func method makes sure decisions are up to date with both terms of match any and all.
                Common.GetUpdatedAutomaticDecisions(DecisionLink);

            }

            //update our collection view
            UpdateCollectionview();
        }

        /// <summary>
        /// uses the conditions in the link to update the dataview
        /// </summary>
        private void UpdateCollectionview()
        {
            //collectionview
            CollectionView = new PagedCollectionView(DecisionLink.Conditions);
            CollectionView.GroupDescriptions.Add(new PropertyGroupDescription("GroupHeader"));
            CollectionView.SortDescriptions.Add(new System.ComponentModel.SortDescription("Sequence", System.ComponentModel.ListSortDirection.Ascending));
            DGDecisions.ItemsSource = CollectionView;
            DGDecisions.UpdateLayout();
        }

        /// <summary>
        /// returns a new condition which is intialized for a new decision, the condition key is set to upper case
        /// as the serialized data for javascript is case sensitive
        /// </summary>
        /// <returns></returns>
        private static AutomaticCondition NewAutomaticCondition()
        {
            // The "N" format gives 32 hex digits with no hyphens. Upper case keeps the key
            // consistent with the case-sensitive serialized data and with the delete button name
            // suffix.
            return new AutomaticCondition { Sequence = 0, State = ConditionState.Nothing, Itemkey = Guid.NewGuid().ToString("N").ToUpper() };
        }

        /// <summary>
        /// initializes a textbox value, enum box or combobox or table editor (autocomplete box) for the value column in the 
        /// decision grid, note we store the tables lookups in a cache so we dont keep hammering the server.
        /// </summary>
        /// <param name="e"></param>
        private void InitTemplateForValueColumn(DataGridPreparingCellForEditEventArgs e)
        {
            try
            {
                CurrentTxtValue = e.EditingElement.FindName("TXTValue") as TextBox;
                CurrentTxtValue.DataContext = e.EditingElement.DataContext;
                CurrentACBTableValues = e.EditingElement.FindName("ACBTableValues") as Control;
                InitValueEditor();
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }

        }

        /// <summary>
        /// initalizes the value editor i.e. autocomplete box or textbox, for now we only support one or the other so we dont have to worry about
        /// datacontext.
        /// </summary>
        private void InitValueEditor()
        {
            // Loaded events and PreparingCellForEdit can arrive in either order. Nothing happens
            // until both the textbox and the table editor are known.
            if (CurrentTxtValue != null && CurrentACBTableValues != null)
            {

                //get the tablekey and table level
                var field = (FieldsInfo == null) ? null : (from x in FieldsInfo
                            where x.KeyValue == CurrentCondition.FieldName
                            select x).FirstOrDefault();
                // Uses the first field info whose KeyValue matches the condition's FieldName.
                string tableKey = (field == null) ? string.Empty : field.TableKey.ToString();
                string tableLevel = (field == null) ? string.Empty : field.TableLevel.ToString();

                // An empty table level falls back to level "1". For example, field "STATUS" with
                // table key "12" and no level gives cache key "STATUS_12_1".
                tableLevel = (tableLevel.Length == 0) ? "1" : tableLevel;

                string cacheKey = CurrentCondition.FieldName + "_" + tableKey + "_" + tableLevel;



                // An empty table key means the field has no lookup table, so the plain textbox is
                // shown instead.
                if (tableKey.Length > 0)
                {
                    // A cached list is bound directly, so the same table is not requested from the
                    // server again.
                    if (cacheFieldTableValues.Contains(cacheKey))
                    {
                        AutoCompleteBox acb = CurrentACBTableValues as AutoCompleteBox;
                        acb.DataContext = (ObservableCollection<DropDownItem>)cacheFieldTableValues[cacheKey];
                        acb.UpdateLayout();
                        acb.IsDropDownOpen = true;
                    }
                    else
                    {
                        //load items for tables
                        string getData = "TABLEVALUES|" + tableKey + "|" + tableLevel;

                        // populate values for selected table
                        m_dicAutoCompleteBoxes[cacheKey] = CurrentACBTableValues;
                        Common.GetListData(getData, GetListDataCompleted, cacheKey);
                    }

                    //so when we get back from the getlist whether valid or empty we know which datagrid column we are dealing with
                    CurrentTxtValue.DataContext = null;
                    CurrentTxtValue.Visibility = Visibility.Collapsed;
                    CurrentACBTableValues.Visibility = Visibility.Visible;
                    if (CurrentACBTableValues is System.Windows.Controls.AutoCompleteBox)
                        ((AutoCompleteBox)CurrentACBTableValues).TextChanged += ACBTableValues_TextChanged;
                    CurrentACBTableValues.Focus();
                }
                else
                {
                    // For free text the table editor is detached and hidden, so only the textbox
                    // edits the value.
                    CurrentACBTableValues.DataContext = null;
                    CurrentTxtValue.Visibility = Visibility.Visible;
                    CurrentACBTableValues.Visibility = Visibility.Collapsed;
                }
            }
        }

     
        /// <summary>
        /// initalizes the value drop down when the autocomplete box value has laoded using the standard editor, we need this as
        /// this event (Value Loaded) seems to be fired before the Prepare Cell For Edit Event, i.e. we try and use the combobox 
        /// below which isnt visible. We check the autocompleteboxes name which was the most robus as we defined this field name in the 
        /// XAML, if we miss the Prepare Cell For Edit we can check the drop down box to see if it contains data and then initialize the
        /// combox box ourself, as I created a synthetic combobox and textbox to cover the prepare cell for edit
        /// </summary>
        private void ACBTableValues_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Control)
                {
                    // Loaded can fire before PreparingCellForEdit, so the editor is captured here
                    // as well.
                    CurrentACBTableValues = sender as Control;
                    InitValueEditor();

                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// TXTValue_Loaded is fired before the  Prepare Cell For Edit above, set the current element and call override
        /// note the textbox here is a bit iffy but we want to make sure we maintain a textbox if we have an item we
        /// cannot drop down such as an automatcomplete box or drop down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TXTValue_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is TextBox)
                {
                    // Same as the table editor: the textbox can load before PreparingCellForEdit,
                    // so it is captured here.
                    CurrentTxtValue = sender as TextBox;
                    InitValueEditor();

                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        /// <summary>
        /// marks currentitem as changed as soon as we've changed the value and nothing else
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ACBTableValues_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = sender as ComboBox;
            if (CurrentCondition != null && combobox != null)
            {
                DropDownItem dropDownItem = combobox.SelectedItem as DropDownItem;
                if (dropDownItem != null)
                {
                    //set the current value text with the dropdown display member
                    if(CurrentTxtValue != null)
                        CurrentTxtValue.Text = dropDownItem.DisplayMember;
                }
            }
        }

        /// <summary>
        /// mak currentitem as changed as soon as we can the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ACBTableValues_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                AutoCompleteBox acb = sender as AutoCompleteBox;
                if (CurrentCondition != null && acb != null)
                {
                    //set the current condition value with the auto completebox values
                    CurrentCondition.Value = acb.Text;

                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void dgDecisions_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            // Editing element names are compared in upper case, so the XAML name casing does not
            // matter.
            switch (e.EditingElement.Name.ToUpper())
            {
                case "CBOPERATORS":
                    InitEnumComboBox(EnumHelper.GetValues(typeof(OperatorTypes)), e.EditingElement as ComboBox);
                    break;
                case "CBFIELDS":
                    ComboBox cmbBox = e.EditingElement as ComboBox;
                    cmbBox.DisplayMemberPath = "DisplayMember";
                    cmbBox.SelectedValuePath = "ValueMember";
                    cmbBox.ItemsSource = ProfileFields;
                    cmbBox.UpdateLayout();
                    cmbBox.IsDropDownOpen = true;
                    break;
                case "CBCOMPOSITE":
                    InitEnumComboBox(EnumHelper.GetValues(typeof(CompositeOperator)), e.EditingElement as ComboBox);
                    break;

            }

            // The Value column is recognised by its header text, compared in upper case.
            if (e.Column.Header != null && e.Column.Header.ToString().ToUpper() == "VALUE")
            {
                InitTemplateForValueColumn(e);

            }
        }


        /// <summary>
        /// called when we have list of values for a particular table key
        /// </summary>
        /// <param name="data"></param>
        private void GetListDataCompleted(ListData data)
        {
            try
            {
                if (data != null)
                {
                    Control editor = null;
                    // SenderId carries the cache key given in the request, which links the reply
                    // back to the waiting editor.
                    if (m_dicAutoCompleteBoxes.TryGetValue(data.SenderId, out editor))
                    {
                        string key = data.SenderId;
                        ObservableCollection<DropDownItem> ddlItem = data.DropDownItems();


                        if (editor is System.Windows.Controls.AutoCompleteBox)
                            editor.DataContext = ddlItem;
                        else if (editor is ComboBox)
                        {
                            ComboBox ddlBox = editor as ComboBox;
                            ddlBox.DisplayMemberPath = "DisplayMember";
                            ddlBox.SelectedValuePath = "ValueMember";
                            ddlBox.ItemsSource = ddlItem;
                            // No item is preselected, so the user makes an explicit choice.
                            ddlBox.SelectedIndex = -1;
                        }
                        editor.UpdateLayout();
                        if (editor is AutoCompleteBox)
                            ((AutoCompleteBox)editor).IsDropDownOpen = true;
                        else if (editor is ComboBox)
                            ((ComboBox)editor).IsDropDownOpen = true;
                        // Stored in the application-wide isolated storage settings and saved, so
                        // the list survives beyond this dialog. It is cleared only in the OK and
                        // Cancel handlers.
                        cacheFieldTableValues[key] = ddlItem;
                        cacheFieldTableValues.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void InitEnumComboBox(List<object> items, ComboBox cbo)
        {
            try
            {
                if (cbo != null)
                {
                    ObservableCollection<DropDownItem> ddl = new ObservableCollection<DropDownItem>();
                    DropDownItem ddlItem = null;
                    string descriptionName = string.Empty;
                    foreach (Object i in items)
                    {
                        ddlItem = new DropDownItem();

                        // Display text comes from the resource "ENUM_" plus the upper-case value
                        // name, for example "ENUM_ISEMPTY". If no resource is found, the enum name
                        // itself is shown.
                        descriptionName = Common.GetResource("ENUM_" + i.ToString().ToUpper());
                        if (string.IsNullOrEmpty(descriptionName)) descriptionName = i.ToString();

                        ddlItem.DisplayMember = descriptionName;
                        // ValueMember holds the enum value, and the selection handlers cast it
                        // back to the enum type.
                        ddlItem.ValueMember = i;
                        ddl.Add(ddlItem);
                    }

                    cbo.DisplayMemberPath = "DisplayMember";
                    cbo.SelectedValuePath = "ValueMember";
                    cbo.ItemsSource = ddl;
                    cbo.UpdateLayout();
                    cbo.IsDropDownOpen = true;

                    if (DGDecisions.SelectedIndex == 0)
                        cbo.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetCurrentCondition(sender);
                if (CurrentCondition != null)
                {
                    DornenoMessageBox dm = new DornenoMessageBox(MessageType.Confirmation,
                        Common.GetResource("DELETEOUTCOMEMESSAGE"));

                    dm.Closed += DeleteDecisionMessageBox_Closed;
                    dm.Show();
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        /// <summary>
        /// sets the current condition object for the given delete button based on the index , this method is used to 
        /// map the button back to the given current condition as we cant bind anything on the delete button in the delete stack.
        /// if the given object is not a button then do nothing but do not cause a crash
        /// </summary>
        /// <param name="sender"></param>
        private void SetCurrentCondition(object sender)
        {
            //if a condition other than the first one is already selected do nothing
            if (DGDecisions.SelectedIndex > 0)
            {
                return;
            }

            Button delButton = sender as Button;

            //if the sender is null, do nothing
            if (delButton == null)
            {
                return;
            }

            for (int i = 1; i < DecisionLink.Conditions.Count; i++)
            {
                if (Common.EndsWith(delButton.Name, DecisionLink.Conditions[i].Itemkey))
                {
                    DGDecisions.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// once delete decision is clicked we need to delete the decision from the collection then rebind
        /// as there is no inter item communication unless we implement notifychangedproperty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteDecisionMessageBox_Closed(object sender, EventArgs e)
        {
            try
            {
                DornenoMessageBox dm = sender as DornenoMessageBox;
                if (dm != null)
                {
                    // DialogResult is nullable, and its Value is read directly here.
                    if (dm.DialogResult.Value)
                    {
                        // The condition is marked Deleted and kept in RemovedConditions, so
                        // UpdateOriginalDecisionLink can remove its counterpart from the original
                        // link by Itemkey.
                        CurrentCondition.State = ConditionState.Deleted;
                        //delete the item from the collection
                        RemovedConditions.Add(CurrentCondition);
                        DecisionLink.Conditions.Remove(CurrentCondition);
                        // Recomputes the decisions after the removal so they match the remaining
                        // conditions for match any and match all.
                        Common.GetUpdatedAutomaticDecisions(DecisionLink);
                    }
                }
                // The selection is always reset, whether or not the delete went ahead, so the next
                // delete click maps its row from the button name.
                DGDecisions.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DGDecisions.SelectedIndex = 0;

                if (CurrentCondition != null)
                {
                    // Commits the pending cell edit first, so the checks below see the latest
                    // values.
                    DGDecisions.CommitEdit();
                    // IsEmpty and IsNotEmpty need no field check here. Any other operator needs a
                    // field name, a value and an operator text, or the row is rejected.
                    if ((CurrentCondition.Operator != OperatorTypes.IsEmpty &&
                                (CurrentCondition.Operator != OperatorTypes.IsNotEmpty)) &&
                                ((string.IsNullOrEmpty(CurrentCondition.FieldName) ||
                                string.IsNullOrEmpty(CurrentCondition.Value)) ||
                                string.IsNullOrEmpty(CurrentCondition.OperatorString)))
                    {
                        DornenoMessageBox dmValidate = new DornenoMessageBox(MessageType.Alert,
                            Common.GetResource("AUTOMATIC_DECISION_VALIDATION"));

                        dmValidate.Show();
                        // The edit is cancelled but the row stays, so the user can correct it.
                        DGDecisions.CancelEdit();
                    }
                    else
                    {
                        AutomaticCondition newCondition = CurrentCondition;
                        newCondition.State = ConditionState.Added;
                        newCondition.Sequence = DecisionLink.Conditions.Count;
                        DecisionLink.Conditions.Insert(0, NewAutomaticCondition());
                        Common.SortAutomaticConditions(DecisionLink.Conditions);
                        Common.GetUpdatedAutomaticDecisions(DecisionLink);

                        // The view is rebuilt because the list was re-sorted and gained a row.
                        UpdateCollectionview();
                        DGDecisions.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

       

        

        private void CBOperators_Loaded(object sender, RoutedEventArgs e)
        {
            InitEnumComboBox(EnumHelper.GetValues(typeof(OperatorTypes)), sender as ComboBox);
        }

        private void CBOperators_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = sender as ComboBox;
            if (CurrentCondition != null && combobox != null)
            {
                DropDownItem dropDownItem = combobox.SelectedItem as DropDownItem;
                if (dropDownItem != null)
                {
                    // OperatorString keeps the display text, and BtnAdd_Click checks it to see
                    // whether an operator was chosen.
                    CurrentCondition.Operator = (OperatorTypes)dropDownItem.ValueMember;
                    CurrentCondition.OperatorString = dropDownItem.DisplayMember;
                }
            }
        }


        private void CBComposite_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                InitEnumComboBox(EnumHelper.GetValues(typeof(CompositeOperator)), sender as ComboBox);
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void CBComposite_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = sender as ComboBox;
            if (CurrentCondition != null && combobox != null)
            {
                DropDownItem dropDownItem = combobox.SelectedItem as DropDownItem;
                if (dropDownItem != null)
                {
                    CurrentCondition.Composite = (CompositeOperator)dropDownItem.ValueMember;
                }
            }
        }

        private void CBFields_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ComboBox f = sender as ComboBox;
                f.DisplayMemberPath = "DisplayMember";
                f.SelectedValuePath = "ValueMember";
                f.ItemsSource = ProfileFields;
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        private void CBFields_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = sender as ComboBox;
            if (CurrentCondition != null && combobox != null)
            {
                DropDownItem dropDownItem = combobox.SelectedItem as DropDownItem;
                if (dropDownItem != null)
                {
                    // FieldName is the key that InitValueEditor uses to look up the table key and
                    // level in FieldsInfo.
                    CurrentCondition.FieldName = dropDownItem.ValueMember.ToString();
                    CurrentCondition.FieldDescription = dropDownItem.DisplayMember;
                }
            }
        }

        /// <summary>
        /// returns the item in the selected index as condition
        /// </summary>
        private AutomaticCondition CurrentCondition
        {
            get
            {
                // Null when no row is selected or the selected item is not a condition; callers
                // check for this.
                return DGDecisions.SelectedItem as AutomaticCondition;
            }
        }
        #endregion

        private void dgDecisions_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// At the end of the decisiongrid OKbutton Processing,  we have to transfer the Edited Clonelink Object(Decisionlink) change 
        /// back to original link  include removed ,added,updated conditions;
        /// once OK button has been clicked without problem
        /// </summary>
        private void UpdateOriginalDecisionLink()
        {
           
            // The original link is the object passed to the constructor and kept in the footer.
            WorkflowAutomaticDecisionLink originalLink = WindowFooter.SourceObject as WorkflowAutomaticDecisionLink;
            if (originalLink != null)
            {
                // transfer the added conditions to the link that we are dealing with
                var exitsConditions = from x in this.DecisionLink.Conditions
                            where x.State == ConditionState.Added
                            select x;
                int index = -1;
                foreach (AutomaticCondition vCondition in exitsConditions)
                {
                    // The index in the clone is used as the insert position in the original. When
                    // it is outside the original list, the condition is appended.
                    index = this.DecisionLink.Conditions.IndexOf(vCondition);
                    // Once transferred, the condition is marked Updated rather than Added.
                    vCondition.State = ConditionState.Updated;
                    if(index > -1 && index < originalLink.Conditions.Count)
                         originalLink.Conditions.Insert(index, vCondition);
                    else
                         originalLink.Conditions.Add(vCondition);
                }

                foreach (AutomaticCondition vRemovedCondition in RemovedConditions)
                {
                    // Removed conditions are matched by Itemkey, not by reference, and only the
                    // first match is removed.
                    var exitsRemovedConditions = originalLink.Conditions.Where(x => x.Itemkey == vRemovedCondition.Itemkey);
                    if (exitsRemovedConditions != null && exitsRemovedConditions.Count() > 0)
                    {
                        exitsRemovedConditions.ElementAt(0).State = ConditionState.Deleted;
                        originalLink.Conditions.Remove(exitsRemovedConditions.ElementAt(0));
                    }
                }

                // Restores order in the original after the inserts and removals.
                originalLink.SortAutomaticConditions();
                //the changes have been transferred so the clone is no longer needed
                WindowFooter.ClonedObject = null;
            }
        }

        /// <summary>
        /// raised when ok button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowFooter_OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The table cache is cleared before the changes are applied. Any failure to clear
                // is ignored so OK still completes.
                cacheFieldTableValues.Clear();
            }
            catch
            {
                //dont worry if you cant clear the cache.
            }

            // Changes reach the original link only on this path; Cancel leaves it untouched.
            UpdateOriginalDecisionLink();
            DialogResult = true;
        }

        /// <summary>
        /// raised when cancel button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowFooter_OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same clearing as OK. The original link is not touched on cancel.
                cacheFieldTableValues.Clear();
            }
            catch
            {
                //dont worry if you cant clear the cache.
            }
            DialogResult = false;
        }

        private void DGDecisions_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // Clears the editor references so the Loaded events of this row's editors do not
                // combine with controls left from a previous row.
                CurrentTxtValue = null;
                CurrentACBTableValues = null;
                AutomaticCondition condition = e.Row.DataContext as AutomaticCondition;
                if (condition != null)
                {
                    DataGrid dg = sender as DataGrid;
                    // The button column is looked up once, from the first row that loads, and
                    // reused for every later row.
                    if (m_dgcButton == null)
                    {
                        foreach (DataGridColumn dgc in dg.Columns)
                        {
                            FrameworkElement cell = dgc.GetCellContent(e.Row);
                            if (cell.Name == AddDeleteBtn)
                            {
                                m_dgcButton = dgc;
                                break;
                            }
                        }
                    }
                    if (m_dgcButton != null)
                    {
                        FrameworkElement stackP = m_dgcButton.GetCellContent(e.Row);
                        StackPanel panel = stackP as StackPanel;
                        if (panel != null)
                        {
                            foreach (FrameworkElement child in panel.Children)
                            {
                                // Each delete button is renamed to BtnDelete + "_" + Itemkey, for
                                // example "BtnDelete_3F2A..." for a condition keyed "3F2A...".
                                // SetCurrentCondition relies on this suffix to find the row, since
                                // nothing is bound on the button itself.
                                if (child.Name.StartsWith(BtnDelete))
                                    child.Name = BtnDelete + "_" + condition.Itemkey;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

       
    }

 
}
