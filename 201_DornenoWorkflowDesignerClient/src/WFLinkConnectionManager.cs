/*
 * Holds global state for a gesture that links a source object to a target. StartLinkConnection
 * records the source, marks the gesture active and raises the start event, whose handlers may
 * supply a preview connection. StopLinkConnection records the target, raises the connect event
 * with both ends and ends the gesture. CancelLinkConnection clears everything and raises the
 * cancel event. Start has to come before Stop for the connect event to carry the right source.
 */
using System;

namespace Dorneno.Workflow.Designer.Client
{
    public static class WFLinkConnectionManager
    {
        public delegate void ConnectWFLinks(ConnectWFLinksEventArgs e);
        public static event ConnectWFLinks OnConnectWFLinks;

        public delegate void StartConnectWFLinks(StartConnectWFLinksEventArgs e);
        public static event StartConnectWFLinks OnStartConnectingWFLinks;
        public static event EventHandler OnCancelConnectingWFLinks;

        public static bool BusyLoading = false;
        public static object Source { get; private set; }
        public static object Target { get; private set; }

        public static bool IsActive { get; private set; }
        public static object LinkConnection { get; private set; }

        /// <summary>
        /// If a start handler throws, the error is logged with IsActive already true and Source
        /// already set, and LinkConnection keeps its previous value.
        /// </summary>
        public static void StartLinkConnection(object Source, System.Windows.Point TargtPoint)
        {
            try
            {
                IsActive = true;
                WFLinkConnectionManager.Source = Source;
                if (OnStartConnectingWFLinks != null)
                {
                    var args = new StartConnectWFLinksEventArgs(Source, TargtPoint);
                    OnStartConnectingWFLinks(args);
                    // Read back from the args after all handlers have run; it stays null when no
                    // handler sets it.
                    LinkConnection = args.WFConnection;
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        /// <summary>
        /// Source is not cleared here, so a Stop without a fresh Start raises the connect event
        /// with a null or earlier Source.
        /// </summary>
        public static void StopLinkConnection(object Target)
        {
            try
            {
                WFLinkConnectionManager.Target = Target;
                if (OnConnectWFLinks != null)
                    OnConnectWFLinks(new ConnectWFLinksEventArgs(Source, Target));

                // Reset only after the handlers return; if one throws, the error is logged and
                // IsActive stays true.
                LinkConnection = null;
                IsActive = false;
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
        /// <summary>
        /// State is cleared before the event is raised, so cancel handlers already see IsActive
        /// false; the event passes no sender.
        /// </summary>
        public static void CancelLinkConnection()
        {
            WFLinkConnectionManager.Source = null;
            WFLinkConnectionManager.Target = null;
            LinkConnection = null;
            IsActive = false;

            if (OnCancelConnectingWFLinks != null)
            {
                OnCancelConnectingWFLinks(null, new EventArgs());
            }
        }

    }

    public class StartConnectWFLinksEventArgs : EventArgs
    {
        public object Source { get; private set; }
        public bool Cancel { get; set; }
        public System.Windows.Point TargetPoint { get; private set; }

        //Used for displaying the line until it is confirmed
        public object WFConnection { get; set; }

        public StartConnectWFLinksEventArgs(object _Source, System.Windows.Point _TargetPoint)
        {
            this.Source = _Source;
            this.TargetPoint = _TargetPoint;
        }
    }
    public class ConnectWFLinksEventArgs : EventArgs
    {
        public object Source { get; private set; }
        public object Target { get; private set; }
        public bool Cancel { get; set; }

        /// <summary>
        /// Leaves Source and Target null, because their setters are private.
        /// </summary>
        public ConnectWFLinksEventArgs()
        { }
        public ConnectWFLinksEventArgs(object _Source, object _Target)
        {
            this.Source = _Source;
            this.Target = _Target;
        }
    }
}
