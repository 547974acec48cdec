/*
 * Edits an enum-typed property through a combo box whose entries show localized labels.
 * InitializeCombo passes the enum's values to LoadItems, which labels each one and drops entries
 * that ValidateDropDownItem rejects. A read-only text box shows the same label, and hovering over
 * a writable property swaps it for the combo box. Picking an entry writes its enum value back to
 * the property, while ReadOnly changes on the item are mirrored onto the text box, label and combo
 * box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using System.Xml.Serialization;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Collections;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Converters;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class EnumValueEditor : ComboBoxEditorBase
    {
        public EnumValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(property_PropertyChanged);
        }

        private void property_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Upper-casing makes the property-name match case-insensitive.
            switch (e.PropertyName.ToUpper())
            {
                case "READONLY":
                    if (txt != null)
                        txt.IsReadOnly = Property.ReadOnly;
                    if (Label != null)
                        Label.IsEnabled = !Property.ReadOnly;
                    if (cbo != null)
                        cbo.IsEnabled = !Property.ReadOnly;
                    break;

            }
        }

        public override void InitializeCombo()
        {
            LoadItems(EnumHelper.GetValues(Property.PropertyType));
        }

        protected override void LoadItems(IEnumerable<object> items)
        {
            ObservableCollection<DropDownItem> myItems = new ObservableCollection<DropDownItem>();
            DropDownItem item = null;
            string myResourceString = string.Empty;
            foreach (object obj in items)
            {
                item = new DropDownItem();
                // For a value named Pending the key is "ENUM_PENDING"; if the lookup result is
                // empty, the label falls back to "Pending".
                myResourceString = Common.GetResource("ENUM_" + obj.ToString().ToUpper());
                if(string.IsNullOrEmpty(myResourceString))
                    myResourceString = obj.ToString();
                item.DisplayMember = myResourceString;
                item.ValueMember = obj;
                // The item is always built, but only entries that pass the filter reach the list.
                if(ValidateDropDownItem(obj))
                    myItems.Add(item);
            }
            // The display and value paths name DropDownItem properties, so the combo shows the
            // label while SelectedValue yields the enum value itself.
            cbo.DisplayMemberPath = "DisplayMember";
            cbo.SelectedValuePath = "ValueMember";
            cbo.ItemsSource = myItems;
            // Layout is updated after the items are assigned so the current value can be matched
            // against them.
            cbo.UpdateLayout();
            if (currentValue != null)
                Common.TrySetSelectedValue(cbo, currentValue);

            UpdateFromCanWrite();
        }

        private bool ValidateDropDownItem(object item)
        {
            bool val = true;
            try
            {
                // DistributionTypes.INTERN is hidden only when the grid's selected link is a
                // WorkflowDecisionLink; every other value, and every other enum type, is kept.
                if ((item is DistributionTypes) && (PropertyGrid.SelectedLinkObject is WorkflowDecisionLink))
                {
                    if (((DistributionTypes)item) == DistributionTypes.INTERN)
                        val = false;
                }
            }
            catch
            {
                // If the check throws, the item is kept rather than hidden.
                val = true;
            }
            return val;
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            // Returns early while the combo box is already showing so repeated enter events do not
            // rebuild it.
            if (showingCBO) return;
            base.OnMouseEnter(e);
            if (Property.CanWrite)
            {
                ShowComboBox();          
            } 
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {            
            // While the drop-down list is open the leave event is not passed to the base class, so
            // the combo box stays in place while the user picks from it.
            if (cbo.IsDropDownOpen)
                return;
            base.OnMouseLeave(e);
        }

        #region EVENTS
        protected override void ValueSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                DropDownItem item = (DropDownItem)cbo.SelectedItem;
                if (item != null)
                {
                    // ValueMember holds the enum value, not its localized label; the label becomes
                    // the tooltip instead.
                    Property.Value = item.ValueMember;
                    cbo.SetValue(ToolTipService.ToolTipProperty, item.DisplayMember);
                }
            }
            catch { }
        }
        #endregion

        protected override void ShowTextBox()
        {
            base.ShowTextBox();
            // Uses the same resource-key rule as LoadItems so the text matches the combo box
            // entry.
            string myResourceString = Common.GetResource("ENUM_" + Property.Value.ToString().ToUpper());
            if (string.IsNullOrEmpty(myResourceString))
                myResourceString = Property.Value.ToString();
            txt.Text = myResourceString;
            txt.IsReadOnly = !Property.CanWrite;
            txt.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
        }

        protected override void ShowComboBox()
        {
            base.ShowComboBox();
            DropDownItem myItem = null;
            for (int i=0; i < cbo.Items.Count; i++)
            {
                myItem = cbo.Items[i] as DropDownItem;
                // Matching compares the string forms of the enum values; if none matches, the
                // selection is left as it was.
                if (Common.StringsAreEqual(myItem.ValueMember.ToString(), Property.Value.ToString()))
                {
                    cbo.SelectedIndex = i;
                    cbo.SetValue(ToolTipService.ToolTipProperty, myItem.DisplayMember);
                    break;
                }
            }
        }
    }
}
