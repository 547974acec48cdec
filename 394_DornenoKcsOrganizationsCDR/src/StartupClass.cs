/*
 * Subscribes the endpoint's bus to eight organization message types when Start is called. After
 * that, published requests of these types, such as searches, creates, deletes, merges and
 * related-organization searches, are delivered to this endpoint.
 */
#region USINGS

using Dorneno.Kcs.Organizations;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Bus;
using static RebusHost;


#endregion

namespace Dorneno.Kcs.Organizations.Cdr
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        #region PRIVATE_MEMBERS

        private readonly IBus _bus;

        #endregion PRIVATE_MEMBERS

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes an instance of StartupClass with the specified instance of IBus
        /// </summary>
        /// <param name="bus"></param>
        #endregion

        public StartupClass(IBus bus)
        {            
            _bus = bus;
        }
      
        /// <summary>
        /// Each Subscribe call registers one message type. A type missing from this list is not
        /// received through subscription.
        /// </summary>
        public void Start()
        {
            this._bus.Subscribe<SearchOrganizationRequest>();
            this._bus.Subscribe<CreateOrganizationRequest>();
            this._bus.Subscribe<CreateRepresentativeRequest>();
            this._bus.Subscribe<FetchOrganizationDetailRequest>();
            this._bus.Subscribe<SearchRelatedOrganizationToEntity>();
            this._bus.Subscribe<SearchRelatedOrganizationToNative>();
            _bus.Subscribe<DeleteOrganizationRequest>();
            _bus.Subscribe<MergeOrganizationRequest>();
        }
    }
}
