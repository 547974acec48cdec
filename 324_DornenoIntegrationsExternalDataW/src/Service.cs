using System;
using System.ServiceModel;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos.Kcs;
using Dorneno.Integrations.Log.Web;
using Dorneno.Kcs.Persons.Dtos;
using log4net;
using EdpSearchRequestDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.SearchRequestDto;
using EntityType = Dorneno.Integrations.ExternalData.Dtos.QueryableEntityType;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Service used by external clients (DOS/KCS) to search person and/or company information.
    /// <para>Also available via web services @ https://&lt;server&gt;/ExternalData/Service.svc</para>
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(UniqueIdSearchDto))]
    [ServiceKnownType(typeof(PersonDto))]
    public interface IKcs
    {
        [OperationContract]
        SearchResultDto Query(EdpSearchRequestDto searchData);
    } //IKcs

    /// <summary>
    /// Service implementation.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    [ElasticApmWcfParameterInspector]
    public class KcsService : IKcs
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(KcsService));

        /// <summary>
        /// Search by person's data.
        /// <para>Also available via web services @ https://&lt;server&gt;/ExternalData/Service.svc</para>
        /// </summary>
        /// <param name="searchData">Query to send to a particular Data Provider plugin.</param>
        /// <returns>A complete list of all the persons and their fields that have been found or null if the service has reached maximum concurrent person requests limit</returns>
        public SearchResultDto Query(EdpSearchRequestDto searchData)
        {
            try
            {
                // A null request is reported as BE301001 and goes through the same fault path as
                // other business errors.
                if (searchData == null)
                {
                    throw new EdpBusinessException("BE301001");
                }

                // For this particular module, ensure a 'CorrelationId' is available; it comes in handy while debugging.
                if (string.IsNullOrWhiteSpace(searchData.CorrelationId))
                {
                    searchData.CorrelationId = Guid.NewGuid().ToString("N");
                }
                Logger.DebugFormat("CorrelationId={0}", searchData.CorrelationId);
                // LogicalThreadContext follows async flow, so provider code awaited below logs
                // with the same SessionId.
                LogicalThreadContext.Properties["SessionId"] = AdaptivePropertyProvider.Create("SessionId", searchData.CorrelationId);
                LogicalThreadContext.Properties["Source"] = AdaptivePropertyProvider.Create("SessionId", "KCS");

                SearchResultDto result = null;

                // Only Persons and Companies reach the processor; any other value becomes
                // BE301003.
                if (searchData.EntityType == EntityType.Person || searchData.EntityType == EntityType.Organization)
                {
                    result = RequestProcessor.Process(searchData);
                }
                else
                {
                    throw new EdpBusinessException("BE301003", searchData.EntityType);
                }

                return result;
            }
            catch (EdpBusinessException ex)
            {
                Logger.Error(ex);
                throw GetFaultException(ex);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw GetFaultException(null);
            }
        }

        /// <summary>
        /// Maps an exception to a fault carrying only whitelisted messages; null stands for an
        /// unexpected error.
        /// </summary>
        private FaultException GetFaultException(EdpBusinessException ex)
        {
            ex = ex ?? new EdpBusinessException("BE300001");

            string faultExceptionMessage;
            // Ids outside this list are replaced by the BE300001 message, so the client never sees
            // other exception text.
            switch (ex.ExceptionId)
            {
                case "BE301001": // request is empty
                case "BE301002": // Unknown request type
                case "BE301003": //Unknown entity type
                case "BE300001": // System.Exception wrapped into an EdpBusinessException
                    faultExceptionMessage = ex.Message;
                    break;
                default:
                    faultExceptionMessage = new EdpBusinessException("BE300001").Message;
                    break;
            }

            return new FaultException(faultExceptionMessage);
        }
    } //KcsService
} //namespace Dorneno.Integrations.ExternalData.Wcf
