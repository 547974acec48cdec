/*
 * Event data carrying one exception, used by the PropertyItem ValueError event that
 * MultiTypeValueEditor handles.
 */
using System;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception eventException)
        {
            EventException = eventException;
        }

        public Exception EventException { get; set; }
    }
}
