/*
 * Starts, tracks and ends Elastic APM transactions. It works either as a disposable wrapper around
 * one transaction or through static helpers that create transactions and spans and record
 * exceptions on the tracer's current transaction. The wrapper does nothing when the agent isn't
 * configured, leaving its transaction null, and Dispose ends whatever transaction it holds.
 */
using System;
using Elastic.Apm;
using Elastic.Apm.Api;

namespace Dorneno.Integrations.Apm
{
    using log4net;

    public class Transaction : IDisposable
    {
        public Transaction(string sTransactionName, string sTransactionType, string distributedTracingData = null)
        {
            // When APM is off, m_Transaction stays null, Current then returns null, and Dispose
            // only logs.
            if (!Agent.AgentConfigured)
                return;

            m_Transaction = CreateTransaction(sTransactionName, sTransactionType, distributedTracingData);
            logger.InfoFormat("Created new APM transaction {0} of type {1}, id {2}", sTransactionName, sTransactionType, m_Transaction.Id);
        }

        /// <summary>
        /// Returns null when no transaction is current. Unlike the constructor, it does not check
        /// AgentConfigured.
        /// </summary>
        public static Elastic.Apm.Api.ISpan CreateSpanForCurrentTransaction(string sName, string sType, string sSubType, string sAction)
        {
            if (Elastic.Apm.Agent.Tracer.CurrentTransaction == null)
                return null;

            return Elastic.Apm.Agent.Tracer.CurrentTransaction.StartSpan(sName, sType, sSubType, sAction);
        }

        public static Elastic.Apm.Api.ITransaction CreateTransaction(string sName, string sType, string distributedTracingData = null)
        {
            DistributedTracingData distributedTracing = null;
            // An unreadable tracing string deserialises to null, so the transaction starts a new
            // trace instead of joining the caller's.
            if (distributedTracingData != null)
            {
                distributedTracing = DistributedTracingData.TryDeserializeFromString(distributedTracingData);
            }

            return Elastic.Apm.Agent.Tracer.StartTransaction(sName, sType, distributedTracing);
        }

        public Elastic.Apm.Api.ITransaction Current => m_Transaction;

        /// <summary>
        ///     seek out and record exception in current transaction/span
        /// </summary>
        /// <param name="ex"></param>
        public static void RecordExceptionForCurrentOperation(Exception ex)
        {
            try
            {
                if (ex == null)
                    return;

                if (!Agent.AgentConfigured)
                    return;

                // Only the current transaction receives the exception, and an active span is not
                // consulted. With no current transaction, the call does nothing.
                ITransaction trans = Elastic.Apm.Agent.Tracer.CurrentTransaction;
                trans?.CaptureException(ex);
            }
            catch
            {
                // Telemetry tracking should never fail
            }
        }

        public void Dispose()
        {
            if (m_Transaction == null)
            {
                logger.Info("APM transaction [null] disposed");
                return;
            }

            logger.Info($"APM transaction [{m_Transaction.Id}] disposed");
            // Ending the transaction here completes it, so a using block around the wrapper sets
            // its duration.
            m_Transaction.End();
        }

        private readonly ILog logger = LogManager.GetLogger(typeof(Transaction));

        private ITransaction m_Transaction;
    }
}
