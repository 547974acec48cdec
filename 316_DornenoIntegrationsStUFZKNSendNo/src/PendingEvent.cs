/*
 * Replays stored pending events onto the local message bus when run. It reads the pending event
 * rows through DBUtility, deserializes each stored message into a case or a document notification
 * request depending on its item type, and sends it locally so the bound handlers process it again.
 * Stop does nothing.
 */
using log4net;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using System;
using System.Collections.Generic;
using System.Timers;
using Dorneno.Integrations.StUFZKN.Common;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    class PendingEvent
    {
        private static readonly ILog logger =
        LogManager.GetLogger(typeof(PendingEvent));

        public PendingEvent()
        {
        }

        public void Run()
        {
            RunPendingEvents();
        }

        public void Stop()
        {
        }

        private void RunPendingEvents()
        {
            DBUtility dbUtility = new DBUtility(SQLDBFactory.GetInstance());
            List<Event> eventDetails = dbUtility.GetPendingEventDetails();
            // A null or empty list sends nothing.
            if (eventDetails != null && eventDetails.Count > 0)
            {
                foreach (Event eventDetail in eventDetails)
                {
                    // Only an item type equal to CASE, ignoring case, is treated as a case
                    // request; every other type, including null, is deserialized as a document
                    // request.
                    if (string.Compare(eventDetail.ItemType, "CASE", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        SendCaseNotificationRequest message = Serializer.Deserialize<SendCaseNotificationRequest>(eventDetail.Message);
                        logger.DebugFormat("Sending pending request for case id {0}", eventDetail.Identifier);
                        // ServiceBus must already be initialized, which Program.Start does before
                        // calling Run.
                        ServiceBus.SendLocal(message);
                    }
                    else
                    {
                        SendDocumentNotificationRequest message = Serializer.Deserialize<SendDocumentNotificationRequest>(eventDetail.Message);
                        logger.DebugFormat("Sending pending request for {0} id {1}", eventDetail.ItemType, eventDetail.Identifier);
                        ServiceBus.SendLocal(message);
                    }
                }
            }
        }
    }
}
