/*
 * Listens on a MiniBuss service bus for index messages and forwards each one to the external
 * search engine built for the shared App. StartReceiveBus builds a bus named BusName@machine,
 * registers one handler per message type and starts it; after that the handlers run once per
 * incoming message. Both handlers first call SetAppContext and drop the message when it returns
 * false. A failed add or update goes to the static retry queue of ExternalSearchEngineServiceCall,
 * which ProcessRetryAddOrUpdateItems drains.
 */
using System;
using System.Linq;
using MiniBuss;
using Dorneno.DornenoApp;

using Dorneno.EvdaBex;
using Dorneno.Search;
using Dorneno.Search.Interfaces;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using Dorneno.Search.Entities;
using Dorneno.EvdaBex.Apm;
using System.Collections.Concurrent;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices.Search
{
    /// <summary>
    /// Class that construct and handles DornenoBusIndexReceiver
    /// </summary>
    public class DornenoBusIndexReceiver : DornenoBus
    {
        #region Constructor

        /// <summary>
        /// The App is passed to the base and also kept in DornenoApp for the handlers, while
        /// AddSearchAnalyzerToTextFields reads its flag through base.App.
        /// </summary>
        public DornenoBusIndexReceiver(App app, string sBusName) : base(app, sBusName)
        {
            DornenoApp = app;
        }
        #endregion

        private App DornenoApp { get; set; }

        #region Implement MiniBuss receiver methods

        public override ServiceBus StartReceiveBus(string sMachineName = ".")
        {
            // The flag is zero once a bus could not be created; in that case nothing is attempted
            // and null is returned.
            if (m_iCanUseBus != 0)
            {
                try
                {
                    return CreateReceiveBusObject(sMachineName);
                }
                catch (Exception e)
                {
                    // Clearing the flag makes later calls return null at once instead of trying
                    // again, until something sets it back to nonzero.
                    m_iCanUseBus = 0;
                    Trace.Write(e);
                }
            }

            return null;
        }

        private ServiceBus CreateReceiveBusObject(string sMachineName)
        {
            m_sbReceiveBus = new ServiceBus(BusName + "@" + sMachineName);
            
            // Handlers are registered before Start so incoming messages already have a target;
            // IndexingQueueObject messages reach ProcessInsertItemIndex, which takes them as
            // IndexingParameters.
            m_sbReceiveBus.RegisterMessageHandler<IndexingQueueObject>(iqo => ProcessInsertItemIndex(iqo));
            m_sbReceiveBus.RegisterMessageHandler<AddFieldToIndexQueueObject>(iqo => AddFieldToIndex(iqo));


            m_sbReceiveBus.Start();
            // Set only after Start succeeds; an exception in the steps above leaves the flag for
            // StartReceiveBus to clear.
            m_iCanUseBus = 1;

            return m_sbReceiveBus;
        }

        #endregion

        #region Handle MiniBuss Messages

        private void AddFieldToIndex(AddFieldToIndexQueueObject iqo)
        {
            // A message without a valid app context is dropped without a trace.
            if(!SetAppContext(iqo))
            {
                return;
            }
            ExternalSearchEngine.GetSearchEngineEntity(DornenoApp).AddFieldToIndex(iqo.FieldName);
        }

        /// <summary>
        /// Builds an IndexItemObject from the message and then either deletes the item from the
        /// index or adds or updates it, as IsDeleteIndexRequest says; no exception leaves the
        /// method.
        /// </summary>
        public void ProcessInsertItemIndex(IndexingParameters ip)
        {
            IndexItemObject iio = null;
            try
            {
                if (!SetAppContext(ip))
                {
                    Trace.WriteLine("Ignoring index request; invalid app context");
                    return;
                }

                IExternalSearchEngine searchEngineEntity;

                //Check request is comming from JOIN-Service
                IDornenoMQObject imqObject = ip as IDornenoMQObject;
                // Messages that implement IDornenoMQObject carry a user name, and the shared App
                // loads that user before the engine is fetched, so the request runs as that user;
                // other messages keep the user the App already holds.
                if (imqObject != null)
                {
                    DornenoApp.User.LoadUserData(imqObject.UserName);
                }


                searchEngineEntity = ExternalSearchEngine.GetSearchEngineEntity(DornenoApp);
                iio = new IndexItemObject { ItemKey = ip.ItemKey , ItemType = ip.ItemType, IndexChildRecords = ip.IndexChildRecords, MainItemKey = ip.MainItemKey};

                if (ip.IsDeleteIndexRequest)
                {
                    searchEngineEntity.DeleteItem(iio);
                }
                else
                {
                    searchEngineEntity.AddOrUpdateItem(iio);
                }
            }
            catch (Exception e)
            {
                // Only add or update requests are queued for retry: iio must exist, meaning the
                // failure came after it was built, and the error must not be a service time-out.
                // Deletes and time-outs are only traced.
                if( ip != null && !ip.IsDeleteIndexRequest && iio != null && !Dorneno.EvdaBex.DornenoExternalSearchEngineServiceClient.IsServiceTimeOutException(e))
                {
                    ExternalSearchEngineServiceCall.RetryAddOrUpdate(iio);
                }

                Trace.WriteLine(e);
            }
        }

        public void AddSearchAnalyzerToTextFields()
        {
            try
            {
                // The flag lives in the config, so the analyzer is applied once; it is set only
                // after the call returns, so a failure leaves it false and the next call tries
                // again.
                if (!base.App.Config.SearchAnalyzerApplied)
                {
                    ExternalSearchEngine.GetSearchEngineEntity(DornenoApp).AddSearchAnalyzerToTextFields();
                    base.App.Config.SearchAnalyzerApplied = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }
        #endregion
    }
}
