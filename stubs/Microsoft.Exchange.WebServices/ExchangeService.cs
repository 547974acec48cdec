// Stand-in for the EWS Managed API, which is not served here. No Exchange server is reached: the
// service keeps each mailbox in a folder on this machine (EWS_STANDIN_ROOT, default
// <temp>/ews-standin, then the host and port of Url), one JSON file per item, so that every
// process pointed at the same Url sees the same mailboxes. Sending delivers into the recipients'
// Inbox folders; finding reads the folders back. A room list is a mailbox whose folder holds
// rooms.json, its rooms' names and addresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace Microsoft.Exchange.WebServices.Data
{
    public class ExchangeCredentials
    {
        internal string UserName { get; set; }

        public static implicit operator ExchangeCredentials(NetworkCredential credentials)
        {
            return credentials == null ? null : new ExchangeCredentials { UserName = credentials.UserName };
        }
    }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password)
        {
            UserName = username;
        }

        public WebCredentials(string username, string password, string domain)
            : this(username, password)
        {
        }
    }

    public class OAuthCredentials : ExchangeCredentials
    {
        public OAuthCredentials(string token)
        {
            Token = token;
        }

        internal string Token { get; }
    }

    public class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id)
        {
            IdType = idType;
            Id = id;
        }

        public ConnectingIdType IdType { get; set; }

        public string Id { get; set; }
    }

    public class ExchangeService
    {
        public ExchangeService()
            : this(ExchangeVersion.Exchange2013_SP1)
        {
        }

        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
            RequestedServerVersion = requestedServerVersion;
        }

        public ExchangeVersion RequestedServerVersion { get; }

        public ExchangeCredentials Credentials { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public Uri Url { get; set; }

        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        public int Timeout { get; set; } = 100000;

        public string UserAgent { get; set; }

        public IDictionary<string, string> HttpHeaders { get; } = new Dictionary<string, string>();

        public bool TraceEnabled { get; set; }

        /// <summary>The mailbox that calls without an explicit one act on.</summary>
        internal string CurrentMailbox
        {
            get
            {
                if (ImpersonatedUserId != null) return ImpersonatedUserId.Id;
                return Credentials != null ? Credentials.UserName : Environment.UserName;
            }
        }

        public void AutodiscoverUrl(string emailAddress, Func<string, bool> validateRedirectionUrlCallback)
        {
            if (Url == null) throw new InvalidOperationException("No autodiscover service here: set Url.");
        }

        public void AutodiscoverUrl(string emailAddress)
        {
            AutodiscoverUrl(emailAddress, null);
        }

        internal string Root
        {
            get
            {
                if (Url == null) throw new InvalidOperationException("The Url property of the ExchangeService is not set.");
                var root = Environment.GetEnvironmentVariable("EWS_STANDIN_ROOT");
                if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "ews-standin");
                return Path.Combine(root, Url.Host + "_" + Url.Port);
            }
        }

        internal string FolderPath(FolderId folderId)
        {
            var mailbox = folderId.Mailbox != null && !string.IsNullOrEmpty(folderId.Mailbox.Address) ? folderId.Mailbox.Address : CurrentMailbox;
            if (folderId.UniqueId != null)
            {
                // A folder found by FindFolders: its id is its path under the root.
                return Path.Combine(Root, folderId.UniqueId);
            }
            var name = folderId.FolderName == WellKnownFolderName.Root || folderId.FolderName == WellKnownFolderName.MsgFolderRoot ? string.Empty : folderId.FolderName.ToString();
            return Path.Combine(Root, Safe(mailbox), name);
        }

        private static string Safe(string name)
        {
            foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return (name ?? string.Empty).ToLowerInvariant();
        }

        internal void Store(string folderPath, ItemData data)
        {
            Directory.CreateDirectory(folderPath);
            File.WriteAllText(Path.Combine(folderPath, data.Id + ".json"), JsonConvert.SerializeObject(data));
        }

        internal string FindItemFile(string id)
        {
            if (!Directory.Exists(Root)) return null;
            return Directory.GetFiles(Root, id + ".json", SearchOption.AllDirectories).FirstOrDefault();
        }

        internal Item Load(string file)
        {
            var data = JsonConvert.DeserializeObject<ItemData>(File.ReadAllText(file));
            data.FolderPath = Path.GetDirectoryName(file);
            return Item.Create(this, data);
        }

        internal void Deliver(ItemData data, IEnumerable<string> recipients, WellKnownFolderName folder)
        {
            foreach (var address in recipients.Where(a => !string.IsNullOrEmpty(a)).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                var copy = data.Copy();
                copy.ReceivedBy = address;
                Store(FolderPath(new FolderId(folder, new Mailbox(address))), copy);
            }
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, ViewBase view)
        {
            return FindItems(parentFolderId, (SearchFilter)null, view);
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, ViewBase view)
        {
            return FindItems(new FolderId(parentFolderName), (SearchFilter)null, view);
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, SearchFilter searchFilter, ViewBase view)
        {
            return FindItems(new FolderId(parentFolderName), searchFilter, view);
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, SearchFilter searchFilter, ViewBase view)
        {
            var items = ReadFolder(FolderPath(parentFolderId)).Where(i => searchFilter == null || searchFilter.Matches(i));
            return Page(items, view);
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, string queryString, ViewBase view)
        {
            var items = ReadFolder(FolderPath(parentFolderId)).Where(i => string.IsNullOrEmpty(queryString)
                || (i.Data.Subject ?? string.Empty).IndexOf(queryString, StringComparison.OrdinalIgnoreCase) >= 0
                || (i.Data.Body ?? string.Empty).IndexOf(queryString, StringComparison.OrdinalIgnoreCase) >= 0);
            return Page(items, view);
        }

        public FindItemsResults<Appointment> FindAppointments(FolderId parentFolderId, CalendarView calendarView)
        {
            var items = ReadFolder(FolderPath(parentFolderId)).OfType<Appointment>()
                .Where(a => a.Start < calendarView.EndDate && a.End > calendarView.StartDate)
                .OrderBy(a => a.Start).ToList();
            return new FindItemsResults<Appointment>(items, false, items.Count);
        }

        public FindItemsResults<Appointment> FindAppointments(WellKnownFolderName parentFolderName, CalendarView calendarView)
        {
            return FindAppointments(new FolderId(parentFolderName), calendarView);
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            var path = FolderPath(parentFolderId);
            var folders = new List<Folder>();
            if (Directory.Exists(path))
            {
                var option = view != null && view.Traversal == FolderTraversal.Deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var dir in Directory.GetDirectories(path, "*", option))
                {
                    folders.Add(new Folder(this) { Id = new FolderId(dir.Substring(Root.Length + 1)), DisplayName = Path.GetFileName(dir) });
                }
            }
            return new FindFoldersResults(folders);
        }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, FolderView view)
        {
            return FindFolders(new FolderId(parentFolderName), view);
        }

        public void LoadPropertiesForItems(IEnumerable<Item> items, PropertySet propertySet)
        {
            // Items are read whole from the store: every property is already loaded.
        }

        /// <summary>The room lists: the mailboxes whose folder holds rooms.json (their rooms, as [{"Name":..,"Address":..}]).</summary>
        public EmailAddressCollection GetRoomLists()
        {
            var lists = Directory.Exists(Root) ? Directory.GetDirectories(Root).Where(d => File.Exists(Path.Combine(d, "rooms.json"))).Select(Path.GetFileName).ToList() : new List<string>();
            return new EmailAddressCollection(lists);
        }

        public System.Collections.ObjectModel.Collection<EmailAddress> GetRooms(EmailAddress emailAddress)
        {
            var file = Path.Combine(FolderPath(new FolderId(WellKnownFolderName.Root, new Mailbox(emailAddress.Address))), "rooms.json");
            return new System.Collections.ObjectModel.Collection<EmailAddress>(File.Exists(file) ? JsonConvert.DeserializeObject<List<EmailAddress>>(File.ReadAllText(file)) : new List<EmailAddress>());
        }

        public GetUserAvailabilityResults GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options)
        {
            var result = new GetUserAvailabilityResults();
            foreach (var attendee in attendees)
            {
                var appointments = FindAppointments(new FolderId(WellKnownFolderName.Calendar, new Mailbox(attendee.SmtpAddress)), new CalendarView(timeWindow.StartTime, timeWindow.EndTime));
                var detailed = options == null || options.RequestedFreeBusyView == FreeBusyViewType.Detailed || options.RequestedFreeBusyView == FreeBusyViewType.DetailedMerged;
                var availability = new AttendeeAvailability(appointments.Select(a => new CalendarEvent(a, detailed)));
                if (options != null && (options.RequestedFreeBusyView == FreeBusyViewType.MergedOnly || options.RequestedFreeBusyView == FreeBusyViewType.FreeBusyMerged || options.RequestedFreeBusyView == FreeBusyViewType.DetailedMerged))
                {
                    availability.Merge(timeWindow, options.MergedFreeBusyInterval);
                }
                result.AttendeesAvailability.Add(availability);
            }
            return result;
        }

        /// <summary>The mailbox's automatic replies, kept as oof.json in its folder (none kept: disabled, no reply).</summary>
        public OofSettings GetUserOofSettings(string smtpAddress)
        {
            var file = Path.Combine(FolderPath(new FolderId(WellKnownFolderName.Root, new Mailbox(smtpAddress))), "oof.json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<OofSettings>(File.ReadAllText(file)) : new OofSettings();
        }

        internal IEnumerable<Item> ReadFolder(string path)
        {
            if (!Directory.Exists(path)) return Enumerable.Empty<Item>();
            return Directory.GetFiles(path, "*.json").Select(Load).ToList();
        }

        private static FindItemsResults<Item> Page(IEnumerable<Item> items, ViewBase view)
        {
            var list = items.ToList();
            var itemView = view as ItemView;
            if (itemView != null)
            {
                foreach (var order in Enumerable.Reverse(itemView.OrderBy))
                {
                    var keyed = list.OrderBy(i => order.Key.Get(i) as IComparable);
                    list = (order.Value == SortDirection.Ascending ? keyed : list.OrderByDescending(i => order.Key.Get(i) as IComparable)).ToList();
                }
                var total = list.Count;
                var page = list.Skip(itemView.Offset).Take(itemView.PageSize).ToList();
                return new FindItemsResults<Item>(page, itemView.Offset + page.Count < total, total) { NextPageOffset = itemView.Offset + page.Count };
            }
            return new FindItemsResults<Item>(list, false, list.Count);
        }
    }
}
