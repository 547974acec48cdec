/*
 * Extension and static helpers for an integration layer. Two helpers look up a named entry in a
 * list of ExtendedPropertyValue objects and return its integer or string value. Others pad a BSN
 * to nine characters, build a random twelve-character reference from GUID hex digits, and decide
 * whether a case type is listed in a pipe-separated ignore setting. IntializeContext and
 * GetCorrelationId share the log4net LogicalThreadContext property "SessionId": the first stores
 * it once per logical context, and the second reads it back as a correlation id.
 */
using VelviVia.Entities;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Common
{
    public static class CommonUtility
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CommonUtility));

        /// <summary>
        /// Returns 0 when the list is null or empty, or when no entry has this name; List.Find
        /// returns the first entry whose Name equals the name exactly, case-sensitively. If that
        /// entry is not an ExtendedPropertyIntegerValue, the exception is thrown to the caller
        /// because this method has no try/catch.
        /// </summary>
        public static int GetExtendedPropertyIntValue(this List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            Logger.Debug("CommonUtility.GetExtendedPropertyStringValue: Start");

            int output = 0;

            if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
            {
                var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);

                if (extendedProperty != null)
                {
                    if (extendedProperty is ExtendedPropertyIntegerValue)
                    {
                        output = (extendedProperty as ExtendedPropertyIntegerValue).Value;
                        Logger.Debug(string.Format("Name='{0}'  Value='{1}'.", name, output));
                    }
                    else
                    {
                        throw new Exception(string.Format("'{0}' ExtendedProperty is not of '{1}' type.", name, "String"));
                    }
                }
            }
            else
            {
                // The warning is written only for a null or empty list; a missing name returns 0
                // without logging.
                Logger.Warn("No extended properties found for Case Entity");
            }

            Logger.Debug("CommonUtility.GetExtendedPropertyStringValue: End");

            return output;
        }

        /// <summary>
        /// Same lookup as the integer version, but every exception, including the wrong-type one
        /// thrown below, is caught and logged at Debug level. A null list, empty list, missing name
        /// or wrong type therefore all return string.Empty to the caller.
        /// </summary>
        public static string GetExtendedPropertyStringValue(this List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            string output = string.Empty;
            try
            {
                Logger.Debug("CommonUtility.GetExtendedPropertyStringValue: Start");

                if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
                {
                    var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);

                    if (extendedProperty != null)
                    {
                        if (extendedProperty is ExtendedPropertyStringValue)
                        {
                            output = (extendedProperty as ExtendedPropertyStringValue).Value;
                            Logger.Debug(string.Format("Name='{0}'  Value='{1}'.", name, output));
                        }
                        else
                        {
                            throw new Exception(string.Format("'{0}' ExtendedProperty is not of '{1}' type.", name, "String"));
                        }
                    }
                }
                else
                {
                    Logger.Warn("No extended properties found for Case Entity");
                }
            }
            catch (Exception exception)
            {
                Logger.Debug(exception);
            }

            Logger.Debug("CommonUtility.GetExtendedPropertyStringValue: End");

            return output;
        }

        public static string ConvertToValidBSN(string bsn)
        {
            // Null and empty input are returned unchanged rather than padded to "000000000".
            if (string.IsNullOrEmpty(bsn))
            {
                return bsn;
            }

            // Bsn must be 9 digits
            return bsn.PadLeft(9, '0');
        }

        /// <summary>
        /// Each of the 12 positions picks, independently and with repeats allowed, one character of
        /// the same 32-character uppercase GUID hex string. The result therefore contains only 0-9
        /// and A-F, and it is not unique by construction.
        /// </summary>
        public static string CreateReferenceNumber()
        {
            //Create Random 12 Chracter Reference Number ie: 1D3B57BE07C3
            var key = Guid.NewGuid().ToString("N").ToUpper();
            var rnd = new Random();

            var result = new string(Enumerable.Repeat(key, 12)
              .Select(s => s[rnd.Next(s.Length)]).ToArray());

            Logger.DebugFormat("Reference Number : {0}", result);
            return result;
        }

        /// <summary>
        /// Writes "SessionId" only when none is set or initForcefully is true, so repeated calls in
        /// one logical flow keep the first id. A null or whitespace sessionId is replaced with a
        /// new 32-digit GUID string, so an id is always stored.
        /// </summary>
        public static void IntializeContext(string sessionId, bool initForcefully = false)
        {
            var sessionIdContextProperty = log4net.LogicalThreadContext.Properties["SessionId"];
            if (initForcefully || sessionIdContextProperty == null)
            {
                sessionId = string.IsNullOrWhiteSpace(sessionId) ? Guid.NewGuid().ToString("N") : sessionId;
                log4net.LogicalThreadContext.Properties["SessionId"] = Dorneno.Integrations.Log.Web.AdaptivePropertyProvider.Create("SessionId", sessionId);

                Logger.DebugFormat("Initialized thread context with sessionId: {0}", sessionId);
            }
            else
            {
                Logger.DebugFormat("Thread context is already initialized with sessionId: {0}", sessionIdContextProperty);
            }
        }

        /// <summary>
        /// Splits the setting on '|' and matches caseType.Identifier case-insensitively. Entries
        /// are not trimmed, so for "A| B" the identifier "b" does not match the entry " B", while
        /// "a" matches "A". A null caseType returns false, and so does a null setting, because
        /// Split throws and the catch logs it.
        /// </summary>
        public static bool IsCaseTypeToBeIgnored(CaseType caseType, string ignoreSubscriptionForCaseType)
        {
            bool isCaseTypeToBeIgnored = false;
            try
            {
                if (caseType == null)
                {
                    Logger.Error("CaseType should not be empty. It's maybe because there is no CaseType Entity Definition configured or wrongly configured in connect for StUFBG System. It is mandatory because IgnoreSubscriptionForCaseType setting is Enabled.");
                    isCaseTypeToBeIgnored = false;
                }
                else if (ignoreSubscriptionForCaseType.Split('|').Contains(caseType.Identifier, StringComparer.InvariantCultureIgnoreCase))
                {
                    isCaseTypeToBeIgnored = true;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
            return isCaseTypeToBeIgnored;
        }

        /// <summary>
        /// When no "SessionId" is set, a fresh GUID is returned but not stored, so two calls give
        /// different ids until IntializeContext runs.
        /// </summary>
        public static string GetCorrelationId()
        {
            var correlationId = log4net.LogicalThreadContext.Properties["SessionId"];
            return correlationId == null ? Guid.NewGuid().ToString("N") : correlationId.ToString();
        }
    }
}
