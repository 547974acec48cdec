/*
 * Exposes a background service's control and status methods to other processes; deriving from
 * MarshalByRefObject lets .NET Remoting call them through a proxy. SendCall goes to the handler
 * registered on BgRequest. Restart, toggle and remove requests go to static events that the
 * hosting code must subscribe to. Continuous-process queries are passed straight to BaseService.
 * Status reads take a TimedLock on the shared static xdStatus document, and failures are traced
 * and returned as false or an empty string rather than thrown.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.BagTools;
using System.Xml;
using Dorneno.EvdaBex;
using System.Diagnostics;

namespace Dorneno.BackgroundServices
{
    public class BackgroundServiceCall : MarshalByRefObject, IBackgroundServiceCall
    {
        /// <summary>
        /// The bool a subscriber returns becomes the return value of the matching remote method.
        /// </summary>
        public delegate bool CallRestartContinuousProcess( string sProcessID );
        public delegate bool CallToggleEnableContinuousProcess( string sProcessID );
        public delegate bool RemoveCompletedProcess( string sProcessID );

        /// <summary>
        /// The shared status document is filled outside this class. Each child of its root
        /// describes one process through its id, username and name attributes, and readers lock on
        /// this object before touching it.
        /// </summary>
        public static XmlDocument xdStatus;

        /// <summary>
        /// These events are static, so every instance raises the same subscribers. With no
        /// subscriber, the matching method returns false.
        /// </summary>
        public static event RemoveCompletedProcess onRemoveCompletedProcess;
        public static event CallRestartContinuousProcess onRestartContinuousProcess;
        public static event CallToggleEnableContinuousProcess onToggleEnableContinuousProcess;

        public void SendCall( string sCall, string sAction, string sParameters, string sUserName )
        {
            try
            {
                Trace.WriteLine( "Call received :" + sCall );

                // Without a registered handler the call is dropped and only traced as a warning.
                if ( BgRequest.OnCallReceivedIsSet )
                {
                    BgRequest.RaiseOnCallReceived( sCall, sAction, sParameters, sUserName, false );
                }
                else Trace.WriteLine( sCall + " unhandled because OnCallReceived is not set.", "WARNING" );
            }
            catch( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        public string GetStatus( string sUserName = null, bool bIncludeActionsOfOtherUser = false )
        {
            try
            {
                XmlDocument xdrtn = null;

                // The document is copied by reparsing its OuterXml inside the lock. Filtering
                // below then changes only the copy and runs after the lock is released.
                using ( TimedLock.Lock( xdStatus ) )
                {

                    if ( ( xdStatus != null ) && ( xdStatus.OuterXml.Length > 0 ) )
                    {
                        xdrtn = new XmlDocument();
                        xdrtn.LoadXml( xdStatus.OuterXml );
                    }
                    else
                    {
                        // A missing or empty status document gives a root reporting zero running
                        // processes instead of an empty string.
                        return "<root runningProcesses=\"0\" />";
                    }
                }

                //only one user's actions wanted
                if( xdrtn != null && sUserName != null )
                {
                    // The loop walks backwards because RemoveChild shifts later indices. A forward
                    // loop would skip the node after each removal.
                    for ( int i = xdrtn.DocumentElement.ChildNodes.Count - 1; i >= 0; i-- )
                    {
                        XmlNode toDel = xdrtn.DocumentElement.ChildNodes[i];
                        string userName = DornenoGlobal.GetXmlAttribute( toDel, "username" );
                        string name = DornenoGlobal.GetXmlAttribute( toDel, "name" );

                        // The user comparison ignores case, so "ABC" and "abc" match. Another
                        // user's node is kept only if bIncludeActionsOfOtherUser is true and the
                        // caller may abort that process type. For example, another user's bulk
                        // action survives whenever the flag is set.
                        if ( String.Compare( userName, sUserName, true ) != 0 )
                        {
                            if( !bIncludeActionsOfOtherUser || !UserMayAbortProcessType( sUserName, name ) )
                                xdrtn.DocumentElement.RemoveChild( toDel );
                        }
                    }
                }

                return xdrtn.OuterXml;
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }

            // This line is reached only after an exception.
            return string.Empty;
        }

        /// <summary>
        /// Bulk actions may be aborted by anyone. A disposal needs BaseService.App to be set and an
        /// admin user who controls at least one of the three disposal-list nodes. Every other
        /// process name gives false.
        /// </summary>
        private bool UserMayAbortProcessType( string sUserName, string sProcessName )
        {
            switch( sProcessName )
            {
                case "BACKGROUNDSERVICE_BULKACTION":
                    //bulk action
                    return true;

                case "BACKGROUNDSERVICE_DISPOSAL":
                    //disposal
                    if ( BaseService.App != null )
                    {
                        DornenoUser dUser = new DornenoUser( BaseService.App, sUserName );

                        if ( dUser.IsAdminUser() )
                        {
                            return dUser.MayControlAdminNode( "DISPOSALLIST|TEMPLATE", "|ADMINROOTNODE|APPMGMT|DISPOSALLIST|", true ) ||
                                   dUser.MayControlAdminNode( "DISPOSALLIST|ACTIVE", "|ADMINROOTNODE|APPMGMT|DISPOSALLIST|", true ) ||
                                   dUser.MayControlAdminNode( "DISPOSALLIST|DESTROYED", "|ADMINROOTNODE|APPMGMT|DISPOSALLIST|", true );
                        }
                    }
                    break;              
            }

            return false;
        }

        public string GetStatusForProcess( string sProcessID )
        {
            try
            {
                if ( string.IsNullOrEmpty( sProcessID ) )
                    return string.Empty;

                using ( TimedLock.Lock( xdStatus ) )
                {
                    if ( ( xdStatus != null ) && ( xdStatus.OuterXml.Length > 0 ) )
                    {
                        // Returns the inner XML of the first node whose trimmed id equals
                        // sProcessID, compared with case. The scan stops at the first node whose
                        // id is empty.
                        foreach ( XmlNode xn in xdStatus.ChildNodes[0].ChildNodes )
                        {
                            string sId = DornenoGlobal.ConvertNullAndTrim( xn.Attributes["id"].Value );

                            if ( string.IsNullOrEmpty( sId ) )
                                break;

                            if ( string.Compare( sId, sProcessID ) == 0 )
                                return xn.InnerXml;
                        }
                    }
                }
            }
            catch { }

            // An empty ID, no match or any exception all give the same empty string.
            return string.Empty;
        }

        public string GetContinuousBackgroundProcStatus()
        {
            return BaseService.GetContinuousBackgroundProcStatus();
        }

        public bool RestartContinuousProcess( string id )
        {
            bool bResult = false;
            
            try
            {
                // A null id throws here, is caught, and also yields false.
                if ( id.Length == 0 )
                    return false;
                
                if ( onRestartContinuousProcess != null )
                {
                    // If several handlers are subscribed, only the last handler's return value is
                    // kept.
                    bResult = onRestartContinuousProcess( id );
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }

            return bResult;
        }

        public bool SendRemoveProcessCall( string sProcessID )
        {
            bool bResult = false;
            try
            {
                // An empty ID reports success without raising the event, while restart and toggle
                // report false for an empty ID.
                if ( sProcessID.Length == 0 )
                    return true;

                if ( onRemoveCompletedProcess != null )
                {
                    bResult = onRemoveCompletedProcess( sProcessID );
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return bResult;
        }

        public bool ToggleEnableContinuousProcess( string id )
        {
            bool bResult = false;
            
            try
            {
                if ( id.Length == 0 )
                    return false;
                
                if ( onToggleEnableContinuousProcess != null )
                {
                    bResult = onToggleEnableContinuousProcess( id );
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }

            return bResult;
        }

        /// <summary>
        /// Tracing is switched entirely inside BaseService; nothing is returned.
        /// </summary>
        public void ToggleTracingForProcess( string id )
        {
             BaseService.ToggleTracingForProcess(id);

        }

        public string GetRemoteContinuousProcessXml(string sProcessName)
        {
            return BaseService.GetRemoteContinuousProcessXml ( sProcessName) ;
        }
    }
}
