// Stand-in for the Lync Unified Communications Managed API (Microsoft.Rtc.Collaboration), which is not served here: the presence
// that a Lync server would hold, kept as one JSON file (presence.json, by presentity URI) in the folder that LYNC_STANDIN_ROOT
// names, shared by every process on this machine. What a Lync client publishes there is what queries and subscriptions see.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Microsoft.Rtc.Collaboration.Presence
{
    public class PublishedPresence
    {
        public PresenceAvailability Availability { get; set; }

        public string PersonalNote { get; set; }

        public string OutOfOfficeNote { get; set; }

        public string EmailAddress { get; set; }

        public string PhotoUri { get; set; }
    }

    public static class PresenceStore
    {
        static string FilePath
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("LYNC_STANDIN_ROOT");
                return string.IsNullOrEmpty(root) ? null : Path.Combine(root, "presence.json");
            }
        }

        /// <summary>Publishes a presentity's presence, as its Lync client does.</summary>
        public static void Publish(string presentityUri, PublishedPresence presence)
        {
            var path = FilePath ?? throw new InvalidOperationException("LYNC_STANDIN_ROOT names no folder for the presence store.");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var all = ReadAll();
            all[presentityUri] = presence;
            var temporary = path + "." + Guid.NewGuid().ToString("N");
            File.WriteAllText(temporary, JsonConvert.SerializeObject(all));
            if (File.Exists(path)) File.Replace(temporary, path, null);
            else File.Move(temporary, path);
        }

        internal static Dictionary<string, PublishedPresence> ReadAll()
        {
            var all = new Dictionary<string, PublishedPresence>(StringComparer.OrdinalIgnoreCase);
            var path = FilePath;
            if (path == null || !File.Exists(path)) return all;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    var read = JsonConvert.DeserializeObject<Dictionary<string, PublishedPresence>>(File.ReadAllText(path));
                    if (read != null)
                        foreach (var pair in read) all[pair.Key] = pair.Value;
                    return all;
                }
                catch (IOException) when (attempt < 10)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        internal static RemotePresentityNotification Notification(string presentityUri, PublishedPresence presence, ICollection<string> categories)
        {
            bool all = categories == null;
            return new RemotePresentityNotification
            {
                PresentityUri = presentityUri,
                AggregatedPresenceState = all || categories.Contains("state") ? new PresenceState { Availability = presence.Availability } : null,
                PersonalNote = (all || categories.Contains("note")) && presence.PersonalNote != null ? new Note { Message = presence.PersonalNote } : null,
                OutOfOfficeNote = (all || categories.Contains("note")) && presence.OutOfOfficeNote != null ? new Note { Message = presence.OutOfOfficeNote } : null,
                ContactCard = all || categories.Contains("contactCard") ? new ContactCard { EmailAddress = presence.EmailAddress, PhotoUri = presence.PhotoUri } : null,
            };
        }
    }
}
