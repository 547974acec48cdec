/*
 * Runs the one-time startup synchronisation for the cloud sync component. Start blocks until the
 * OData connection is available, queues three cache and fetch requests on the bus's own local
 * queue, and then calls the report and EForm local-to-cloud handlers directly, in that order. The
 * queued requests are processed later by their message handlers, such as the configuration
 * variable sync handler, not within this call.
 */
using System.Data.Common;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Reports.Entities;
using Rebus.Bus;
using Rebus.Handlers;
using Newtonsoft.Json.Linq;
using static RebusHost;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class StartUpActivities
    {
        public void Start(IBus _bus)
        {
            ApplicationSettings.WaitForOdataConnection();
            _bus.SendLocal(new CacheApplicationSettingsRequest());
            _bus.SendLocal(new CacheConfigurationVariablesRequest());
            _bus.SendLocal(new FetchTaskMailboxListRequest());

            SyncReportsLocalToCloudHandler syncReportsLocalToCloudHandler = new SyncReportsLocalToCloudHandler();
            syncReportsLocalToCloudHandler.Handle();

            SyncEformsLocalToCloudHandler syncEformsLocalToCloudHandler = new SyncEformsLocalToCloudHandler();
            syncEformsLocalToCloudHandler.Handle();
        }
    }
}
