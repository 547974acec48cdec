/*
 * Modal dialog that shows an error. The short message and the full exception text are written into
 * two text controls and read straight back from them. The exception object is kept for formatting.
 * OK or Cancel closes the dialog by setting DialogResult to true or false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorneno.Workflow.Designer.Client
{
    public partial class ErrorWindow : ChildWindow
    {
        private Exception _exception;

        public ErrorWindow()
        {
            InitializeComponent();
        }

        public string UserFriendlyException
        {
            get { return userFriendlyMessageTextBlock.Text; }
            set { userFriendlyMessageTextBlock.Text = value; }
        }

        public string DetailedException
        {
            get { return detailedInforTextBox.Text; }
            set { detailedInforTextBox.Text = value; }
        }

        public Exception Error
        {
            set { _exception = value; }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private string FormatMessage()
        {
            string exceptionAsString = string.Empty;
            if (_exception != null)
                exceptionAsString = _exception.ToString();

            // Joins the current time, both shown texts and the stored exception into one
            // multi-line report. The exception part is empty when none was given.
            return string.Format("{0} - {1}\n\nDetailed Message:\n{2}\n\nOriginal Exception:\n{3}",
                DateTime.Now.ToString(), UserFriendlyException, DetailedException,
                exceptionAsString);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

    }
}
