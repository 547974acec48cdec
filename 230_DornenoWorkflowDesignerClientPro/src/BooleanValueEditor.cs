/*
 * Links one property grid item's boolean value to a CheckBox in both directions. The constructor
 * subscribes to the item's change and error events, then builds the checkbox from the current
 * value and write permission. Ticking or unticking writes back to the item only while it is
 * writable. Item notifications for Value, CanWrite and ReadOnly refresh the checkbox, and
 * re-enabling it pushes the checkbox state into the item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class BooleanValueEditor: ValueEditorBase
    {
        CheckBox chk;
        public BooleanValueEditor(PropertyGridLabel label, PropertyItem property)
            : base(label, property)
        {
            Property.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
            property.ValueError += new EventHandler<ExceptionEventArgs>(property_ValueError);
            chk = new CheckBox();
            // Property.Value must hold a bool at this point, or the cast throws.
            chk.IsChecked = (bool)Property.Value;
            chk.IsEnabled = Property.CanWrite;
            chk.Margin = new Thickness(0);
            chk.Checked += new RoutedEventHandler(Control_Click);
            chk.Unchecked += new RoutedEventHandler(Control_Click);
            this.Content = chk;
            this.GotFocus += new RoutedEventHandler(BooleanValueEditor_GotFocus);
        }

        void BooleanValueEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            chk.Focus();
        }

        /// <summary>
        /// Checked and Unchecked both route here, so each toggle writes the new state.
        /// </summary>
        void Control_Click(object sender, RoutedEventArgs e)
        {
            if (Property.CanWrite)
                Property.Value = chk.IsChecked;
        }
        void property_ValueError(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show(e.EventException.Message);
        }
        void Property_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Upper-casing makes the name match case-insensitive, so "value" and "Value" both hit
            // the first case.
            switch (e.PropertyName.ToUpper())
            {
                case "VALUE":
                    // WPF raises Checked or Unchecked only when IsChecked actually changes, so
                    // this write-back through Control_Click stops after one round.
                    chk.IsChecked = (bool)Property.Value;
                    break;
                case "CANWRITE":
                    chk.IsEnabled = Property.CanWrite;
                    // Once the item becomes writable again, the checkbox state is pushed back into
                    // Value.
                    if (chk.IsEnabled)
                        Property.Value = chk.IsChecked;                    
                    break;

                case "READONLY":
                    chk.IsEnabled = !Property.ReadOnly ;
                    if (chk.IsEnabled)
                        Property.Value = chk.IsChecked;
                    break;
                default: break;
            }
        }
       
    }
}
