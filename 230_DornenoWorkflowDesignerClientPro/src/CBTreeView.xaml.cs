/*
 * Shows a tree view inside a ComboBox drop-down and always keeps one fixed combo item, CBIDefault,
 * selected, using its text to show the chosen node. Tree selection sets KeepDropDownOpen, and
 * closing the drop-down reads and then clears that flag. Choosing a placeholder node or one
 * without a value therefore reopens the list at once. Expanding a node that has exactly one child
 * entry sends an asynchronous request to the service to load its children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Dorneno.Workflow.Designer.Client.WFDesignerService;


namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public partial class CBTreeView
    {
        public bool KeepDropDownOpen { get; set; }
        public CBTreeView()
        {
            InitializeComponent();
            this.KeepDropDownOpen = false;
        }
        #region Public Properties
        public bool IsDropDownOpen
        {
            get
            {
                return CBMain.IsDropDownOpen;
            }
        }
        #endregion

        #region Private Methods

        private void TVMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue != null)
            {
                CustomTreeViewItem item = e.NewValue as CustomTreeViewItem;
                // A node counts as a real choice only when it has a ValueMember and is not a
                // placeholder.
                if ((item != null) && (item.ValueMember != null) && (!item.IsPlaceholder))
                {
                    // The combo never selects anything else; only CBIDefault's content changes to
                    // the node's display text.
                    this.CBMain.SelectedItem = this.CBIDefault;
                    this.CBIDefault.Content = item.DisplayMember;
                    this.KeepDropDownOpen = false;
                }
                else
                    this.KeepDropDownOpen = true;
            }
        }

        private void CBMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.CBIDefault != null)
            {
                // Puts CBIDefault back whenever any other item gets selected.
                if (this.CBMain.SelectedItem != this.CBIDefault)
                    this.CBMain.SelectedItem = this.CBIDefault;
            }

        }

        private void ExpanderButton_Click(object sender, RoutedEventArgs e)
        {
            CustomTreeViewItem element = (sender as System.Windows.Controls.Primitives.ToggleButton).DataContext as CustomTreeViewItem;
            CallBackContext context = new CallBackContext();
            context.Caller = element;
            // The node travels as Caller in the context. The prefix picks the kind of load: a
            // ValueMember of 42 with neither flag set gives "BOOKS|42".
            if (element.HasChild && element.ChildItems.Count == 1)
            {
                if (element.LoadExclusiveDocumentBooks)
                    Common.ServiceProxy.GetTreeViewItemsAsync(string.Empty, "EXCLUSIVEDOCBOOKS|" + element.ValueMember.ToString(), context);
                else if (element.LoadExclusiveDocumentFolderBooks)
                    Common.ServiceProxy.GetTreeViewItemsAsync(string.Empty, "EXCLUSIVEDOCUMENTFOLDERBOOKS|" + element.ValueMember.ToString(), context);
                else
                    Common.ServiceProxy.GetTreeViewItemsAsync(string.Empty, "BOOKS|" + element.ValueMember.ToString(), context);
            }
        }

        private void CBMain_DropDownClosed(object sender, EventArgs e)
        {
            // Reopens the list if the last tree pick was not a real choice, then clears the flag
            // so the next close is final.
            this.CBMain.IsDropDownOpen = this.KeepDropDownOpen;
            this.KeepDropDownOpen = false;
            this.CBMain.UpdateLayout();
        }


        #endregion
    }
}
