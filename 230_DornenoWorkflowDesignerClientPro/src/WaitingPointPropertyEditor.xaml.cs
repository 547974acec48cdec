/*
 * Edits the waiting settings of one workflow wait link in a child window, working on the object
 * returned by Common.Clone while the footer holds both that object and the link passed in. When
 * the window opens, OnOpened_Internal fills the weekday, week, hour and minute lists, asks the
 * server for item profiles, and checks the radio button for the link's current WaitingType. The
 * Checked handler swaps in fresh properties only if the type changed, then calls
 * UpdateEditorWindow to enable and fill the matching controls. Server lists arrive asynchronously
 * in GetListDataCompleted, which routes each reply by its SenderId tag, while loading flags stop a
 * profile selection from sending a second field request while one is pending. Pressing OK copies
 * the control values into the edited properties through UpdateSelectedValues, refreshes the
 * description and closes the window with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using System.Collections.ObjectModel;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Converters;
using System.ComponentModel;
using DayOfWeek = Dorneno.Workflow.Designer.Client.WFDesignerService.DayOfWeek;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public partial class WaitingPointPropertyEditor : ChildWindow
    {
        #region Properties

        /// <summary>
        /// The object being edited; the handlers read and write it, and its WaitingType decides
        /// which radio button, controls and properties class are in use.
        /// </summary>
        public WorkflowWaitLink WaitingPointLink { get; set; }
        /// <summary>
        /// Only its WorkflowItemType is read here, to build the item-profile request when the
        /// window opens.
        /// </summary>
        public WFDesignerService.Workflow WFObject { get; set; }

        #endregion

        #region Declerations

        //Dropdown items for AgainstItemProfile and DateFieldToUse
        public ObservableCollection<DropDownItem> oItemProfiles = new ObservableCollection<DropDownItem>();
        /// <summary>
        /// Replaced by a new collection on every list reply, so a new date-field list never mixes
        /// with an earlier one.
        /// </summary>
        public ObservableCollection<DropDownItem> oDateFields = new ObservableCollection<DropDownItem>();

        //Dropdown items for StatusProfilekey, StatusFieldToUse, StatusFieldValue
        private ObservableCollection<DropDownItem> oStatusFieldProfile = new ObservableCollection<DropDownItem>();
        /// <summary>
        /// Like oDateFields, replaced on each reply and bound to the status-field dropdown only by
        /// a STATUSFIELDS reply.
        /// </summary>
        private ObservableCollection<DropDownItem> oStatusFields = new ObservableCollection<DropDownItem>();
        private ObservableCollection<DropDownItem> oStatusFieldValues = new ObservableCollection<DropDownItem>();

        #endregion

        #region Control Events
        public WaitingPointPropertyEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits in this window go to the object returned by Common.Clone, held in
        /// WaitingPointLink, not to _WFWaitLink directly.
        /// </summary>
        public WaitingPointPropertyEditor(WorkflowWaitLink _WFWaitLink, WFDesignerService.Workflow _WFObject)
            : this()
        {
            InitializeComponent();

            WindowFooter.SourceObject = _WFWaitLink;

            WorkflowWaitLink clone = Common.Clone(_WFWaitLink);
            WindowFooter.ClonedObject = clone;

            WaitingPointLink = clone;
            WFObject = _WFObject;
        }

        /// <summary>
        /// The values are stored first so the description built by UpdateDisplayProperty reflects
        /// them. If storing throws, the error is logged and DialogResult stays unset, so the window
        /// remains open.
        /// </summary>
        private void WindowFooter_OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateSelectedValues();
                UpdateDisplayProperty();

                // Reached even if building the description failed, since UpdateDisplayProperty
                // logs its own exceptions.
                DialogResult = true;
            }
            catch (Exception errMsg)
            {
                //Send Exceptions to Server for logging
                Common.SendLogToServer(errMsg);
            }
        }

        /// <summary>
        /// Copies control values into whichever properties class the link holds; only that class's
        /// branch runs. Each value is written only when its control holds one (a non-null
        /// selection, a parseable number, a known checked state), so an empty or invalid control
        /// keeps the value loaded from the link.
        /// </summary>
        private void UpdateSelectedValues()
        {
            if (WaitingPointLink.Properties is OnDateProperties)
            {
                OnDateProperties properties = WaitingPointLink.Properties as OnDateProperties;
                if (cmbItemProfiles.SelectedValue != null) properties.ItemProfileKey = cmbItemProfiles.SelectedValue as string;
                if (cmbDateFields.SelectedValue != null) properties.DateFieldToUse = cmbDateFields.SelectedValue as string;
                if (chkCountTowardsWorkDays.IsChecked.HasValue) properties.CountTowardsWorkDays = chkCountTowardsWorkDays.IsChecked.Value;
            }
            else if (WaitingPointLink.Properties is UntilDateProperties)
            {
                UntilDateProperties properties = WaitingPointLink.Properties as UntilDateProperties;
                // SelectedDate is read only when the picker holds a date. Text that does not parse
                // leaves the previous UntilDate.
                if (dtUntilDate.SelectedDate.HasValue) properties.UntilDate = dtUntilDate.SelectedDate.Value;
            }
            else if (WaitingPointLink.Properties is UntilNumberOfDaysProperties)
            {
                UntilNumberOfDaysProperties properties = WaitingPointLink.Properties as UntilNumberOfDaysProperties;
                int iValue;

                // Text that is not a whole number, such as "3.5" or an empty box, fails TryParse
                // and leaves NumberOfDays as it was.
                if (int.TryParse(txtNumberOfDays.Text, out iValue)) properties.NumberOfDays = iValue;
                // The cast expects SelectedValue to be a boxed Int32, which is what the hour and
                // minute entries store in ValueMember.
                if (cmbNumberOfHours.SelectedValue != null) properties.NumberOfHours = (int)cmbNumberOfHours.SelectedValue;
                if (cmbNumberOfMinutes.SelectedValue != null) properties.NumberOfMinutes = (int)cmbNumberOfMinutes.SelectedValue;
                if (chkCountInWorkDays.IsChecked.HasValue) properties.CountInWorkdays = chkCountInWorkDays.IsChecked.Value;
            }
            else if (WaitingPointLink.Properties is UntilNextDayOfWeekProperties)
            {
                UntilNextDayOfWeekProperties properties = WaitingPointLink.Properties as UntilNextDayOfWeekProperties;

                // Cast back from the enum value that the opening code stored in each weekday
                // entry's ValueMember.
                if (cmbUntilNextDayOfWeek.SelectedValue != null) properties.UntilNextDay = (DayOfWeek)cmbUntilNextDayOfWeek.SelectedValue;
            }
            else if (WaitingPointLink.Properties is UntilDayNumberProperies)
            {
                UntilDayNumberProperies properties = WaitingPointLink.Properties as UntilDayNumberProperies;
                int iValue;

                if (int.TryParse(txtUntilDayNumber.Text, out iValue)) properties.UntilDayNumber = iValue;
            }
            else if (WaitingPointLink.Properties is UntilNextWeekOfDayProperties)
            {
                UntilNextWeekOfDayProperties properties = WaitingPointLink.Properties as UntilNextWeekOfDayProperties;

                // Week and Day are stored independently; a missing selection leaves only that part
                // as it was.
                if (cmbUntilNextWeekNumber.SelectedValue != null) properties.Week = (WeekOfMonth)cmbUntilNextWeekNumber.SelectedValue;
                if (cmbUntilNextWeekOfDay.SelectedValue != null) properties.Day = (DayOfWeek)cmbUntilNextWeekOfDay.SelectedValue;
            }
            else if (WaitingPointLink.Properties is UntilStatusProperties)
            {
                UntilStatusProperties properties = WaitingPointLink.Properties as UntilStatusProperties;

                if (cmbUntilStatusProfile.SelectedValue != null) properties.StatusProfileKey = cmbUntilStatusProfile.SelectedValue as string;
                if (cmbUntilStatusFields.SelectedValue != null) properties.StatusFieldToUse = cmbUntilStatusFields.SelectedValue as string;
                // An empty text box keeps the previous FieldValue rather than clearing it.
                if (!String.IsNullOrEmpty(txtUntilStatusFieldValues.Text)) properties.FieldValue = txtUntilStatusFieldValues.Text;
            }
        }

        /// <summary>
        /// Cancel only sets a false result; nothing from the controls is written to the edited
        /// link.
        /// </summary>
        private void WindowFooter_OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                DialogResult = false;
            }
            catch (Exception errMsg)
            {
                //Send Exceptions to Server for logging
                Common.SendLogToServer(errMsg);
            }
        }

        /// <summary>
        /// Each flag is set when its list request is sent. m_bLoadingDateFields and
        /// m_bLoadingStatusFields are cleared when their reply is handled and make the profile
        /// SelectionChanged handlers skip sending another field request meanwhile.
        /// m_bLoadingProfileFields is only ever set, so the item-profile list is requested once per
        /// window instance.
        /// </summary>
        private Boolean m_bLoadingDateFields = false;
        private Boolean m_bLoadingProfileFields = false;
        private Boolean m_bLoadingStatusFields = false;

        /// <summary>
        /// Runs the setup each time the window opens, after the base class has done its own work.
        /// </summary>
        protected override void OnOpened()
        {
            base.OnOpened();
            OnOpened_Internal();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// Order matters here: the fixed lists are filled before a radio button is checked, because
        /// checking it runs its Checked handler, which selects entries in those lists and calls
        /// UpdateEditorWindow to show the stored values.
        /// </summary>
        private void OnOpened_Internal()
        {
            // Nothing is loaded in the designer, nor when no link was supplied, as with the
            // parameterless constructor, which leaves WaitingPointLink null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (WaitingPointLink != null)
                {
                    DropDownItem ddItem = null;

                    //Load weekdays
                    foreach (DayOfWeek element in EnumHelper.GetValues<DayOfWeek>())
                    {
                        ddItem = new DropDownItem();
                        // The display text comes from a resource named ENUM_ plus the upper-case
                        // member name, so Monday looks up ENUM_MONDAY; an empty result falls back
                        // to the member name itself.
                        String sDisplayValue = Common.GetResource("ENUM_" + element.ToString().ToUpper());
                        if (String.IsNullOrEmpty(sDisplayValue)) sDisplayValue = element.ToString();
                        ddItem.DisplayMember = sDisplayValue;
                        ddItem.ValueMember = element;

                        // The same DropDownItem instance goes into both weekday lists, so both
                        // show identical text and values.
                        cmbUntilNextDayOfWeek.Items.Add(ddItem);
                        cmbUntilNextWeekOfDay.Items.Add(ddItem);
                    }
                    cmbUntilNextDayOfWeek.UpdateLayout();
                    cmbUntilNextWeekOfDay.UpdateLayout();

                    //Load weeknumbers
                    foreach (WeekOfMonth element in EnumHelper.GetValues<WeekOfMonth>())
                    {
                        ddItem = new DropDownItem();
                        String sDisplayValue = Common.GetResource("ENUM_" + element.ToString().ToUpper());
                        if (String.IsNullOrEmpty(sDisplayValue)) sDisplayValue = element.ToString();
                        ddItem.DisplayMember = sDisplayValue;
                        ddItem.ValueMember = element;

                        cmbUntilNextWeekNumber.Items.Add(ddItem);
                    }
                    cmbUntilNextWeekNumber.UpdateLayout();

                    //Load hours
                    for (Int32 hour = 0; hour <= 23; hour++)
                    {
                        // Hours 0 to 23 are shown with two digits, 7 becoming "07", with the plain
                        // Int32 kept as the value.
                        ddItem = new DropDownItem();
                        ddItem.DisplayMember = hour.ToString("00");
                        ddItem.ValueMember = hour;

                        cmbNumberOfHours.Items.Add(ddItem);
                    }

                    //Load minutes
                    ddItem = new DropDownItem();
                    // Zero is added on its own because the loop below starts at 1.
                    ddItem.DisplayMember = (0).ToString("00");
                    ddItem.ValueMember = 0;
                    cmbNumberOfMinutes.Items.Add(ddItem);

                    // The minute list always runs 00, 01, 02, ... 59, which is 60 entries in all.
                    for (Int32 minute = 1; minute <= 59; minute++)
                    {
                        ddItem = new DropDownItem();
                        ddItem.DisplayMember = minute.ToString("00");
                        ddItem.ValueMember = minute;

                        cmbNumberOfMinutes.Items.Add(ddItem);
                    }

                    cmbNumberOfHours.UpdateLayout();
                    cmbNumberOfMinutes.UpdateLayout();

                    // Guards the single item-profile request; oItemProfiles is only appended to,
                    // so a second reply would list every profile twice.
                    if (!m_bLoadingProfileFields)
                    {
                        m_bLoadingProfileFields = true;
                        // The reply is handled under the PROFILEFIELDS tag, which fills both the
                        // item-profile and the status-profile lists from one server list.
                        Common.GetListData("ITEMPROFILES|" + WFObject.WorkflowItemType, GetListDataCompleted, "PROFILEFIELDS");
                    }

                    // When checking a radio button changes IsChecked, its Checked handler runs;
                    // for a listed type the WaitingType already matches, so the handler keeps the
                    // stored properties and only refreshes the controls. WaitUntilDate and any
                    // unlisted type fall to the default branch.
                    switch (WaitingPointLink.WaitingType)
                    {
                        case WaitingType.WaitUntilNumberOfDays:
                            rdoUntilNumberOfDays.IsChecked = true;
                            break;
                        case WaitingType.WaitUntilNextDayOfWeek:
                            rdoUntilNextDayOfWeek.IsChecked = true;
                            break;
                        case WaitingType.WaitUntilDayNumber:
                            rdoUntilDayNumber.IsChecked = true;
                            break;
                        case WaitingType.WaitUntilNextWeekOfDay:
                            rdoUntilNextWeekOfDay.IsChecked = true;
                            break;
                        case WaitingType.OnDate:
                            rdoOnDate.IsChecked = true;

                            OnDateProperties onDateProperties = WaitingPointLink.Properties as OnDateProperties;
                            m_bLoadingDateFields = true;
                            // Date fields of the stored profile are requested now so the stored
                            // DateFieldToUse can be preselected. The flag is set first so the
                            // profile selection made when the profile list arrives does not send a
                            // second request while this one is pending.
                            Common.GetListData("PROFILEFIELDS|" + onDateProperties.ItemProfileKey + "|GETDATEFIELDS", GetListDataCompleted, "DATEFIELDS");
                            break;
                        case WaitingType.WaitUntilStatus:
                            rdoUntilStatus.IsChecked = true;

                            UntilStatusProperties untilStatusProperties = WaitingPointLink.Properties as UntilStatusProperties;
                            m_bLoadingStatusFields = true;
                            // Same pattern for the stored status profile, asking for its
                            // NONDATEFIELDS list under the STATUSFIELDS tag.
                            Common.GetListData("PROFILEFIELDS|" + untilStatusProperties.StatusProfileKey + "|NONDATEFIELDS", GetListDataCompleted, "STATUSFIELDS");
                            break;

                        default:
                            rdoUntilDate.IsChecked = true;
                            break;
                    }
                }                
            }
        }

        /// <summary>
        /// Handles every list reply. Each item is copied into a new DropDownItem and added to the
        /// collection for its SenderId; iCounter starts at -1 so after the increment it equals the
        /// item's position. With fields A, B, C and DateFieldToUse B, iSelectedDateField ends as 1;
        /// with no match it stays -1 and the first field is chosen.
        /// </summary>
        private void GetListDataCompleted(ListData data)
        {
            try
            {
                DropDownItem ddItem = null;
                ObservableCollection<DropDownItem> oTypeItems = new ObservableCollection<DropDownItem>();
                // Replaced on every reply, even a profile reply, but only the matching reply binds
                // them to a dropdown.
                oDateFields = new ObservableCollection<DropDownItem>();
                oStatusFields = new ObservableCollection<DropDownItem>();
                oStatusFieldValues = new ObservableCollection<DropDownItem>();

                OnDateProperties onDateProperties = WaitingPointLink.Properties as OnDateProperties;

                UntilStatusProperties untilStatusProperties = WaitingPointLink.Properties as UntilStatusProperties;

                Int32 iSelectedDateField = -1;
                Int32 iSelectedStatusField = -1;
                Int32 iCounter = -1;

                foreach (DropDownItem ddMember in data.DropDownItems())
                {
                    ddItem = new DropDownItem();
                    ddItem.DisplayMember = ddMember.DisplayMember;
                    ddItem.ValueMember = ddMember.ValueMember;
                    iCounter++;

                    if (Common.StringsAreEqual(data.SenderId, "PROFILEFIELDS"))
                    {
                        // Each profile item instance is shared by both profile collections.
                        oItemProfiles.Add(ddItem);
                        oStatusFieldProfile.Add(ddItem);
                    }
                    else if(Common.StringsAreEqual(data.SenderId, "DATEFIELDS"))
                    {
                        oDateFields.Add(ddItem);
                        // onDateProperties is only read when SenderId is "DATEFIELDS". That reply
                        // only comes from a request made while the properties are
                        // OnDateProperties, but the type may have changed while the request was in
                        // flight, so it is checked for null.
                        if (onDateProperties != null && Common.StringsAreEqual(ddItem.ValueMember.ToString(), onDateProperties.DateFieldToUse))
                          iSelectedDateField = iCounter;
                    }
                    else if (Common.StringsAreEqual(data.SenderId, "STATUSFIELDS"))
                    {
                        oStatusFields.Add(ddItem);
                        // As with the date fields, untilStatusProperties is only read for a
                        // "STATUSFIELDS" reply, but the type may have changed while the request
                        // was in flight, so it is checked for null.
                        if (untilStatusProperties != null && Common.StringsAreEqual(ddItem.ValueMember.ToString(), untilStatusProperties.StatusFieldToUse))
                            iSelectedStatusField = iCounter;
                    }
                }

                if (Common.StringsAreEqual(data.SenderId, "PROFILEFIELDS"))
                {
                    cmbItemProfiles.ItemsSource = oItemProfiles;
                    cmbUntilStatusProfile.ItemsSource = oStatusFieldProfile;

                    // The item profile is preselected only in OnDate mode, the first profile when
                    // the stored key is empty. Changing the selection runs
                    // cmbItemProfiles_SelectionChanged, which requests date fields for that
                    // profile unless a date-field request is still pending.
                    if (onDateProperties != null)
                    {
                        // item type not filled
                        if (String.IsNullOrEmpty(onDateProperties.ItemProfileKey)) cmbItemProfiles.SelectedIndex = 0;
                        else Common.TrySetSelectedValue(cmbItemProfiles, onDateProperties.ItemProfileKey);

                        cmbItemProfiles.UpdateLayout();
                    }

                    if (untilStatusProperties != null)
                    {
                        // item type not filled
                        if (String.IsNullOrEmpty(untilStatusProperties.StatusProfileKey)) cmbUntilStatusProfile.SelectedIndex = 0;
                        else Common.TrySetSelectedValue(cmbUntilStatusProfile, untilStatusProperties.StatusProfileKey);

                        cmbUntilStatusProfile.UpdateLayout();
                    }
                }
                else if (Common.StringsAreEqual(data.SenderId, "DATEFIELDS"))
                {
                    cmbDateFields.ItemsSource = oDateFields;
                    cmbDateFields.UpdateLayout();

                    // The stored field is selected by its position when found, otherwise the first
                    // field; an empty list leaves no selection.
                    if (cmbDateFields.Items.Count > 0) cmbDateFields.SelectedIndex = (iSelectedDateField == -1) ? 0 : iSelectedDateField;

                    cmbItemProfiles.UpdateLayout();
                    // From here on, a change of item profile sends a fresh date-field request.
                    m_bLoadingDateFields = false;
                }
                else if (Common.StringsAreEqual(data.SenderId, "STATUSFIELDS"))
                {
                    cmbUntilStatusFields.ItemsSource = oStatusFields;
                    cmbUntilStatusFields.UpdateLayout();

                    if (cmbUntilStatusFields.Items.Count > 0) cmbUntilStatusFields.SelectedIndex = (iSelectedStatusField == -1) ? 0 : iSelectedStatusField;

                    cmbUntilStatusProfile.UpdateLayout();
                    // From here on, a change of status profile sends a fresh status-field request.
                    m_bLoadingStatusFields = false;
                }
            }
            catch (Exception errMsg)
            {
                //Send Exceptions to Server for logging
                Common.SendLogToServer(errMsg);
            }
        }

        /// <summary>
        /// Shows only the controls for the current WaitingType: all are disabled first, then that
        /// type's controls are enabled and filled when the properties object has the matching
        /// class. Zero counts are not written to the controls, so a new properties object leaves in
        /// place the defaults set by the radio handlers.
        /// </summary>
        private void UpdateEditorWindow()
        {
            if (WaitingPointLink != null)
            {
                //Step 1 Disable all child controls
                foreach (UIElement element in LayoutRoot.Children)
                    DisableControlAndChildControls(element);

                //Step 2 Enable the correct controls
                switch (WaitingPointLink.WaitingType)
                {
                    case WaitingType.WaitUntilNumberOfDays:
                        txtNumberOfDays.IsEnabled = chkCountInWorkDays.IsEnabled = cmbNumberOfHours.IsEnabled = cmbNumberOfMinutes.IsEnabled = true;
                        if (WaitingPointLink.Properties is UntilNumberOfDaysProperties)
                        {
                            UntilNumberOfDaysProperties properties = WaitingPointLink.Properties as UntilNumberOfDaysProperties;
                            // A zero value leaves its control as it was; for a newly chosen type,
                            // hours 0 keeps the first entry that rdoUntilNumberOfDays_Checked
                            // selected.
                            if (properties.NumberOfDays > 0) txtNumberOfDays.Text = properties.NumberOfDays.ToString();
                            if (properties.NumberOfHours > 0) Common.TrySetSelectedValue(cmbNumberOfHours, properties.NumberOfHours);
                            if (properties.NumberOfMinutes > 0) Common.TrySetSelectedValue(cmbNumberOfMinutes, properties.NumberOfMinutes);
                        }
                        break;
                    case WaitingType.WaitUntilNextDayOfWeek:
                        cmbUntilNextDayOfWeek.IsEnabled = true;
                        if (WaitingPointLink.Properties is UntilNextDayOfWeekProperties)
                        {
                            UntilNextDayOfWeekProperties properties = WaitingPointLink.Properties as UntilNextDayOfWeekProperties;
                            // A zero enum value is not selected here, so the first entry set by
                            // rdoUntilNextDayOfWeek_Checked stays.
                            if (properties.UntilNextDay > 0) Common.TrySetSelectedValue(cmbUntilNextDayOfWeek, properties.UntilNextDay);
                        }
                        break;
                    case WaitingType.WaitUntilDayNumber:
                        txtUntilDayNumber.IsEnabled = true;
                        if (WaitingPointLink.Properties is UntilDayNumberProperies)
                        {
                            UntilDayNumberProperies properties = WaitingPointLink.Properties as UntilDayNumberProperies;
                            if (properties.UntilDayNumber > 0) txtUntilDayNumber.Text = properties.UntilDayNumber.ToString();
                        }
                        break;
                    case WaitingType.WaitUntilNextWeekOfDay:
                        cmbUntilNextWeekNumber.IsEnabled =cmbUntilNextWeekOfDay.IsEnabled = true;
                        if (WaitingPointLink.Properties is UntilNextWeekOfDayProperties)
                        {
                            UntilNextWeekOfDayProperties properties = WaitingPointLink.Properties as UntilNextWeekOfDayProperties;
                            // Week and Day are selected even when zero, unlike the other branches.
                            Common.TrySetSelectedValue(cmbUntilNextWeekNumber, properties.Week);
                            Common.TrySetSelectedValue(cmbUntilNextWeekOfDay, properties.Day);
                        }
                        break;
                    case WaitingType.OnDate:
                        cmbItemProfiles.IsEnabled = cmbDateFields.IsEnabled = chkCountTowardsWorkDays.IsEnabled = true;
                        if (WaitingPointLink.Properties is OnDateProperties)
                        {
                            OnDateProperties properties = WaitingPointLink.Properties as OnDateProperties;
                            // Only the check box is filled here; the profile and date-field
                            // dropdowns are selected when their server lists arrive.
                            chkCountTowardsWorkDays.IsChecked = properties.CountTowardsWorkDays;
                        }
                        break;
                    case WaitingType.WaitUntilStatus:
                        cmbUntilStatusProfile.IsEnabled = cmbUntilStatusFields.IsEnabled = txtUntilStatusFieldValues.IsEnabled = true;
                        if (WaitingPointLink.Properties is UntilStatusProperties)
                        {
                            UntilStatusProperties properties = WaitingPointLink.Properties as UntilStatusProperties;
                            // Status profile and field are preselected in GetListDataCompleted;
                            // only the value text is restored here.
                            if (!String.IsNullOrEmpty(properties.FieldValue)) txtUntilStatusFieldValues.Text = properties.FieldValue;
                        }
                        break;
                    default:
                        dtUntilDate.IsEnabled = true;
                        // WaitUntilDate and any type not listed above use the date picker.
                        if (WaitingPointLink.Properties is UntilDateProperties) dtUntilDate.SelectedDate = ((UntilDateProperties)WaitingPointLink.Properties).UntilDate;
                        break;

                }
            }
        }

        /// <summary>
        /// Disables only elements whose exact type is TextBox, CheckBox, ComboBox or DatePicker, so
        /// subclasses are skipped, and descends only into StackPanels, so controls inside other
        /// panel types keep their state.
        /// </summary>
        private void DisableControlAndChildControls(UIElement element)
        {
            if (element.GetType() == typeof(TextBox) || element.GetType() == typeof(CheckBox) || element.GetType() == typeof(ComboBox) || element.GetType() == typeof(DatePicker))
            {
                Control control = element as Control;
                control.IsEnabled = false;
            }
            else if (element.GetType() == typeof(StackPanel))
            {
                foreach (UIElement children in ((StackPanel)element).Children)
                    DisableControlAndChildControls(children);
            }
        }

        #endregion

        #region property editor controls

        /// <summary>
        /// The radio handlers share one rule: properties are replaced with a new default object
        /// only when the type changes, so rechecking the current type, as OnOpened_Internal does,
        /// keeps the stored values. Each then calls UpdateEditorWindow. A new until-date wait
        /// starts at today's date.
        /// </summary>
        private void rdoUntilDate_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilDate)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilDate;
                WaitingPointLink.Properties = new UntilDateProperties();
                ((UntilDateProperties)WaitingPointLink.Properties).UntilDate = DateTime.Today;
            }

            UpdateEditorWindow();
        }

        private void rdoUntilNumberOfDays_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilNumberOfDays)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilNumberOfDays;
                // New hours and minutes start at the first entries, 00.
                WaitingPointLink.Properties = new UntilNumberOfDaysProperties();

                //When selecting Hours, select the FIRST entry in the dropdown
                cmbNumberOfHours.SelectedIndex = cmbNumberOfMinutes.SelectedIndex = 0;
            }

            UpdateEditorWindow();
        }

        private void rdoUntilNextDayOfWeek_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilNextDayOfWeek)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilNextDayOfWeek;
                WaitingPointLink.Properties = new UntilNextDayOfWeekProperties();
                cmbUntilNextDayOfWeek.SelectedIndex = 0;
            }
            
            UpdateEditorWindow();
        }

        private void rdoUntilDayNumber_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilDayNumber)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilDayNumber;
                WaitingPointLink.Properties = new UntilDayNumberProperies();
            }

            UpdateEditorWindow();
        }

        private void rdoUntilNextWeekOfDay_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilNextWeekOfDay)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilNextWeekOfDay;
                UntilNextWeekOfDayProperties properties = new UntilNextWeekOfDayProperties();
                // A new week-of-day wait starts on Monday; Week keeps its default.
                properties.Day = DayOfWeek.Monday;
                WaitingPointLink.Properties = properties;
            }

            UpdateEditorWindow();
        }

        void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
        }

        /// <summary>
        /// Builds DesignerSubDescription from the link's settings; exceptions are logged here so
        /// the OK handler still closes the window.
        /// </summary>
        private void UpdateDisplayProperty()
        {
            try
            {
                if (WaitingPointLink != null)
                {
                    WaitingPointLink.DesignerSubDescription =
                        Common.GetWaitingPointDescription(WaitingPointLink);
                }
            }
            catch (Exception errMsg)
            {
                //Send Exceptions to Server for logging
                Common.SendLogToServer(errMsg);
            }
        }

        #endregion

        /// <summary>
        /// Properties are replaced before the profile selection is set, so that
        /// cmbItemProfiles_SelectionChanged sees OnDateProperties and, when the selection changes,
        /// requests date fields for the first profile.
        /// </summary>
        private void rdoOnDate_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.OnDate)
            {
                WaitingPointLink.WaitingType = WaitingType.OnDate;
                WaitingPointLink.Properties = new OnDateProperties();

                cmbItemProfiles.SelectedIndex = 0;
            }

            UpdateEditorWindow();
        }

        /// <summary>
        /// Requests date fields for the chosen profile, but only in OnDate mode and only when no
        /// date-field request is pending.
        /// </summary>
        private void cmbItemProfiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!m_bLoadingDateFields && WaitingPointLink.Properties is OnDateProperties)
            {
                if (cmbItemProfiles.SelectedValue != null) PopulateDateFieldsDropdown(cmbItemProfiles.SelectedValue as string);
            }
        }

        private void PopulateDateFieldsDropdown(String sProfileKey)
        {
            // Set before the request so selection changes made before the reply do not send
            // further requests; GetListDataCompleted clears it.
            m_bLoadingDateFields = true;

            Common.GetListData("PROFILEFIELDS|" + sProfileKey + "|GETDATEFIELDS", GetListDataCompleted, "DATEFIELDS");
        }

        /// <summary>
        /// As in rdoOnDate_Checked, the properties are set before the selection so the
        /// status-profile handler acts on the change.
        /// </summary>
        private void rdoUntilStatus_Checked(object sender, RoutedEventArgs e)
        {
            if (WaitingPointLink.WaitingType != WaitingType.WaitUntilStatus)
            {
                WaitingPointLink.WaitingType = WaitingType.WaitUntilStatus;
                WaitingPointLink.Properties = new UntilStatusProperties();
                
                cmbUntilStatusProfile.SelectedIndex = 0;
            }

            UpdateEditorWindow();
        }

        /// <summary>
        /// Requests the non-date fields of the chosen status profile, under the same
        /// pending-request guard as the date fields.
        /// </summary>
        private void cmbUntilStatusProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!m_bLoadingStatusFields && WaitingPointLink.Properties is UntilStatusProperties)
            {
                if (cmbUntilStatusProfile.SelectedValue != null) PopulateUntilStatusFieldsDropdown(cmbUntilStatusProfile.SelectedValue as string);
            }
        }

        /// <summary>
        /// Set before the request and cleared when GetListDataCompleted handles the STATUSFIELDS
        /// reply.
        /// </summary>
        private void PopulateUntilStatusFieldsDropdown(String sProfileKey)
        {
            m_bLoadingStatusFields = true;

            Common.GetListData("PROFILEFIELDS|" + sProfileKey + "|NONDATEFIELDS", GetListDataCompleted, "STATUSFIELDS");
        }
    }
}
