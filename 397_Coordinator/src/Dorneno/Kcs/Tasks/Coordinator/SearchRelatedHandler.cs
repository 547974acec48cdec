/*
 * Forwards two kinds of related-task search requests after stamping each with the correlation id
 * and return address from the current Rebus headers. Requests toward native records first have
 * their object list narrowed. Only entries whose ObjectType maps to one of six accepted EntityFqdn
 * values are kept, so subscribers never receive the other entries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebus.Handlers;
using Rebus.Bus;
using log4net;
using Rebus.Pipeline;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedTaskToEntity>,
                                      IHandleMessages<SearchRelatedTaskToNative>
    {
        #region Fields

        private readonly IBus _bus;

        private ILog _logger;

        #endregion Fields

        #region Constructors

        public SearchRelatedHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedHandler));
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Entity-side requests are forwarded without any filtering.
        /// </summary>
        public async Task Handle(SearchRelatedTaskToEntity message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        /// <summary>
        /// Builds a new list, in the original order, holding only non-null entries with an accepted
        /// ObjectType. A null or empty input gives an empty list, never null.
        /// </summary>
        private List<SearchRelatedObject> GetRequiredObjects(List<SearchRelatedObject> nativeRecordList)
        {
            List<SearchRelatedObject> newlyCreatedRecordList = new List<SearchRelatedObject>();
            if (nativeRecordList != null && nativeRecordList.Count > 0)
            {
                nativeRecordList.ForEach(m =>
                {
                    if (m != null && !string.IsNullOrEmpty(m.ObjectType) && IsValidContentType(m.ObjectType))
                    {
                        newlyCreatedRecordList.Add(m);
                    }
                });
            }
            return newlyCreatedRecordList;
        }

        /// <summary>
        /// Converts the type string with ToEntityFqdn and accepts six values: ECS_GRP, PER_GRP,
        /// PER_GRP2, CD_GRP, CD_GRP2 and CRD. An empty input returns false without any conversion.
        /// </summary>
        private bool IsValidContentType(string objectType)
        {
            bool isValidContentType = false;
            if (!string.IsNullOrEmpty(objectType))
            {
                EntityFqdn entityType = objectType.ToEntityFqdn();
                if (entityType == EntityFqdn.ECS_GRP || entityType == EntityFqdn.PER_GRP
                    || entityType == EntityFqdn.PER_GRP2
                    || entityType == EntityFqdn.CD_GRP || entityType == EntityFqdn.CD_GRP2
                    || entityType == EntityFqdn.CRD)
                {
                    isValidContentType = true;
                }
            }
            return isValidContentType;
        }

        //Filter out non-related records
        public async Task Handle(SearchRelatedTaskToNative message)
        {
            // The filtered list replaces the incoming one before publishing. An input with no
            // accepted entries is still published, carrying an empty list.
            message.SearchRelatedObjectList = GetRequiredObjects(message.SearchRelatedObjectList);
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        #endregion Public Methods
    }
}
