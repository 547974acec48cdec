/*
 * Static helpers for the StUF ZKN integration. They map internal business error codes to StUF
 * error codes and turn caught exceptions into StUF fault exceptions: Fo02 for synchronous calls
 * and Fo03 for asynchronous ones. They take a correlation id from the web session or make a new
 * one, and put it into the log4net logical thread context under the same "SessionId" key.
 * GetCMDVendor builds the JOINSamen vendor settings by trying the cache, then a config file, then
 * environment variables, and caches the result. The rest are small string, file, enum and
 * timestamp conversions.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using BusinessException = Dorneno.Integrations.Messaging.Exception.BusinessException;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Common.Util;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.db;
using log4net;
using log4net.Util;
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Xml;
using Action = Dorneno.Integrations.Base.Dtos.Action;

namespace Dorneno.Integrations.StUFZKN.Common
{
    public static class CommonUtility
    {
        /// <summary>
        /// One key serves two stores: the web-session item read by GetCorrelationId and the log4net
        /// property written by SetThreadContext, so both carry the id under the same name.
        /// </summary>
        private const string SESSIONID = "SessionId";
        private static readonly ILog logger = LogManager.GetLogger(typeof(CommonUtility));

        /// <summary>
        /// Returns a new dto and leaves the input untouched. Known codes keep their original
        /// message; any other code becomes StUF058 with "Internal Error" in place of the message.
        /// Example: BE220001 gives StUF013 with the same text, while BE999999 gives StUF058
        /// "Internal Error". A null argument throws NullReferenceException at the switch.
        /// </summary>
        public static BusinessExceptionDto ConvertToStUFMessage(BusinessExceptionDto businessExceptionDto)
        {
            BusinessExceptionDto stufMessage = new BusinessExceptionDto();

            switch (businessExceptionDto.Code)
            {
                // The ...0002 group and the ...0003 group below both end up as StUF010.
                case "BE120002":
                case "BE220002":
                    stufMessage.Code = "StUF010";
                    stufMessage.Message = businessExceptionDto.Message;
                    break;
                case "BE120003":
                case "BE220003":
                    stufMessage.Code = "StUF010";
                    stufMessage.Message = businessExceptionDto.Message;
                    break;
                case "BE120001":
                case "BE220001":
                    stufMessage.Code = "StUF013";
                    stufMessage.Message = businessExceptionDto.Message;
                    break;
                case "BE10001":
                    stufMessage.Code = "StUF960";
                    stufMessage.Message = businessExceptionDto.Message;
                    break;
                // The listed codes and the default share StUF058; they differ only in whether the
                // caller's message text survives.
                case "BE120101":
                case "BE120102":
                case "BE120103":
                case "BE120201":
                case "BE120301":
                case "BE120401":
                case "BE120402":
                case "BE120403":
                case "BE120404":
                case "BE120405":
                case "BE120501":
                case "BE120502":
                case "BE220101":
                case "BE220102":
                case "BE220103":
                case "BE220401":
                case "BE220402":
                case "BE220403":
                case "BE320006":
                case "BE320008":
                case "BE120005":
                case "BE130107":
                case "BE130108":
                case "BE130109":
                case "BE130201":
                case "BE120006":
                case "BE120104":
                case "BE120202":
                case "BE120406":
                case "BE120407":
                case "BE120408":
                    stufMessage.Code = "StUF058";
                    stufMessage.Message = businessExceptionDto.Message;
                    break;
                default:
                    stufMessage.Code = "StUF058";
                    stufMessage.Message = "Internal Error";
                    break;
            }

            return stufMessage;
        }

        /// <summary>
        /// Never returns normally, because every path throws after the exception is logged. A
        /// FaultException is rethrown as it is. A BusinessException becomes an Fo02 fault built
        /// from its dto and the given stuurgegevens. Anything else becomes the synchronous
        /// unknown-error fault.
        /// </summary>
        public static void HandleSyncException(System.Exception ex, BaseStuurgegevens stuurgegevens = null)
        {
            logger.Error(ex, ex);

            if (ex is FaultException)
            {
                throw ex;
            }
            if (ex is BusinessException)
            {
                throw StufUtil.CreateFo02BerichtException((ex as BusinessException).ToDto(), stuurgegevens);
            }

            throw StufUtil.CreateUnknownErrorExceptionSynch(stuurgegevens);
        }

        /// <summary>
        /// Asynchronous counterpart of HandleSyncException, with the same order of checks, but it
        /// produces an Fo03 fault or the asynchronous unknown-error fault.
        /// </summary>
        public static void HandleAsyncException(System.Exception ex, BaseStuurgegevens stuurgegevens = null)
        {
            logger.Error(ex, ex);

            if (ex is FaultException)
            {
                throw ex;
            }
            if (ex is BusinessException)
            {
                throw StufUtil.CreateFo03BerichtException((ex as BusinessException).ToDto(), stuurgegevens);
            }

            throw StufUtil.CreateUnknownErrorExceptionAsynch(stuurgegevens);
        }

        /// <summary>
        /// Unwraps an XmlData root, matched without regard to case by ToUpper. For example,
        /// "&lt;xmlData&gt;&lt;a/&gt;&lt;/xmlData&gt;" returns "&lt;a/&gt;". Any other root, and
        /// null or empty input, are returned unchanged. Input that is not well-formed XML throws
        /// XmlException from LoadXml.
        /// </summary>
        public static string FormatXmLforXmlDataNode(string xmlString)
        {
            if (!string.IsNullOrEmpty(xmlString))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlString);
                return doc.DocumentElement != null && doc.DocumentElement.Name.ToUpper().Equals("XMLDATA")
                    ? doc.DocumentElement.InnerXml
                    : xmlString;
            }

            return xmlString;
        }

        /// <summary>
        /// Works file by file: a path that does not exist is skipped, and a failed delete is logged
        /// while the loop goes on, so one bad path does not stop the rest.
        /// </summary>
        public static void DeleteFile(params string[] filePaths)
        {
            foreach (string filePath in filePaths)
            {
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex, ex);
                }
            }
        }

        /// <summary>
        /// A session value that is missing or only whitespace falls through to a new GUID in "N"
        /// format, upper-cased, which is 32 hex characters without hyphens. Outside a web request,
        /// each call returns a different id.
        /// </summary>
        public static string GetCorrelationId()
        {
            string correlationId = string.Empty;

            if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session[SESSIONID] != null)
            {
                correlationId = HttpContext.Current.Session[SESSIONID].ToString();
                logger.DebugFormat("Session is used as CorrelationId = {0}", correlationId);
            }

            if (string.IsNullOrWhiteSpace(correlationId))
            {
                correlationId = Guid.NewGuid().ToString("N").ToUpper();
                logger.DebugFormat("CorrelationId is empty. AutoGenerated CorrelationId= {0}", correlationId);
            }

            return correlationId;
        }

        /// <summary>
        /// Appends each non-space character followed by a dot, unless that character or the next
        /// one is a dot. Traces: "Jan" gives "J.a.n.", "J.K" gives "J" + "." + "K." = "J.K.", and
        /// null or blank input gives "".
        /// </summary>
        public static string ConstructFirstLetters(this string value)
        {
            string firstLetters = string.Empty;

            if (!string.IsNullOrWhiteSpace(value))
            {
                char[] valueArray = value.ToCharArray();

                for (int index = 0; index < valueArray.Length; index++)
                {
                    if (valueArray[index] != ' ')
                    {
                        // For the last character, temp equals index, so the next-character test
                        // looks at that character itself, and a final letter still gets its dot.
                        int temp = (index < valueArray.Length - 1)
                            ? index + 1
                            : index;

                        if (valueArray[temp] != '.' && valueArray[index] != '.')
                        {
                            firstLetters += valueArray[index] + ".";
                        }
                        else
                        {
                            firstLetters += valueArray[index];
                        }
                    }
                }
            }

            return firstLetters;
        }

        /// <summary>
        /// A null message or a blank CorrelationId leaves the property as it was, so an earlier
        /// value on the logical context stays in force.
        /// </summary>
        public static void SetThreadContext(BaseMessage message)
        {
            if (message != null && !string.IsNullOrWhiteSpace(message.CorrelationId))
            {
                logger.DebugFormat("Initiating thread context. SessionId='{0}'", message.CorrelationId);
                LogicalThreadContext.Properties[SESSIONID] = message.CorrelationId;
            }
        }

        /// <summary>
        /// Cuts at the first ".DSC", using an ordinal and case-sensitive match, and appends ".pdf".
        /// So "scan.DSC" gives "scan.pdf" and "a.DSC.xml" gives "a.pdf", while "scan.dsc" is
        /// returned unchanged.
        /// </summary>
        public static string GetFileName(string fileName)
        {
            string filename = fileName;

            if (!string.IsNullOrWhiteSpace(fileName) && fileName.Contains(".DSC"))
            {
                int index = fileName.IndexOf(".DSC", StringComparison.Ordinal);
                filename = fileName.Remove(index) + ".pdf";
            }

            return filename;
        }

        /// <summary>
        /// T maps to Add, W and E both map to Update, and V maps to Delete; any other value throws
        /// InvalidEnumArgumentException naming that value.
        /// </summary>
        public static Action ToAction(this Mutatiesoort mutatiesoort)
        {
            switch (mutatiesoort)
            {
                case Mutatiesoort.T:
                    return Action.Add;
                case Mutatiesoort.W:
                case Mutatiesoort.E:
                    return Action.Update;
                case Mutatiesoort.V:
                    return Action.Delete;
                default:
                    throw new InvalidEnumArgumentException(string.Format("Mutatiesoort value '{0}' can't be converted to Action.", mutatiesoort));
            }
        }

        public static JOINSamen ReadVendorFromEnv()
        {
            var vendor =
                new JOINSamen
                {
                    User = EnvironmentVariable.Get("StUF_JSVendor_User"),
                    CertificateLocation = EnvironmentVariable.Get("StUF_JSVendor_CertLocation"),
                    SubscriberEndPoint = EnvironmentVariable.Get("StUF_JSVendor_SubscriberEndPoint"),
                    ClientCertificateThumbprint = EnvironmentVariable.Get("StUF_JSVendor_ClientCert"),
                    ServerCertificateThumbprint = EnvironmentVariable.Get("StUF_JSVendor_ServerCert"),
                    JOINEnvironment = EnvironmentVariable.Get("StUF_JSVendor_JoinEnv")
                };

            // IsConfigured decides whether the six environment values are usable; null tells
            // GetCMDVendor that this fallback failed too.
            return vendor.IsConfigured() ? vendor : null;
        }

        /// <summary>
        /// Every failure is wrapped in an Exception saying "Failed to read JOINSamen
        /// configuration", with the original as inner exception. This covers the not-found case
        /// below, deserialization errors and cache errors.
        /// </summary>
        public static JOINSamen GetCMDVendor(string productDirPath = null)
        {
            try
            {
                JOINSamen joinsamenVendor = CacheManager.Get<JOINSamen>("joinsamenconfig");

                // A cache hit is returned as it is, because the overrides below were already
                // applied before the object was cached.
                if (joinsamenVendor != null)
                {
                    return joinsamenVendor;
                }

                if (productDirPath == null)
                {
                    productDirPath = Utility.GetProductDirectoryPath();
                }

                // Joined with a backslash, so a caller-supplied "C:\prod" gives
                // "C:\prod\JOINSamen.Config".
                string filepath = productDirPath + @"\JOINSamen.Config";

                if (File.Exists(filepath))
                {
                    joinsamenVendor = Serializer.Deserialize<JOINSamen>(File.ReadAllText(filepath));
                }

                // Fallback: read vendor settings from environment variables
                if (joinsamenVendor == null)
                {
                    joinsamenVendor = ReadVendorFromEnv();
                }

                if (joinsamenVendor == null)
                {
                    // The message names only the config file path, even though the environment
                    // variables were also tried.
                    throw new FileNotFoundException(filepath);
                }

                // These assignments overwrite whatever the file or the environment supplied for
                // the same properties.
                joinsamenVendor.Application = Constants.SamenReceiverApplication;
                logger.DebugFormat("Receiver Application : {0}", joinsamenVendor.Application);

                joinsamenVendor.Organization = Constants.SamenReceiverOrganization;
                logger.DebugFormat("Receiver Organization : {0}", joinsamenVendor.Organization);

                joinsamenVendor.Id = "JOINSamen";
                joinsamenVendor.StUFVersion = Constants.VERSION0310;

                logger.DebugFormat("SubscriberEndPoint : {0}", joinsamenVendor.SubscriberEndPoint);
                if (!string.IsNullOrWhiteSpace(joinsamenVendor.SubscriberEndPoint))
                {
                    // The suffix check is case-sensitive: ".../Mtom" gives true and ".../mtom"
                    // gives false. A blank endpoint leaves Mtom at its loaded value.
                    joinsamenVendor.Mtom = joinsamenVendor.SubscriberEndPoint.EndsWith("/Mtom") ? true : false;
                }

                joinsamenVendor.Async = true;
                joinsamenVendor.Exclude = joinsamenVendor.User;

                logger.DebugFormat("Client certificate : {0}", joinsamenVendor.CertificateLocation);
                joinsamenVendor.UseMarkAsCaseId = true;

                // Later edits to the config file or the environment are not seen until this cache
                // entry expires.
                CacheManager.SetWithSlidingExpiration("joinsamenconfig", joinsamenVendor, TimeSpan.FromMinutes(10));

                return joinsamenVendor;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Failed to read JOINSamen configuration", ex);
            }
        }

        /// <summary>
        /// When incrementTimestamp is true, the database is skipped and the current local time is
        /// always used. Otherwise the stored value wins unless it is null or empty. Either way the
        /// result is a 14-digit yyyyMMddHHmmss string.
        /// </summary>
        public static string GetStatusTimeStamp(string externalId, IDBUtility sqlUtility, bool incrementTimestamp = false)
        {
            logger.Debug("Getting status timestamp.");

            string statusTimestamp = string.Empty;

            if (!incrementTimestamp)
            {
                statusTimestamp = sqlUtility.GetCaseStatusTimestamp(externalId);
            }

            if (string.IsNullOrEmpty(statusTimestamp))
            {
                statusTimestamp = DateTime.Now.ToString(Constants.VELVIVIADATEFORMAT);
            }

            logger.Debug("Fetched status timestamp.");

            return statusTimestamp;
        }
    }
}
