/*
 * A label for the property grid whose style comes from the style keyed to its own type, and whose
 * text turns black when enabled and light gray when disabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class PropertyGridLabel : ContentControl
    {
        public PropertyGridLabel()
            : base()
        {
            DefaultStyleKey = typeof(PropertyGridLabel);
            IsEnabledChanged += new DependencyPropertyChangedEventHandler(PropertyGridLabel_IsEnabledChanged);
        }

        void PropertyGridLabel_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This sets the local Foreground on every enable change, so a foreground from the
            // style or the caller is replaced after the first toggle.
            Foreground = IsEnabled ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.LightGray);
        }
    }
}
