// Part of the Rebus.NHibernate stand-in: the subscriptions that the database would hold, in one
// JSON file that every process on this machine shares. Each read and each change holds a lock
// that Mono honours between processes and writes a new file that replaces the old one whole, so
// processes that subscribe at the same time neither lose nor mangle each other's subscriptions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Rebus.Subscriptions;

namespace Rebus.NHibernate
{
    class SharedFileSubscriptionStorage : ISubscriptionStorage
    {
        readonly string _path;

        public SharedFileSubscriptionStorage(string path)
        {
            _path = path;
        }

        public bool IsCentralized
        {
            get { return true; }
        }

        public Task<IReadOnlyList<string>> GetSubscriberAddresses(string topic)
        {
            IReadOnlyList<string> addresses = null;
            Use(subscriptions =>
            {
                HashSet<string> subscribers;
                addresses = subscriptions.TryGetValue(topic, out subscribers) ? subscribers.ToArray() : new string[0];
                return false;
            });
            return Task.FromResult(addresses);
        }

        public Task RegisterSubscriber(string topic, string subscriberAddress)
        {
            Use(subscriptions =>
            {
                HashSet<string> subscribers;
                if (!subscriptions.TryGetValue(topic, out subscribers))
                    subscriptions[topic] = subscribers = new HashSet<string>();
                return subscribers.Add(subscriberAddress);
            });
            return Task.CompletedTask;
        }

        public Task UnregisterSubscriber(string topic, string subscriberAddress)
        {
            Use(subscriptions =>
            {
                HashSet<string> subscribers;
                return subscriptions.TryGetValue(topic, out subscribers) && subscribers.Remove(subscriberAddress);
            });
            return Task.CompletedTask;
        }

        // One change at a time in this process; across processes, a lock on a byte of a file
        // beside the subscriptions (a record lock, which Mono takes with fcntl and so honours
        // between processes, where it does not enforce FileShare.None).
        static readonly object InProcess = new object();

        void Use(Func<Dictionary<string, HashSet<string>>, bool> change)
        {
            lock (InProcess)
            using (var guard = new FileStream(_path + ".lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete))
            {
                // Waits as long as another process holds it: many processes starting at once on a
                // loaded machine may hold it in turn for longer than any fixed time.
                while (true)
                {
                    try
                    {
                        guard.Lock(0, 1);
                        break;
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(10);
                    }
                }
                try
                {
                    var text = File.Exists(_path) ? File.ReadAllText(_path) : "";
                    var subscriptions = JsonConvert.DeserializeObject<Dictionary<string, HashSet<string>>>(text)
                        ?? new Dictionary<string, HashSet<string>>();
                    if (!change(subscriptions)) return;
                    // The new content goes to a file of its own that then replaces the old one whole.
                    var written = _path + "." + Guid.NewGuid().ToString("N") + ".tmp";
                    File.WriteAllText(written, JsonConvert.SerializeObject(subscriptions, Formatting.Indented));
                    if (File.Exists(_path))
                        File.Replace(written, _path, null);
                    else
                        File.Move(written, _path);
                }
                finally
                {
                    guard.Unlock(0, 1);
                }
            }
        }
    }
}
