/*
 * Carries background-service commands and status between callers. Deriving from MarshalByRefObject
 * lets instances be used by reference across application-domain boundaries. SendCall raises the
 * static onCallReceived event for whatever handler has subscribed. GetStatus returns the static
 * xdStatus document as XML under a timed lock, or a root element with runningProcesses="0" when no
 * status exists yet.
 */
using System;
using System.Web;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.QuanoBex.BackgroundServices
{
    public class BackgroundServiceCall : MarshalByRefObject
    {
        // Indicates a background service call was received.
        public delegate void CallReceived(string sCall, string sParameters, string sUserFullName);
        public static event CallReceived onCallReceived;
        public static XmlDocument xdStatus;

        // Called by Config.aspx.
        public void SendCall(string sCall, string sParameters, string sUserFullName)
        {
            // With no subscriber the call is dropped without any error.
            if (onCallReceived != null)
            {
                onCallReceived(sCall, sParameters, sUserFullName);
            }
        }

        // Called by Status.aspx.
        public string GetStatus()
        {
            using (TimedLock.Lock(xdStatus))
            {
                if (xdStatus != null)
                {
                    return xdStatus.OuterXml;
                }
                else
                {
                    return ("<root runningProcesses=\"0\"" + " />");
                }
            }
        }
    }
}
