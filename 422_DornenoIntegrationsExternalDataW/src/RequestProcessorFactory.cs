/*
 * Picks and creates the processor for a queryable entity type. The type name is given by the
 * caller or taken from the last segment of the current WCF request's endpoint address. Names are
 * matched ignoring case. Each call returns a new processor with the supplied settings attached.
 * Unknown or missing types raise EdpBusinessException codes instead of returning null.
 */
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Factory to create request processor from the target or derive type from the endpoint address.
    /// </summary>
    internal static class RequestProcessorFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RequestProcessorFactory));

        private const string ENTITYTYPE_CITIZEN = "CITIZEN";
        private const string ENTITYTYPE_COMPANY = "COMPANY";
        private const string ENTITYTYPE_BAG = "BAGOBJECT";
        /// <summary>
        /// This alias maps to the same company processor as COMPANY.
        /// </summary>
        private const string ENTITYTYPE_COMPANYNHR = "COMPANYNHR";

        public static IRequestProcessor Get(ConnectSettings settings)
        {
            return Get(GetEntityTypeFromRequest(), settings);
        }

        public static IRequestProcessor Get(string entityType, ConnectSettings settings)
        {
            return Get(GetEntityType(entityType), settings);
        }

        /// <summary>
        /// A fresh processor is created on every call, so only the settings object passed in is
        /// shared between requests.
        /// </summary>
        public static IRequestProcessor Get(QueryableEntityType entityType, ConnectSettings settings)
        {
            IRequestProcessor processor;

            switch (entityType)
            {
                case QueryableEntityType.Citizen:
                    processor = new CitizenRequestProcessor();
                    break;
                case QueryableEntityType.Company:
                    processor = new CompanyRequestProcessor();
                    break;
                case QueryableEntityType.Bag:
                    processor = new BagRequestProcessor();
                    break;
                default:
                    // Enum values without a processor in this switch fail with BE100002 and the
                    // type name.
                    throw new EdpBusinessException("BE100002", entityType.ToString());
            }
            processor.Settings = settings;
            return processor;
        }

        /// <summary>
        /// Retrieves queryable entity type from current endpoint address
        /// </summary>
        /// <returns>Queryable entity type</returns>
        private static QueryableEntityType GetEntityTypeFromRequest()
        {
            QueryableEntityType entityType;

            try
            {
                // For example, an endpoint address ending in "/connect.svc/citizen" has the last
                // segment "citizen", which maps to the citizen processor.
                var lastSegment = OperationContext.Current.EndpointDispatcher.EndpointAddress.Uri.Segments.Last();
                // If lastsegment is empty or connect.svc then try with 
                if (string.IsNullOrWhiteSpace(lastSegment) || string.Compare(lastSegment, "connect.svc", true) == 0)
                {
                    // When the endpoint itself ends in connect.svc, the To header of the incoming
                    // message is tried instead. A null anywhere along this chain yields null and
                    // leads to BE100003.
                    lastSegment = OperationContext.Current.RequestContext?.RequestMessage?.Headers?.To?.Segments?.Last();
                    if (string.IsNullOrWhiteSpace(lastSegment) || string.Compare(lastSegment, "connect.svc", true) == 0)
                    {
                        // Exception if its not set.
                        throw new EdpBusinessException("BE100003");
                    }
                }
                entityType = GetEntityType(lastSegment);
            }
            catch (EdpBusinessException)
            {
                // Business exceptions pass through unchanged, including BE100002 for an
                // unrecognized segment.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported as BE100004, for example a null
                // OperationContext when called outside a WCF operation.
                Logger.Error(ex);
                throw new EdpBusinessException("BE100004");
            }

            return entityType;
        }

        private static QueryableEntityType GetEntityType(string entityType)
        {
            Logger.DebugFormat("Deciding Entity type for value[{0}]", entityType);
            QueryableEntityType result;
            // InvariantCultureIgnoreCase makes "Citizen", "CITIZEN" and "citizen" equivalent. A
            // null name matches nothing and ends in BE100002.
            if (ENTITYTYPE_CITIZEN.Equals(entityType, StringComparison.InvariantCultureIgnoreCase))
            {
                result = QueryableEntityType.Citizen;
            }
            else if (ENTITYTYPE_COMPANY.Equals(entityType, StringComparison.InvariantCultureIgnoreCase) ||
                    ENTITYTYPE_COMPANYNHR.Equals(entityType, StringComparison.InvariantCultureIgnoreCase))
            {
                result = QueryableEntityType.Company;
            }
            else if (ENTITYTYPE_BAG.Equals(entityType, StringComparison.InvariantCultureIgnoreCase))
            {
                result = QueryableEntityType.Bag;
            }
            else
            {
                throw new EdpBusinessException("BE100002", entityType);
            }
            Logger.DebugFormat("EntityType={0}", result);
            return result;
        }
    }
}
