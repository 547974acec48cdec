/*
 * Defines the event argument types that WFConnection raises when a connection is deleted or its
 * outcome display changes, plus the action values carried by the outcome events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.Controls
{
    public enum WFConnectionOutcomeAction { Modified, Visible, Deleted}
    public class DeleteWFConnectionEventArgs : RoutedEventArgs
    {
        public WFLink wflink;
        public string SourceEvent;
        public WFConnection wfConnection;
    }

    public class WFConnectionOutcomeEventArgs : RoutedEventArgs
    {
        public FrameworkElement ADOutcome;
        public WFConnectionOutcomeAction Action;
    }
}
