/*
 * Creates, deletes, checks and sets permissions on private MSMQ queues on the local machine. Each
 * queue name can carry an optional instance suffix. Every public method first builds the full
 * queue path with GetFullQueueName and checks it with PrivateIsExist, so creating an existing
 * queue or deleting a missing one only logs a message. Create also grants the local Everyone group
 * full control, whether the queue is new or already existed. The list overloads pass each name to
 * the single-name version under the same instance name.
 */
using System;
using System.Collections.Generic;
using System.Messaging;
using System.Security.Principal;

namespace Dorneno.Integrations.Admin.Utility.InstallManager
{
    public static class MsmqUtil
    {
        #region Contants
        private const string INSTANCENAME = "%INSTANCENAME%";
        #endregion

        #region Private Members
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MsmqUtil));
        #endregion

        #region Public Methods
        public static void Create(List<string> queueNames, string instanceName)
        {
            logger.Debug("Creating MSMQ queues...");

            if (queueNames.IsNotNullAndEmpty())
            {
                foreach (var qName in queueNames)
                    Create(qName, instanceName);
            }

            logger.Debug("Creating MSMQ queues completed.");
        }

        public static void Create(string queueName, string instanceName)
        {
            logger.Debug("createing new queue...");
            var fullQueueName = GetFullQueueName(queueName, instanceName);

            if (!PrivateIsExist(fullQueueName))
            {
                // The second argument makes the queue transactional, so senders must write to it
                // inside a transaction.
                MessageQueue.Create(fullQueueName, true);
                logger.DebugFormat("'{0}' queue created successfully.", fullQueueName);
            }
            else
            {
                logger.DebugFormat("'{0}' queue already exist.", fullQueueName);
            }

            // The well-known World SID is translated to an account name so that the account is
            // found under its localized name on non-English systems.
            var everyone = new SecurityIdentifier(
                          WellKnownSidType.WorldSid, null);
            // Get localizable name for 'Everyone' account
            var everyoneName = everyone.Translate(typeof(NTAccount)).Value;
            logger.DebugFormat("Determined 'Everyone' account is: {0}", everyoneName);

            // This runs for existing queues too, so calling Create again restores Everyone's full
            // control.
            PrivateSetPermissions(fullQueueName, everyoneName, MessageQueueAccessRights.FullControl);
        }

        public static void Delete(List<string> queueNames, string instanceName)
        {
            logger.Debug("Delete(List<string>, string) : Start");

            if (queueNames.IsNotNullAndEmpty())
            {
                foreach (var qName in queueNames)
                    Delete(qName, instanceName);
            }

            logger.Debug("Delete(List<string>, string) : End");
        }

        public static void Delete(string queueName, string instanceName)
        {
            logger.Debug("Delete : Start");

            var fullQueueName = GetFullQueueName(queueName, instanceName);

            // A missing queue is only logged, so deleting the same list twice does not throw.
            if (PrivateIsExist(fullQueueName))
            {
                MessageQueue.Delete(fullQueueName);
                logger.DebugFormat("'{0}' queue deleted successfully.", fullQueueName);
            }
            else
            {
                logger.DebugFormat("'{0}' queue dose not exist.", fullQueueName);
            }

            logger.Debug("Delete : End");
        }

        public static bool IsExist(string queueName, string instanceName)
        {
            var fullQueueName = GetFullQueueName(queueName, instanceName);
            return PrivateIsExist(fullQueueName);
        }

        public static void SetPermissions(string queueName, string instanceName, string user, MessageQueueAccessRights rights)
        {
            // The user is checked before the queue name, so a blank user is reported even when the
            // queue name is blank too.
            if (string.IsNullOrWhiteSpace(user))
                throw new ArgumentNullException("user");

            var fullQueueName = GetFullQueueName(queueName, instanceName);

            // If the queue does not exist, no permissions change and no error is raised.
            if (PrivateIsExist(fullQueueName))
                PrivateSetPermissions(fullQueueName, user, rights);
        }
        #endregion

        #region Private Methods
        private static string GetFullQueueName(string queueName, string instanceName)
        {
            logger.Debug("GetCompleteQueueName : Start");
            // A blank queue name throws, but a blank instance name is simply left out of the path.
            if (string.IsNullOrWhiteSpace(queueName))
                throw new ArgumentNullException("queueName");

            logger.DebugFormat("QueueName={0} InstanceName={1}", queueName, instanceName);

            // Example: machine SRV1, queue "orders" and instance "A" give SRV1\private$\orders.A;
            // with no instance the result is SRV1\private$\orders.
            instanceName = string.IsNullOrWhiteSpace(instanceName)
                            ? string.Empty
                            : "." + instanceName;

            var fullQueueName = Environment.MachineName + @"\private$" + "\\" + queueName + instanceName;
            logger.DebugFormat("FullQueueName={0}", fullQueueName);
            logger.Debug("GetCompleteQueueName : End");

            return fullQueueName;
        }

        private static bool PrivateIsExist(string fullQueueName)
        {
            logger.DebugFormat("", fullQueueName);
            var isExist = MessageQueue.Exists(fullQueueName);

            logger.DebugFormat("'{0}' queue exist={1}", fullQueueName, isExist);
            return isExist;
        }

        private static void PrivateSetPermissions(string fullQueueName, string user, MessageQueueAccessRights rights)
        {
            // The queue object is opened only so that its access rights can be set.
            var queue = new MessageQueue(fullQueueName, QueueAccessMode.SendAndReceive);
            queue.SetPermissions(user, rights);
            logger.DebugFormat("'{0}' rights set to '{1}' queue successfully.", rights, fullQueueName);
        }
        #endregion
    }
}
