// Stand-in for the Rebus.NHibernate persistence, which is not served here: StoreInNDb keeps saga
// data and subscriptions in Rebus's own file-system storages, in the folder shared by all
// processes on this machine (REBUS_MSMQ_FOLDER, default: rebus-msmq in the temp folder): one
// saga folder per input queue, and one subscription file that all of them share, as they share
// the database.
using System.IO;
using Rebus.Config;
using Rebus.Persistence.FileSystem;
using Rebus.Sagas;
using Rebus.Subscriptions;
using Rebus.Transport;

namespace Rebus.NHibernate
{
    public static class NDbConfigurationExtensions
    {
        static string Root
        {
            get { return MsmqTransportConfigurationExtensions.QueueFolder; }
        }

        public static void StoreInNDb(this StandardConfigurer<ISagaStorage> configurer)
        {
            configurer.Register(c => new FileSystemSagaStorage(Path.Combine(Root, "sagas", c.Get<ITransport>().Address), c.Get<Rebus.Logging.IRebusLoggerFactory>()));
        }

        public static void StoreInNDb(this StandardConfigurer<ISubscriptionStorage> configurer)
        {
            configurer.Register(c =>
            {
                Directory.CreateDirectory(Root);
                return new SharedFileSubscriptionStorage(Path.Combine(Root, "subscriptions.json"));
            });
        }
    }
}
