/*
 * Runs once after the bus starts. It installs fonts through a shared helper and subscribes this
 * endpoint to task-related request and event types. It then schedules two messages to itself: a
 * due-task check after 180 seconds and an actionable-messages check after 181 seconds.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class StartUpClass: RebusHost.IWantToRunAfterStartingTheBus
    {
        readonly IBus _bus;
        public StartUpClass(IBus bus)
        {
            this._bus = bus;
        }
        public void Start()
        { 
            Dorneno.Kcs.Core.Global.StringFunctions.InstallFonts();

            _bus.Subscribe<SearchTaskRequest>();
            _bus.Subscribe<CreateReportRequest>();
            _bus.Subscribe<CreateTaskRequest>();
            _bus.Subscribe<HandleTaskRequest>();
            _bus.Subscribe<BulkHandleTaskRequest>();
            _bus.Subscribe<ForwardTaskRequest>();
            _bus.Subscribe<CallbackAttemptTaskRequest>();
            _bus.Subscribe<DeleteTaskRequest>();
            _bus.Subscribe<FetchPendingTaskCountRequest>();

            _bus.Subscribe<SearchRelatedTaskToEntity>();
            _bus.Subscribe<SearchRelatedTaskToNative>();
            _bus.Subscribe<LoadBalanceConfigurationUpdated>();
            _bus.Subscribe<FetchDetailRequest>();
            _bus.Subscribe<CreateReportRequest>();
            
            // CalledFromStartup marks this first due-task check as coming from the startup path.
            _bus.DeferLocal(TimeSpan.FromSeconds(180), new CheckTaskDueRequest() { CalledFromStartup = true });

            _bus.DeferLocal(TimeSpan.FromSeconds(181), new CheckActionableMessagesRequest());
        }
    }
}
