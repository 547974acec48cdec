/*
 * A property-grid editor that shows a property's value as text and, when it gets focus or the
 * mouse enters it for a writable property, swaps the text box for a combo-style tree filled
 * asynchronously from the designer service. The constructor subscribes to the service's completion
 * events, starts the fetch, and begins in text mode. Picking a non-placeholder node writes its
 * value member into the property and, when configured, its display text into the dependent
 * property; any other node opens the drop-down. Completion handlers fill either the root or a
 * node's children, then refresh the text from the root item whose value matches.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class TreeViewValueEditor : ValueEditorBase
    {
        /// <summary>
        /// TBProperty is null while the tree is showing; ShowTreeView and ShowTextBox use that null
        /// as the mode flag.
        /// </summary>
        private TextBox TBProperty;
        private CBTreeView CBTree;
        private bool showingCBO;
        private StackPanel pnl;
        private TreeViewEditor MyEditor;

        /// <summary>
        /// CurrentValueMember holds the property value as text, and CurrentDisplayMember holds the
        /// display text shown in the text box.
        /// </summary>
        private string CurrentValueMember = string.Empty;
        private string CurrentDisplayMember = string.Empty;

        public TreeViewValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            // Null becomes an empty string so the ToString calls below and in the change handler
            // have a value. This assignment goes through the PropertyItem setter, which may write
            // it to the instance.
            if (property.Value == null)
                property.Value = string.Empty;

            CurrentValueMember = property.Value.ToString();

            property.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            property.ValueError += new EventHandler<ExceptionEventArgs>(property_ValueError);

            // These handlers sit on the shared service proxy, so each completion reaches every
            // editor subscribed to it; the handlers decide from UserState where the result
            // belongs.
            Common.ServiceProxy.GetTreeViewItemsCompleted -= new EventHandler<GetTreeViewItemsCompletedEventArgs>(ServiceProxy_GetTreeViewItemsCompleted);
            Common.ServiceProxy.GetTreeViewItemsCompleted += new EventHandler<GetTreeViewItemsCompletedEventArgs>(ServiceProxy_GetTreeViewItemsCompleted);

            Common.ServiceProxy.GetCaseTypeTreeViewItemsCompleted -= new EventHandler<GetCaseTypeTreeViewItemsCompletedEventArgs>(ServiceProxy_GetCaseTypeTreeViewItemsCompleted);
            Common.ServiceProxy.GetCaseTypeTreeViewItemsCompleted += new EventHandler<GetCaseTypeTreeViewItemsCompletedEventArgs>(ServiceProxy_GetCaseTypeTreeViewItemsCompleted);

            // create tree view
            this.CBTree = new CBTreeView()
            {
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0),
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };
            this.CBTree.TVMain.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(TVMain_SelectedItemChanged);

            // MyEditor is null when the custom editor is not a TreeViewEditor, and then
            // InitializeTreeView requests nothing.
            this.MyEditor = this.Property.CustomEditorToUse as TreeViewEditor;

            InitializeTreeView();

            this.pnl = new StackPanel();
            this.pnl.Children.Add(this.CBTree);

            // The dependent property's value gives the initial display text; ToString is called on
            // it, so it must be non-null here.
            if (this.Property.DependentProperty != null)
                this.CurrentDisplayMember = this.Property.DependentProperty.Value.ToString();

            // Set the content
            this.Content = pnl;

            // Properties start in text mode.
            ShowTextBox();
        }

        /// <summary>
        /// Nodes with no value member, or marked as placeholders, are not taken as values; choosing
        /// one opens the drop-down instead. After a valid choice, a property that is not writable
        /// goes back to text mode.
        /// </summary>
        void TVMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue != null)
            {
                var item = e.NewValue as CustomTreeViewItem;

                if (MyEditor != null)
                    MyEditor.ItemType = item.ItemType;

                if (item.ValueMember != null && !item.IsPlaceholder)
                {
                    // UpdatePropertyValue assigns the same value again, and that second assignment
                    // usually stops at the setter's equality check.
                    Property.Value = item.ValueMember;
                    CurrentDisplayMember = item.DisplayMember;

                    UpdatePropertyValue(e.NewValue);
                    if (!this.Property.CanWrite)
                        ShowTextBox();

                }
                else if (CBTree.CBMain.IsDropDownOpen == false)
                {
                    CBTree.CBMain.IsDropDownOpen = true;
                }
            }
        }

        /// <summary>
        /// Copies the chosen node into the property and the cached members. The dependent property
        /// gets the display text only when the TreeViewEditor names a dependent property and the
        /// item has one linked.
        /// </summary>
        protected void UpdatePropertyValue(object changedValue)
        {
            var selectedItem = changedValue as CustomTreeViewItem;
            
            Property.Value = selectedItem.ValueMember;
            CurrentDisplayMember = selectedItem.DisplayMember;
            CurrentValueMember = selectedItem.ValueMember.ToString();

            if (this.MyEditor != null && !string.IsNullOrEmpty(this.MyEditor.DependentPropertyName) && Property.DependentProperty != null)
            {
                Property.DependentProperty.Value = CurrentDisplayMember;
            }
        }

        void ServiceProxy_GetTreeViewItemsCompleted(object sender, GetTreeViewItemsCompletedEventArgs e)
        {
            // Failed calls are dropped and the tree stays as it was.
            if (e.Error != null)
                return;

            // A UserState of this editor marks a request from its InitializeTreeView. Otherwise the
            // state carries the node whose children were requested, and the result is attached to
            // that node.
            if (object.ReferenceEquals(e.UserState, this))
            {
                this.CBTree.TVMain.ItemsSource = e.Result;
            }
            else if (e.UserState is CallBackContext)
            {
                ((e.UserState as CallBackContext).Caller as CustomTreeViewItem).ChildItems = e.Result;
            }
            // Layout and text are refreshed after every successful completion, even one whose
            // UserState belongs to another editor.
            UpdateLayouts();
       }

        void ServiceProxy_GetCaseTypeTreeViewItemsCompleted(object sender, GetCaseTypeTreeViewItemsCompletedEventArgs e)
        {
            if (e.Error != null)
                return;

            // Case-type requests from InitializeTreeView carry no state, so null means a root
            // load, which every subscribed editor applies. Any other state is taken as a
            // CallBackContext whose Caller is the node being filled.
            if (e.UserState == null)
            {
                this.CBTree.TVMain.ItemsSource = e.Result;
            }
            else
            {
                ((e.UserState as CallBackContext).Caller as CustomTreeViewItem).ChildItems = e.Result;
            }
            UpdateLayouts();
        }

        /// <summary>
        /// Refreshes the tree's layout, then works out the display text again from the loaded
        /// items.
        /// </summary>
        private void UpdateLayouts()
        {
            this.CBTree.TVMain.UpdateLayout();
            this.CBTree.UpdateLayout();
            UpdateTextbox();
        }

        /// <summary>
        /// ExclusiveDocumentFolderBooks picks the case-type query. Otherwise the general query is
        /// scoped by ParentKey and carries this editor as UserState, so its completion is
        /// recognised as this editor's root load.
        /// </summary>
        public void InitializeTreeView()
        {
            if (MyEditor != null)
            {
                // is it for case types or docs + folders
                if (!MyEditor.ExclusiveDocumentFolderBooks)
                    Common.ServiceProxy.GetTreeViewItemsAsync(string.Empty,MyEditor.ParentKey, this);
                else
                    Common.ServiceProxy.GetCaseTypeTreeViewItemsAsync();
            }
        }

        void property_ValueError(object sender, ExceptionEventArgs e)
        {
        }

        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names are matched upper-cased. Value changes resync the text, and Property.Value
            // must then be non-null because ToString is called on it. ReadOnly changes restore the
            // display text and lock state while the text box exists.
            switch (e.PropertyName.ToUpper())
            {
                case "VALUE":
                    this.CurrentValueMember = Property.Value.ToString();
                    UpdateTextbox();
                    break;

                case "READONLY":
                    if (this.TBProperty != null)
                    {
                        this.TBProperty.Text = CurrentDisplayMember;
                        this.TBProperty.IsReadOnly = this.Property.ReadOnly;
                    }
                    break;
            }
        }
        
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            if (showingCBO)
                return;

            base.OnGotFocus(e);

            // Only writable properties switch to tree mode when focused; read-only ones stay as
            // text.
            if (Property.CanWrite)
                ShowTreeView();
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            if (showingCBO)
                return;

            base.OnMouseEnter(e);
            
            if (Property.CanWrite)
                ShowTreeView();
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            // While the drop-down is open, mouse-leave and lost-focus are swallowed, so base
            // handling does not run while the user picks from the popup.
            if (this.CBTree.IsDropDownOpen == true)
            {
                return;
            }
            base.OnMouseLeave(e);
        }
        
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (this.CBTree.IsDropDownOpen == true)
            {
                return;
            }
            base.OnLostFocus(e);
        }

        private void ShowTreeView()
        {
            // Does nothing in tree mode. The text box is removed and dropped, so ShowTextBox
            // builds a fresh one next time.
            if (TBProperty == null)
                return;

            CBTree.Visibility = Visibility.Visible;
            CBTree.Focus();

            if (TBProperty != null)
            {
                // Hide the textbox
                TBProperty.Visibility = Visibility.Collapsed;
                pnl.Children.Remove(this.TBProperty);
                this.TBProperty = null;
            }
        }

        private void ShowTextBox()
        {
            // A new text box is built each time text mode is entered; properties that are not
            // writable get gray text and a locked box.
            if (TBProperty != null)
                return;

            TBProperty = new TextBox();
            TBProperty.Height = 20;
            TBProperty.BorderThickness = new Thickness(0);
            TBProperty.Margin = new Thickness(0);
            TBProperty.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            TBProperty.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            TBProperty.IsReadOnly = !Property.CanWrite;
            TBProperty.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
            this.TBProperty.Text = CurrentDisplayMember.ToString();

            pnl.Children.Add(TBProperty);

            CBTree.Visibility = Visibility.Collapsed;
            showingCBO = false;
        }

        private void UpdateTextbox()
        {
            // Only top-level items are searched, and value members are compared as strings through
            // Common.StringsAreEqual; for example, value "12" matches a root item whose
            // ValueMember is 12. When nothing matches, CurrentDisplayMember keeps its previous
            // text.
            CustomTreeViewItem item = null;

            for (int i = 0; i < CBTree.TVMain.Items.Count; i++)
            {
                item = CBTree.TVMain.Items[i] as CustomTreeViewItem;
                if (item != null && item.ValueMember != null && Common.StringsAreEqual(item.ValueMember.ToString(), this.Property.Value.ToString()))
                {
                    CurrentDisplayMember = item.DisplayMember.ToString();
                    break;
                }
            }

            if (TBProperty != null)
                TBProperty.Text = CurrentDisplayMember;
        }
    }
}
