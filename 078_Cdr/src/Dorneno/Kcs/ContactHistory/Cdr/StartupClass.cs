/*
 * Runs once after the bus starts. It installs fonts and subscribes to the four contact-history
 * request message types. It then schedules a local AutoDeleteContactHistoryRequest, marked as
 * called from startup, to arrive after RebusConfigSettings.StartUpDeferTime seconds.
 */
using log4net;
using log4net.Util;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;
using Rebus.Config;
using System;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    public class StartupClass : RebusHandlerWithPipeline.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            StringFunctions.InstallFonts();
            _bus.Subscribe<SearchContactHistoryRequest>();
            _bus.Subscribe<FetchContactHistoryDetailRequest>();
            _bus.Subscribe<CreateReportRequest>();
            _bus.Subscribe<SearchRelatedContactHistoryToEntity>();
            // DeferLocal delivers the message to this endpoint's own queue, so the delete runs
            // here once the delay passes.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new AutoDeleteContactHistoryRequest { CalledFromStartup = true });
        }
    }
}
