/*
 * Shows a PropertyItem's value in a property grid as a ComboBox of list entries, or as a TextBox
 * when the property cannot be edited. The constructor and InitializeCombo first seed the combo
 * with only the current entry. The full list loads lazily on focus or mouse enter:
 * StartLoadingTable asks Common for cached or server data, GetListDataCompleted hands the reply to
 * ProcessListData, and SetSource binds it and reselects the value. m_bTableLoading keeps repeated
 * triggers from sending repeated requests. A selection goes back through UpdatePropertyValue to
 * Property.Value and any dependent property, and a SOURCEPROPERTY change rebuilds
 * MyEditor.ItemType, which reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
  /// <summary>
  /// CurrentValueMember and CurrentDisplayMember are the editor's own copy of the selection, so the
  /// text box and tooltip can show a name before the full list has arrived.
  /// </summary>
  public class DataDropDownValueEditor : ValueEditorBase
  {
    /// <summary>
    /// An ItemType equal to this bare prefix counts as incomplete and is never loaded. ItemTypes
    /// that start with it are searched from the end in SetSelectedIndex.
    /// </summary>
    private const string BOOKSPREFIX = "BOOKS|";
    /// <summary>
    /// TABLES and FOLDERACTION get the current entry's name through GetBookName instead of a list
    /// request, and FOLDERACTION is ignored by MyEditor_PropertyChanged.
    /// </summary>
    private const string TABLES = "TABLES";
    private const string FOLDERACTION = "FOLDERACTION";
    private const string PROFILEFIELDS = "PROFILEFIELDS";
    StackPanel pnl;
    TextBox txt;
    Label lbl;
    ComboBox cbo;
    /// <summary>
    /// Set only when the drop-down opens and cleared by ShowTextBox. While it is set, OnGotFocus
    /// and OnMouseEnter still trigger a load but skip their other handling.
    /// </summary>
    bool showingCBO=false;
    string CurrentValueMember = string.Empty;
    string CurrentDisplayMember = string.Empty;
    DropDownEditor MyEditor;
    /// <summary>
    /// Set as soon as a full list request goes out, so the many focus and mouse triggers send at
    /// most one request. PrepareList can also set it from the cache result, or clear it when
    /// ItemType is empty.
    /// </summary>
    bool m_bTableLoading = false;
    /// <summary>
    /// Stays -1 until GetListSelectedCompleted stores the server's count. StartLoadingTable shows
    /// the loading label only above 20 entries or for TABLES, so with -1 a non-TABLES list is
    /// fetched without the label.
    /// </summary>
    int m_ListSize = -1;
    const int MINLOADINGLISTSIZE = 20;
    private const string MSGLOADING = "MSGLOADING";

    public DataDropDownValueEditor(PropertyGridLabel label, PropertyItem property)
      : base(label, property)
    {
      // Replacing null with an empty string lets the many Property.Value.ToString() calls below
      // run without a null check.
      if (property.Value == null) property.Value = string.Empty;
      this.CurrentValueMember = property.Value.ToString();
      // Takes the initial display text from the dependent property when PropertyItem reports that
      // the source's display member is held there.
      if (property.DependentProperty != null && property.DependentProperty.Value != null && PropertyItem.SourceDisplayMemberIsDependentValue(property))
      {
        this.CurrentDisplayMember = property.DependentProperty.Value.ToString();
      }
      property.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
      property.ValueError += new EventHandler<ExceptionEventArgs>(property_ValueError);
      cbo = new ComboBox();
      cbo.Visibility = Visibility.Visible;
      cbo.Margin = new Thickness(0);
      cbo.VerticalAlignment = VerticalAlignment.Center;
      cbo.HorizontalAlignment = HorizontalAlignment.Stretch;
      cbo.DropDownOpened += new EventHandler(cbo_DropDownOpened);
      cbo.GotFocus += new RoutedEventHandler(cbo_GotFocus);
      cbo.MouseEnter += new MouseEventHandler(cbo_MouseEnter);
      cbo.LostFocus += new RoutedEventHandler(cbo_LostFocus);
      cbo.SelectionChanged += new SelectionChangedEventHandler(cbo_SelectionChanged);
      // The cast yields null when the property uses another kind of editor, and
      // RegisterEventHandlers and InitializeCombo then do nothing. MyEditor must be set before
      // those two calls because both read it.
      MyEditor = Property.CustomEditorToUse as DropDownEditor;
      RegisterEventHandlers();
      InitializeCombo();
      pnl = new StackPanel();
      pnl.Children.Add(cbo);
      this.Content = pnl;
      // Runs last because ShowTextBox adds its TextBox to pnl, which exists only from the line
      // above.
      if (ReadOnly) ShowTextBox();
    }

    private void RegisterEventHandlers()
    {
      try
      {
        if (MyEditor != null)
        {
          if (MyEditor.ServiceMethod == null) MyEditor.ServiceMethod = string.Empty;
          MyEditor.PropertyChanged += new PropertyChangedEventHandler(MyEditor_PropertyChanged);
        }
      }
      catch (System.Exception ex)
      {
        Common.SendLogToServer(ex);
      }
    }

    private void MyEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // A new ItemType replaces the list unless it is FOLDERACTION or still lacks its parameters.
      // The flag is raised first so the lazy triggers do not send a second request.
      if (e.PropertyName == "ItemType" && MyEditor.ItemType != FOLDERACTION && !IncompleteItemType())
      {
        m_bTableLoading = true;
        Common.GetListData(MyEditor.ItemType, GetListDataCompleted, null);
      }
    }
    /// <summary>
    /// Starts the lazy load first. Once the drop-down has been opened, the base handling and the
    /// swap to the combo are skipped.
    /// </summary>
    protected override void OnGotFocus(RoutedEventArgs e)
    {
      LoadTableIfBotReadOnly();
      if (showingCBO) return;
      base.OnGotFocus(e);
      if (!this.ReadOnly) ShowComboBox();
    }

    /// <summary>
    /// Example: with m_ListSize 50, a cache hit returns early. A miss shows the loading label and
    /// fetches from the server. With m_ListSize 5 and a non-TABLES type, the fetch runs directly
    /// with no label.
    /// </summary>
    private void StartLoadingTable(object data)
    {
      if (!this.m_bTableLoading)
      {
        this.m_bTableLoading = true;
        if (m_ListSize > MINLOADINGLISTSIZE || (MyEditor.ItemType == TABLES))
        {
          if (Common.GetCachedListData(MyEditor.ItemType, GetListDataCompleted, null)) return;
          ShowLoadingMessage();
        }
        Common.GetListData(MyEditor.ItemType, GetListDataCompleted, null);
      }
    }

    public void LoadTable()
    {
      // Queues the load through Common.Dispatcher. An ItemType without its parameters is skipped.
      if (!IncompleteItemType()) Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(StartLoadingTable), null);
    }

    protected override void OnMouseEnter(MouseEventArgs e)
    {
      LoadTableIfBotReadOnly();
      if (showingCBO) return;
      base.OnMouseEnter(e);
      UpdateFromCanWrite();
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
      // While the drop-down is open, the pointer and focus move into its popup, so leave and
      // lost-focus handling is held back to keep the editor's state.
      if (cbo.IsDropDownOpen) return;
      base.OnMouseLeave(e);
    }

    protected override void OnLostFocus(RoutedEventArgs e)
    {
      if (cbo.IsDropDownOpen) return;
      base.OnLostFocus(e);
    }
    
    /// <summary>
    /// txt is null until ShowTextBox first runs and again after a previous ShowComboBox, so in
    /// those cases the combo is already showing and nothing is done. Otherwise it selects the entry
    /// that matches CurrentValueMember, then removes the text box so the next ShowTextBox builds a
    /// fresh one.
    /// </summary>
    private void ShowComboBox()
    {
      if (txt == null) return;
      cbo.Visibility = Visibility.Visible;
      cbo.Focus();
      for (int i = 0; i < cbo.Items.Count; i++)
      {
        DropDownItem item = cbo.Items[i] as DropDownItem;
        if (Common.StringsAreEqual(item.ValueMember.ToString(), CurrentValueMember))
        {
          cbo.SelectedIndex = i;
          break;
        }
      }
      cbo.SetValue(ToolTipService.ToolTipProperty, CurrentDisplayMember);
      txt.Visibility = Visibility.Collapsed;
      pnl.Children.Remove(txt);
      txt = null;
    }

    /// <summary>
    /// Builds the text box once and reuses it until ShowComboBox discards it. It is gray and
    /// read-only when the property cannot be written.
    /// </summary>
    private void ShowTextBox()
    {
      if (txt == null)
      {
        txt = new TextBox();
        txt.Height = 20.0;
        txt.BorderThickness = new Thickness(0);
        txt.Margin = new Thickness(0);
        txt.VerticalAlignment = VerticalAlignment.Center;
        txt.HorizontalAlignment = HorizontalAlignment.Stretch;
        txt.IsReadOnly = !this.Property.CanWrite;
        txt.Foreground = (Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray));
        pnl.Children.Add(txt);
      }
      txt.Text = CurrentDisplayMember;
      cbo.Visibility = Visibility.Collapsed;
      showingCBO = false;
    }

    /// <summary>
    /// The label is created once. Its width follows cbo.Width, and the combo is collapsed behind it
    /// with a wait cursor until HideLoadingMessage runs.
    /// </summary>
    private void ShowLoadingMessage()
    {
      if (lbl == null)
      {
        lbl = new Label{ Content = Common.GetResource(MSGLOADING),Height = 20.0, HorizontalAlignment = HorizontalAlignment.Center};
        pnl.Children.Add(lbl);
      }
      lbl.Width = cbo.Width;
      lbl.Visibility = Visibility.Visible;
      cbo.Visibility = Visibility.Collapsed;
      this.Cursor = Cursors.Wait;
    }

    /// <summary>
    /// Called from SetSelectedIndex after a list is bound. It does nothing if the label was never
    /// created.
    /// </summary>
    private void HideLoadingMessage()
    {
      if (lbl != null)
      {
        lbl.Visibility = Visibility.Collapsed;
        cbo.Visibility = Visibility.Visible;
        this.Cursor = null;
      }
    }
    /// <summary>
    /// Seeds the combo without loading the full list, except for GETLISTDATAWITHFIELDINFO, which
    /// fetches the whole list and field info at once. ServiceMethod is compared in upper case, so
    /// its casing does not matter.
    /// </summary>
    public void InitializeCombo()
    {
      if (MyEditor != null)
      {
        if (MyEditor.ServiceMethod == null) MyEditor.ServiceMethod = string.Empty;
        switch (MyEditor.ServiceMethod.ToUpper())
        {
          case "GETLISTDATAWITHFIELDINFO":
            Common.GetListDataWithFieldInfo(MyEditor.ItemType, GetListDataWithFieldInfoCompleted, null); // source bound from server.  does not support combo box edit
            break;
          default:
            if (MyEditor.ItemType == TABLES || MyEditor.ItemType == FOLDERACTION)
            {
              if (!m_bTableLoading && Property != null)
              {
                // An empty key gives one selected "none" entry. Any other key asks the server for
                // its name, and GetBookNameCompleted adds that name.
                var sKey = Property.Value.ToString();
                if (string.IsNullOrEmpty(sKey)) AddDropDownItem(null, string.Empty, Common.GetResource("STR_NONE"), true);
                else Common.GetBookName(sKey, GetBookNameCompleted, null);
              }
            }
            else if (!IncompleteItemType())
            {
              // Appends the workflow item type only while ItemType is exactly ITEMPROFILES, so
              // calling this again does not append it twice.
              if (MyEditor.ItemType == "ITEMPROFILES") MyEditor.ItemType += "|" + Common.WorkflowItemType;
              // Requests the list only if a load is already in progress.
              if (m_bTableLoading) Common.GetListData(MyEditor.ItemType, GetListDataCompleted, null);
            }
            break;
        }
      }
    }
    /// <summary>
    /// True for the bare BOOKS| prefix or PROFILEFIELDS, which gain their parameters only when the
    /// SOURCEPROPERTY handler rebuilds ItemType.
    /// </summary>
    private bool IncompleteItemType()
    {
      return (MyEditor.ItemType == DataDropDownValueEditor.BOOKSPREFIX || MyEditor.ItemType == PROFILEFIELDS);
    }

    private void GetBookNameCompleted(BookName result)
    {
      // Drops a reply whose key no longer matches the value, for example after the value changed
      // while the request was pending.
      if (result.BookKey == Property.Value.ToString()) AddDropDownItem(null, result.BookKey, result.Name, true);
    }

    /// <summary>
    /// The editor counts as read-only when the property is either unwritable or flagged ReadOnly.
    /// The setter writes and refreshes only on a real change.
    /// </summary>
    private bool ReadOnly
    {
      get { return !Property.CanWrite || Property.ReadOnly; }
      set {  if (Property.ReadOnly != value) { Property.ReadOnly = value; UpdateFromCanWrite(); } }
    }
    /// <summary>
    /// A writable property gets the combo and a queued PrepareList, so at least the current entry
    /// is shown without a full load.
    /// </summary>
    protected void UpdateFromCanWrite()
    {
      if (!this.ReadOnly)
      {
        ShowComboBox();
        Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(PrepareList), null);
      }
      else ShowTextBox();
    }
    private void WriteDebug(string sMethod)
    {
    }
    /// <summary>
    /// An empty ItemType clears the loading flag and stops. A cache hit sets the flag and binds the
    /// whole list. Otherwise the current entry is seeded and only the selected value is requested,
    /// whose reply also sets m_ListSize.
    /// </summary>
    private void PrepareList(object data)
    {
      if (string.IsNullOrEmpty(MyEditor.ItemType))
      {
        m_bTableLoading = false;
        return;
      }
      WriteDebug("PrepareList");
      if (!m_bTableLoading)
        m_bTableLoading = Common.GetCachedListData(MyEditor.ItemType, this.GetListDataCompleted, null);
      if (!m_bTableLoading)
      {
        if (!string.IsNullOrEmpty(CurrentDisplayMember) && !string.IsNullOrEmpty(CurrentValueMember) &&
          Property.DependentProperty != null && PropertyItem.SourceDisplayMemberIsDependentValue(this.Property))
          AddDropDownItem(null, CurrentValueMember, CurrentDisplayMember, true);
        Common.GetListSelected(MyEditor.ItemType, this.CurrentValueMember, GetListSelectedCompleted, null, true);
      }
    }

    public void ShowSelectedValue()
    {
      if (!IncompleteItemType()) Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(PrepareList), null);
    }

    protected void UpdatePropertyValue(object changedValue)
    {
      // Ignores a null selection, such as the one raised when SelectedIndex is set to -1.
      DropDownItem changeditem = changedValue as DropDownItem;
      if (changeditem != null && changeditem.ValueMember != null)
      {
        try
        {
          Property.Value = changeditem.ValueMember;
          CurrentDisplayMember = changeditem.DisplayMember;
          CurrentValueMember = changeditem.ValueMember.ToString();
          // An empty value keeps its display text only when that text equals NONE, so a stale name
          // is not left behind.
          if (string.IsNullOrEmpty(CurrentValueMember) && !Common.StringsAreEqual(CurrentDisplayMember, "NONE")) CurrentDisplayMember = string.Empty;
          if (!string.IsNullOrEmpty(MyEditor.DependentPropertyName) && Property.DependentProperty != null)
          {
            Property.DependentProperty.SourcePropertyChanged(Property, changeditem);
            // For sub-workflow links, SubWorkflowItemKey in the link grid is notified of a BookKey
            // change as well.
            if (MyEditor.DependentPropertyName == "BookKey" && PropertyGrid.SelectedLinkObject is WorkflowSubWorkflowLink)
            {
              PropertyItem sp = PropertyGrid.WFLinkPGrid["SubWorkflowItemKey"];
              if (sp != null) sp.SourcePropertyChanged(Property, changeditem);
            }
          }
          cbo.SetValue(ToolTipService.ToolTipProperty, CurrentDisplayMember);
        }
        catch (System.Exception ex)
        {
          Common.SendLogToServer(ex);
        }
      }
    }
    private void GetListDataCompleted(ListData data)
    {
      // Drops replies for a different ItemType, which can arrive after ItemType has changed while
      // a request was pending.
      if (data.ListType == MyEditor.ItemType)
      {
        WriteDebug("GetListDataCompleted");
        Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(ProcessListData), data);
      }
    }

    private void ProcessListData(object data)
    {
      WriteDebug("ProcessListData");
      if (data is ListData) SetSource(((ListData)data).DropDownItems());
    }

    private void GetListSelectedCompleted(ListSelected data)
    {
      if (data.ListType == MyEditor.ItemType)
      {
        // The pipes make this a whole-name match: HANDLERKEY becomes |HANDLERKEY|, which is found,
        // while KEY becomes |KEY|, which is not. These properties show the "none" resource when
        // they have no value.
        if (string.IsNullOrEmpty(data.SelectedValue) && string.IsNullOrEmpty(Property.Value.ToString()) &&
          ("|STATUSTABLEKEY|RESULTTABLEKEY|STATUSTABLEVALUEITEMKEY|RESULTVALUEITEMKEY|ACTIONCODEKEY|HANDLERFIELD|HANDLERKEY|").IndexOf("|" + Property.Name.ToUpper() + "|") >= 0)
        {
          data.SelectedDisplayMember = Common.GetResource("STR_NONE");
        }
        // Inserts the server's entry at the top and selects it, unless the first entry already has
        // that value.
        AddDropDownItem(null, data.SelectedValue, data.SelectedDisplayMember, true);
        m_ListSize = data.ListSize;
      }
    }

    private void GetListDataWithFieldInfoCompleted(DropDownFieldInfo result)
    {
      try
      {
        SetSource(result.DropDownItems);
        MyEditor.Context = result.Fields;
      }
      catch (System.Exception ex)
      {
        Common.SendLogToServer(ex);
      }
    }
    /// <summary>
    /// A null or empty list is ignored, so the seeded entry stays.
    /// </summary>
    private void SetSource(ObservableCollection<DropDownItem> Items)
    {
      try
      {
        WriteDebug("SetSource");
        if (Items != null && Items.Count > 0)
        {
          cbo.DisplayMemberPath = "DisplayMember";
          cbo.SelectedValuePath = "ValueMember";
          cbo.ItemsSource = Items;
          // need this to force the combo box to choose the right value on load
          cbo.UpdateLayout();
          if (SetSelectedIndex(Items))
          {
            CurrentDisplayMember = Items[cbo.SelectedIndex].DisplayMember;
            if (txt != null) txt.Text = Items[cbo.SelectedIndex].DisplayMember;
            if (Property.DependentProperty != null && Property.DependentProperty.SourcePropertyItem == Property) 
              Property.DependentProperty.SourcePropertyChanged(Property, Items[cbo.SelectedIndex]);
          }
          else
          {
            if (("|STATUSTABLEKEY|RESULTTABLEKEY|STATUSTABLEVALUEITEMKEY|RESULTVALUEITEMKEY|ACTIONCODEKEY|HANDLERFIELD|").IndexOf("|" + Property.Name.ToUpper() +"|") >=0)
            {
              // For the listed names, a single-entry list is kept as it is when a value exists.
              // Otherwise a selected "none" entry is put at the top. HANDLERKEY is not in this
              // list.
              if (!string.IsNullOrEmpty(Property.Value.ToString()) && Items.Count == 1) return;
              AddDropDownItem(Items, string.Empty, Common.GetResource("STR_NONE"), true);
            }
            if (Common.StringsAreEqual(Property.Name, "USERROLEKEY"))
            {
              string sUserRoleName = PropertyGrid.SelectedLinkObject.LinkHandling.UserRoleName;
              // When the link's user role is not in the list, the list is replaced by that one
              // role, keyed PARTNERUSERROLE| plus its key, and the combo is disabled so it cannot
              // change.
              if (!string.IsNullOrEmpty(sUserRoleName) && Items.Where(i => i.DisplayMember == sUserRoleName).ToList().Count == 0)
              {
                DropDownItem item = new DropDownItem();
                string Key = "PARTNERUSERROLE|" + PropertyGrid.SelectedLinkObject.LinkHandling.UserRoleKey.ToString();
                item.DisplayMember = sUserRoleName;
                item.ValueMember = Key;
                Items.Clear();
                Items.Insert(0, item);
                cbo.SelectedValue = Key;
                cbo.IsEnabled = false;
                ShowComboBox();
              }
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        Common.SendLogToServer(ex);
      }
    }

    /// <summary>
    /// Passing a null list binds a new collection to the combo, replacing what it showed, and
    /// returns it. With bSelect, an entry whose value equals the first entry's is not added twice,
    /// and a new entry goes to the top and is selected. Selecting it raises SelectionChanged, which
    /// writes the value back.
    /// </summary>
    private ObservableCollection<DropDownItem> AddDropDownItem(ObservableCollection<DropDownItem> list, string sValue, string sDisplay, bool bSelect = true)
    {
      try
      {
        if (list == null)
        {
          list = new ObservableCollection<DropDownItem>();
          cbo.DisplayMemberPath = "DisplayMember";
          cbo.SelectedValuePath = "ValueMember";
          cbo.ItemsSource = list;
        }
        else if (bSelect && list.Count > 0 && Common.StringsAreEqual(sValue, list[0].ValueMember.ToString())) return list;
        DropDownItem item = new DropDownItem();
        item.DisplayMember = sDisplay;
        item.ValueMember = sValue;
        if (bSelect)
        {
          list.Insert(0, item);
          cbo.SelectedItem = item;
        }
        else list.Add(item);
      }
      catch (System.Exception ex)
      {
        Common.SendLogToServer(ex);
      }
      return list;
    }

    private void property_ValueError(object sender, ExceptionEventArgs e)
    {
      MessageBox.Show(e.EventException.Message);
    }
    void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Property names are compared in upper case, so their casing does not matter.
      switch (e.PropertyName.ToUpper())
      {
        case "VALUE":
          CurrentValueMember = Property.Value.ToString();
          // An empty value clears the selection and text. Any other value is searched for in the
          // current items.
          if (string.IsNullOrEmpty(Property.Value.ToString()))
          {
            CurrentDisplayMember = string.Empty;
            cbo.SelectedIndex = -1;
            if (txt != null) txt.Text = string.Empty;
          }
          else SetSelectedIndex();
          break;
        case "CANWRITE":
          UpdateFromCanWrite();
          break;
        case "CUSTOMEDITORTOUSE":
          if (txt != null) txt.Text = string.Empty;
          // Removing a new delegate instance works because C# delegate equality compares target
          // and method. This detaches the old editor before the new one is wired.
          if (MyEditor != null) MyEditor.PropertyChanged -= new PropertyChangedEventHandler(MyEditor_PropertyChanged);
          MyEditor = Property.CustomEditorToUse as DropDownEditor;
          RegisterEventHandlers();
          InitializeCombo();
          break;
        case "READONLY":
          UpdateFromCanWrite();
          if (txt != null) { txt.Text = string.Empty; txt.IsReadOnly = Property.ReadOnly; }
          if (Label != null) Label.IsEnabled = !Property.ReadOnly;
          if (cbo != null) cbo.IsEnabled = !Property.ReadOnly;
          break;
        case "SOURCEPROPERTY":
          // Builds a new ItemType from the source's selection. Example: BookKey with BookType
          // value X gives BOOKS|X|DD, and SubWorkflowItemKey with CASES gives
          // WORKFLOW|FOLDER|SUBWORKFLOWDECISIONS|.
          if (Property.SourcePropertyItem != null && Property.SourcePropertySelection != null)
          {
            string sValueMember = Property.SourcePropertySelection.ValueMember.ToString();
            if (!string.IsNullOrEmpty(sValueMember))
            {
              string NewItemType = null;
              switch (Property.Name)
              {
                case "FieldToChange":
                  NewItemType = "PROFILEFIELDS|" + sValueMember + "|GETTABLEKEY";
                  ShowSelectedValue();
                  break;
                case "BookKey":
                  if (Property.SourcePropertyItem.Name == "BookType") NewItemType = DataDropDownValueEditor.BOOKSPREFIX + sValueMember + "|DD";
                  break;
                case "StatusTableValueItemKey":
                  if (!string.IsNullOrEmpty(sValueMember))
                  {
                    NewItemType = "TABLEVALUES|" + sValueMember + "|0";
                    this.ReadOnly = false;
                  }
                  else
                  {
                    NewItemType = "TABLEVALUES";
                    this.ReadOnly = true;
                  }
                  break;
                case "SubWorkflowItemKey":
                  switch (sValueMember)
                  {
                    case "CASES": sValueMember = "FOLDER"; break;
                    case "CASEDOC": sValueMember = "DOCUMENT"; break;
                  }
                  NewItemType = "WORKFLOW|" + sValueMember + "|SUBWORKFLOWDECISIONS|";
                  break;
              }
              // Assigns only a different ItemType, so an unchanged source does not cause a reload
              // through MyEditor_PropertyChanged.
              if (NewItemType != null && NewItemType != this.MyEditor.ItemType) this.MyEditor.ItemType = NewItemType;
            }
          }
          break;
      }
    }

    /// <summary>
    /// Searches the items passed in, or cbo.Items when none are given. Either way the loop bound is
    /// cbo.Items.Count, which matches because SetSource binds the same collection first.
    /// </summary>
    private bool SetSelectedIndex(ObservableCollection<DropDownItem> items = null)
    {
      WriteDebug("SetSelectedIndex");
      bool found = false;
      string sSelectedValue = Property.Value.ToString();
      if (!string.IsNullOrEmpty(sSelectedValue))
      {
        if (MyEditor.ItemType.StartsWith(DataDropDownValueEditor.BOOKSPREFIX))
        {
          // Book lists are searched from the end, so entries inserted at index 0 are tried last.
          for (int i = cbo.Items.Count-1; i >= 0;i-- )
          {
            if (SelectMatching(sSelectedValue, items, i))
            {
              found = true;
              break;
            }
          }
        }
        else
        {
          WriteDebug("SetSelectedIndex: search for " + sSelectedValue);
          for (int i = 0; i < cbo.Items.Count; i++)
          {
            if (SelectMatching(sSelectedValue, items, i))
            {
              WriteDebug("SetSelectedIndex: found " + i.ToString());
              found = true;
              break;
            }
          }
        }
      }
      else if(MyEditor.ItemType == "BOOKTYPE" && MyEditor.DependentPropertyName == "BookKey" && PropertyGrid.SelectedLinkObject is WorkflowSubWorkflowLink)
      {
        // must be create new subworkflow called from a link, so take the first type which will be Document
        cbo.SelectedIndex = 0;
        found = true;
      }
      // No match leaves nothing selected. The loading label is hidden on every path.
      if (!found) cbo.SelectedIndex = -1;
      HideLoadingMessage();
      return found;
    }
    /// <summary>
    /// Matches on the value, or on the display text when Common.IsItemKeyValue accepts the entry's
    /// value, for stored values that hold a name instead of a key.
    /// </summary>
    private bool SelectMatching(string sSelectedValue, ObservableCollection<DropDownItem> items, int i)
    {
      DropDownItem item = items == null ? cbo.Items[i] as DropDownItem : items[i];
      string sValue = item.ValueMember.ToString();
      if (Common.StringsAreEqual(sValue, sSelectedValue))
      {
        cbo.SelectedIndex = i;
        return true;
      }
      else if(Common.IsItemKeyValue(sValue) && Common.StringsAreEqual(item.DisplayMember, sSelectedValue))
      {
        cbo.SelectedIndex = i;
        return true;
      }
      return false;
    }

    private void cbo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The selected item is handed to Common.Dispatcher instead of being written here.
      Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(UpdatePropertyValue), cbo.SelectedItem);
    }

    private void cbo_GotFocus(object sender, RoutedEventArgs e)
    {
      LoadTableIfBotReadOnly();
    }

    private void cbo_MouseEnter(object sender, MouseEventArgs e)
    {
      LoadTableIfBotReadOnly();
    }

    private void LoadTableIfBotReadOnly()
    {
      // Loads only for an editable property with no request pending and a complete ItemType.
      if (!this.ReadOnly && !m_bTableLoading && !IncompleteItemType()) Common.Dispatcher.Dispatch(new Dispatcher.DispatcherAction(StartLoadingTable), null);
    }

    void cbo_DropDownOpened(object sender, EventArgs e)
    {
      showingCBO = true;
    }

    private void cbo_LostFocus(object sender, RoutedEventArgs e)
    {
      // Falls back to the text box only when the drop-down is closed and the property cannot be
      // written.
      if (this.cbo.IsDropDownOpen || this.Property.CanWrite) return;
      this.ShowTextBox();
    }
  }
}
