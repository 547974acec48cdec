using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public partial class ChildWindowFooter : UserControl
    {
        #region Public Properties

        /// <summary>
        /// This is the perent object whose property will be edited.
        /// </summary>
        public object SourceObject { get; set; }

        /// <summary>
        /// This is the cloned object for the parent object. After editing the properties, the values in cloned object will be transfered to the parent
        /// object
        /// </summary>
        public object ClonedObject { get; set; }


        #endregion

        #region Public Events
        public event RoutedEventHandler OkButtonClick;
        public event RoutedEventHandler CancelButtonClick;
        #endregion
        #region Constructor
        public ChildWindowFooter()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The captions are plain properties with no change notification. DataContext is set after
        /// them so the bindings read the filled-in values.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.OkButtonCaption = Common.GetResource("OKBUTTON");
            this.CancelButtonCaption = Common.GetResource("CANCELBUTTON");
            this.BtnCancel.DataContext = this;
            this.BtnOk.DataContext = this;
        }

        /// <summary>
        /// This field is only used to bind with ok button
        /// </summary>
        public string OkButtonCaption { get; set; }

        /// <summary>
        /// This field is only used to bind with cancel button
        /// </summary>
        public string CancelButtonCaption { get; set; }

        #endregion

        #region Private Events
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {

            // Subscribers run before the copy, so they still see the source unchanged. If a
            // subscriber throws, the copy is skipped.
            if (this.OkButtonClick != null)
                this.OkButtonClick(sender, e);

            // Copies the edited clone onto the source only when both are set. Otherwise OK just
            // raises the event.
            if (this.SourceObject != null && this.ClonedObject != null)
                Common.CloneProperties(this.ClonedObject, this.SourceObject);
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions from cancel subscribers are logged to the server and not rethrown.
            try
            {
                if (this.CancelButtonClick != null)
                {                    
                    this.CancelButtonClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        #endregion

    }
}
