// Part of the Rebus.NHibernate stand-in: the subscriptions that the database would hold, in one
// JSON file that every process on this machine shares. Each read and each change holds the file
// open alone, so processes that subscribe at the same time neither lose nor mangle each other's
// subscriptions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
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

        void Use(Func<Dictionary<string, HashSet<string>>, bool> change)
        {
            for (var attempt = 0; ; attempt++)
            {
                FileStream file;
                try
                {
                    file = new FileStream(_path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) when (attempt < 1000)
                {
                    Thread.Sleep(10);
                    continue;
                }
                using (file)
                {
                    var text = new StreamReader(file, Encoding.UTF8).ReadToEnd();
                    var subscriptions = JsonConvert.DeserializeObject<Dictionary<string, HashSet<string>>>(text)
                        ?? new Dictionary<string, HashSet<string>>();
                    if (!change(subscriptions)) return;
                    var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(subscriptions, Formatting.Indented));
                    file.SetLength(0);
                    file.Position = 0;
                    file.Write(bytes, 0, bytes.Length);
                }
                return;
            }
        }
    }
}
