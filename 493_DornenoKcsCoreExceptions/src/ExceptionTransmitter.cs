using System;
using System.Diagnostics;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Core.Exceptions
{
    public abstract class ExceptionTransmitter
    {
        private static ILog logger = LogManager.GetLogger(typeof(ExceptionTransmitter));

        public static void TransmitException(IBus bus, Message incomingMessage, Exception ex)
        {
            // Logged at Debug before the bus check, so the details are kept even when nothing can
            // be sent.
            logger.Debug("Transmitting " + ex.GetType().FullName + " : " + ex.Message + "\r\n\r\n" + ex.StackTrace);
            // A null bus only logs a warning; the exception is not rethrown and nothing is sent.
            if (bus != null)
            {
                BusinessExceptionMessage exceptionMessage = GetMessageUsingException<BusinessExceptionMessage>(incomingMessage, ex);
                bus.Send(exceptionMessage);
            }
            else
            {
                logger.Warn("Bus == null, cannot transmit BusinessExceptionMessage");
            }
        }

        /// <summary>
        /// Create a specific T-type that derives from BusinessExceptionMessage using the incoming
        /// message for some meta-data and the exception to get the details of the (in need of resolution) issue.
        /// </summary>
        public static T GetMessageUsingException<T>(Message incomingMessage, Exception ex) where T : BusinessExceptionMessage, new()
        {
            // Created before the try block so a message is always returned, even when building its
            // details fails.
            T exceptionMessage = new T();
            try
            {
                BusinessException bex = ex as BusinessException;
                if (bex == null)
                {
                    // Any exception that is not a BusinessException is wrapped under one generic
                    // code, keeping the original as the inner exception.
                    bex = new BusinessException("BE15000", ex);
                }

                // use language for exception from the incoming message; in case not set for some reason: language for exception is dutch
                // this because of the problem that the browser sends culture info on the system
                bex.UICulture = incomingMessage == null || incomingMessage.UICulture == null ? "nl-NL" : incomingMessage.UICulture;
                
                // for making sure that the language used for help text below is the same as for exception message
                Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = bex.UICulture;

                exceptionMessage.ExceptionDetails = BusinessException.ToDto(bex);

                // compose help text for exception
                StackTrace st = new StackTrace();
                // Frame 1 is the direct caller of this method; when it is reached through
                // TransmitException, that frame is TransmitException, so the frame above it is used.
                int callerFrame = st.GetFrame(1).GetMethod().DeclaringType == typeof(ExceptionTransmitter) ? 2 : 1;
                string nameS = st.GetFrame(callerFrame).GetMethod().DeclaringType.Namespace;
                string settingName = string.Empty;
                if (!string.IsNullOrEmpty(nameS))
                {
                    // A namespace with fewer than four dot-separated parts throws
                    // IndexOutOfRangeException here, which the catch below logs, leaving HelpText
                    // and Source unset.
                    var arrNameS = nameS.Split(new char[] { '.' });

                    // we take element '2' of this array, which contains the category
                    // we take element '3' of this array, which contains the exact name of the handler

                    // the resulting string is the name of a resource entry that stores the settings that are relevant for the particular handler
                    settingName = string.Format("Dorneno.Kcs.Handlers.{0}Handlers.{1}.HandlerSettingName", arrNameS[2].TrimEnd(new char[] { 's' }), arrNameS[3]);
                }

                // Add technical helptext for developers to the generic helptext
                exceptionMessage.ExceptionDetails.HelpText = string.Format("{0}<br/>{1}", exceptionMessage.ExceptionDetails.HelpText, Dorneno.Kcs.Core.Resources.Resources.ToString(settingName));

                // Uses the same frame as the namespace above, so Source names the calling type,
                // not the thrower of the exception.
                exceptionMessage.Source = st.GetFrame(callerFrame).GetMethod().DeclaringType.FullName;
            }
            catch (Exception e)
            {
                // Any failure is only logged; the caller still gets a message object, possibly
                // with ExceptionDetails or Source left at their defaults.
                logger.Error("BusinessExceptionMessage: " + e.Message + Environment.NewLine + "StackTrace: " + e.StackTrace);
            }

            return exceptionMessage;
        }
    }

    /// <summary>
    /// Enumeration of possible exception kinds.
    /// </summary>
    public enum ExceptionType
    {
        Unknown = -1,
        Error = 0,
        CriticalError = 1,
        ConfigurationError = 2,
        ValidationError = 3,
        Warning = 4,
        Notice = 5,
        HealthCheck = 6
    }
}
