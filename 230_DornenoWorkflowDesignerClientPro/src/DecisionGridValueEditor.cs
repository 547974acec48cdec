/*
 * Builds a property-grid row editor for a decision-link property. It shows a read-only text box
 * and, when the property already has a value, a "..." button that opens a DecisionsGrid window for
 * the custom editor's DecisionLink. While the property is writable, text changes are written
 * straight back to Property.Value. The editor listens to the property's PropertyChanged event to
 * rewire and recolor the text box when CanWrite changes, and to recompute the button state when
 * ReadOnly changes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class DecisionGridValueEditor : ValueEditorBase
    {
        private TextBox TBProp;
        private Grid GridProp;
        /// <summary>
        /// Stays null when the property had no value at construction, so every use checks it first.
        /// </summary>
        private Button BtnProp;

        public DecisionGridValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            Property.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            Property.ValueError += new EventHandler<ExceptionEventArgs>(property_ValueError);
            GridProp = new Grid();
            // Column 0 holds the text box and column 1 the button; without a button the text box
            // spans both columns.
            GridProp.ColumnDefinitions.Add(new ColumnDefinition());
            GridProp.ColumnDefinitions.Add(new ColumnDefinition());
            GridProp.Height = 20;
            base.Content = GridProp;

            TBProp = new TextBox();
            TBProp.IsReadOnly = true;
            // Gray text marks a property that cannot be written.
            TBProp.Foreground = (Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray));
            TBProp.BorderThickness = new Thickness(0);
            TBProp.Margin = new Thickness(0);
            TBProp.SetValue(Grid.ColumnProperty, 0);
            if (Property.CanWrite)
                TBProp.TextChanged += new TextChangedEventHandler(TBProp_TextChanged);
            GridProp.Children.Add(TBProp);
            // The button is created only from the value present at construction; a value set later
            // does not add one.
            if (property.Value != null)
            {
                BtnProp = new Button() { Content = "..." };
                BtnProp.Click += new RoutedEventHandler(BtnProp_Click);
                BtnProp.Margin = new Thickness(1);
                BtnProp.SetValue(Grid.ColumnProperty, 1);
                DecisionGridEditor deciGridEditor = Property.CustomEditorToUse as DecisionGridEditor;
                WorkflowAutomaticDecisionLink decisionlink = deciGridEditor.DecisionLink;
                // A link with an empty ItemProfileKey disables the button, while a null link
                // leaves it enabled.
                if (decisionlink != null && String.IsNullOrEmpty(decisionlink.ItemProfileKey))
                    BtnProp.IsEnabled = false;
                GridProp.Children.Add(BtnProp);
                // The button column is fixed at 20 wide and the text column takes the rest.
                GridProp.ColumnDefinitions[1].Width = new System.Windows.GridLength(20);

            }
            else
                Grid.SetColumnSpan(TBProp, 2);
            // Focus on the editor is passed to the button when one exists.
            base.GotFocus += new RoutedEventHandler(DecisionGridEditor_GotFocus);
        }

        private void DecisionGridEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            if (BtnProp != null)
                BtnProp.Focus();
        }

        void TBProp_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Property.CanWrite)
            {
                // Each text change writes immediately; there is no separate commit step.
                Property.Value = TBProp.Text;
            }
        }

        void BtnProp_Click(object sender, RoutedEventArgs e)
        {
            if (Property.Value != null)
            {
                DecisionsGrid grd = new DecisionsGrid((Property.CustomEditorToUse as DecisionGridEditor).DecisionLink);
                grd.Show();
            }
        }

        void property_ValueError(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show(e.EventException.Message);
        }

        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName.ToUpper())
                {
                    case "CANWRITE":
                        if (!Property.CanWrite)
                        {
                            // Removing a newly created delegate works because delegates compare
                            // equal by target and method.
                            TBProp.TextChanged -= new TextChangedEventHandler(TBProp_TextChanged);
                        }
                        else
                        {
                            TBProp.TextChanged += new TextChangedEventHandler(TBProp_TextChanged);
                        }
                        TBProp.IsReadOnly = !Property.CanWrite;
                        TBProp.Foreground = (Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray));
                        break;
                    case "READONLY":
                        if (BtnProp != null)
                        {
                            WorkflowAutomaticDecisionLink currentLink = (Property.CustomEditorToUse as DecisionGridEditor).DecisionLink;
                            // Uses the constructor's rule plus ReadOnly. For example, ReadOnly
                            // false with a link whose ItemProfileKey is empty gives true &&
                            // !(true), so the button is disabled.
                            BtnProp.IsEnabled = !Property.ReadOnly && !(currentLink != null && String.IsNullOrEmpty(currentLink.ItemProfileKey));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed so a failed update does not escape the
                // event.
                Common.SendLogToServer(ex);
            }
        }

    }
}
