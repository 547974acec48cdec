/*
 * Rejects HTTP requests from callers that are neither local nor on an IPv4 allow list, answering
 * them with status 403. The module attaches its handler to BeginRequest, which checks the caller's
 * address through IsWhiteListed. IsWhiteListed gets the list from the subclass, splits it on '|',
 * and tests each entry with CompareIpAddress. Each entry may use '*' as a wildcard for one octet.
 */
using System;
using System.Web;

namespace Dorneno.Integrations.Security
{
    public abstract class BaseIpRestrictionModule : IHttpModule
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(BaseIpRestrictionModule));
        #region DLL
        /// <summary>
        /// Subclasses return the allow list as a single '|'-separated string; a null or empty
        /// result denies every non-local caller.
        /// </summary>
        protected abstract string GetWhiteListedIpAddress();
        #endregion

        /// <summary>
        /// Modul initialize.
        /// </summary>
        /// <param name="context"></param>
        public void Init(HttpApplication context)
        {
            // Hooking BeginRequest makes the check run before later pipeline stages handle the
            // request.
            context.BeginRequest += new EventHandler(Application_BeginRequest);
        }

        /// <summary>
        /// Modul dispose.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Http request event.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void Application_BeginRequest(object source, EventArgs e)
        {
            bool isValidRequest = false;
            HttpContext httpContext = null;
            try
            {
                httpContext = ((HttpApplication)source).Context;
                string senderIPAddress = httpContext.Request.UserHostAddress;
                // Requests the runtime reports as local pass without reading the allow list.
                if (httpContext.Request.IsLocal)
                {
                    isValidRequest = true;
                }
                else if (this.IsWhiteListed(senderIPAddress))
                {
                    isValidRequest = true;
                }
                else
                {
                    Logger.ErrorFormat("'{0}' IP address is not white-listed.", senderIPAddress);
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
                // Any exception while reading the context or address is treated as a denial.
                isValidRequest = false;
            }
            if (!isValidRequest)
            {
                if (httpContext != null)
                {
                    httpContext.Response.StatusCode = 403; // Response forbidden
                    // CompleteRequest skips the remaining pipeline events up to EndRequest, so
                    // only the 403 status is sent.
                    httpContext.ApplicationInstance.CompleteRequest();
                }
            }
        }

        /// <summary>
        /// Check whether an IP is white lised or not.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool IsWhiteListed(string ipAddress)
        {
            bool isWhiteListed = false;
            try
            {
                if (!this.IsValidIp4Address(ipAddress))
                {
                    throw new Exception(string.Format("'{0}' IPAddress is not valid.", ipAddress));
                }
                string whiteListedIpAddress = this.GetWhiteListedIpAddress();
                if (!string.IsNullOrEmpty(whiteListedIpAddress))
                {
                    string[] splitted;
                    // Empty entries from leading, trailing or doubled separators are dropped, and
                    // the loop stops at the first matching entry, so duplicate entries change
                    // nothing.
                    splitted = whiteListedIpAddress.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in splitted)
                    {
                        isWhiteListed = this.CompareIpAddress(ipAddress, str);
                        if (isWhiteListed)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    Logger.Error("White-listed IP address setting is empty.");
                    isWhiteListed = false;
                }
            }
            catch (Exception exc)
            {
                // Exceptions, including the invalid-address one thrown above, are logged and leave
                // the result false.
                Logger.Error(exc);
            }
            return isWhiteListed;
        }

        /// <summary>
        /// Compare an IP address to a wildcarded IP mask.
        /// </summary>
        /// <param name="input">IP to control, for example the remote client IP</param>
        /// <param name="ipMask">IP to be white-listed, for example the remote client IP</param>
        /// <returns></returns>
        private bool CompareIpAddress(string input, string ipMask)
        {
            bool isWhiteListed = false;
            if (this.IsValidIp4Address(ipMask))
            {
                ipMask = ipMask.Trim();
                string patternForRegex = "^" + System.Text.RegularExpressions.Regex.Escape(ipMask).Replace("\\*", "[0-9]{1,3}") + "$";

                // Only the mask is trimmed, not the input, so an input with surrounding spaces
                // fails this anchored pattern.
                isWhiteListed = System.Text.RegularExpressions.Regex.IsMatch(input, patternForRegex);
            }
            else
            {
                Logger.ErrorFormat("'{0}' IPMask is not valid.", ipMask);
            }
            return isWhiteListed;
        }

        /// <summary>
        /// Check whether a mask is valid.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private bool IsValidIp4Address(string address)
        {
            return (address.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).Length == 4);
        }

    }
}
