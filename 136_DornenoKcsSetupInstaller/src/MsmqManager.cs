/*
 * Deletes one private message queue by name, or empties every private queue on the local machine,
 * through System.Messaging. Both methods catch their errors, so neither throws to the caller.
 */
using log4net;
using System;
using System.Messaging;
namespace Dorneno.Kcs.Setup.Installer
{
    public class MsmqManager
    {
        public static void Delete(string queueName)
        {
            try
            {
                // Builds the MachineName\private$\name path, so only a private queue on this
                // machine can be deleted.
                string path = Environment.MachineName + "\\private$\\" + queueName;

                if (MessageQueue.Exists(path))
                {
                    MessageQueue.Delete(path);
                }
            }
            catch (Exception ex)
            {
                
                logger.ErrorFormat("Failed to delete queue [{0}]. Error:{1}", queueName, ex.Message);
            }
        }
        public static void ClearAllQueues()
        {
            try
            {
                // "." names the local machine.
                MessageQueue[] messageQueues = MessageQueue.GetPrivateQueuesByMachine(".");

                if (messageQueues != null && messageQueues.Length != 0)
                {
                    foreach (MessageQueue queue in messageQueues)
                    {
                        try
                        {
                            // Purge removes the messages but keeps the queue. A queue that fails
                            // is skipped without logging.
                            queue.Purge();
                        }
                        catch
                        {
                            // just skip it
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.ErrorFormat("Failed to clean queues. Error:{0}", ex.Message);
            }
        }

        static ILog logger = LogManager.GetLogger(typeof(MsmqManager));
    }
}
