// Stand-in for the EWS Managed API, which is not served here: items, addresses and ids, kept by
// ExchangeService's store on this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>What the store keeps of an item.</summary>
    public class ItemData
    {
        public string Id { get; set; } = Guid.NewGuid().ToString("N");
        public string Kind { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public BodyType BodyType { get; set; }
        public string From { get; set; }
        public List<string> To { get; set; } = new List<string>();
        public List<string> Cc { get; set; } = new List<string>();
        public List<string> Bcc { get; set; } = new List<string>();
        public List<string> ReplyTo { get; set; } = new List<string>();
        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
        public DateTime DateTimeCreated { get; set; } = DateTime.Now;
        public DateTime DateTimeReceived { get; set; } = DateTime.Now;
        public DateTime DateTimeSent { get; set; } = DateTime.Now;
        public DateTime LastModifiedTime { get; set; } = DateTime.Now;
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
        public List<string> Resources { get; set; } = new List<string>();
        public List<string> OptionalAttendees { get; set; } = new List<string>();
        public int Status { get; set; }
        public Importance Importance { get; set; } = Importance.Normal;
        public bool IsRead { get; set; }
        public Dictionary<string, string> Extended { get; set; } = new Dictionary<string, string>();
        public List<AttachmentData> Attachments { get; set; } = new List<AttachmentData>();
        public string ReceivedBy { get; set; }
        public List<string> Categories { get; set; } = new List<string>();
        public Sensitivity Sensitivity { get; set; }
        public bool IsAllDayEvent { get; set; }
        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get; set; } = LegacyFreeBusyStatus.Busy;

        [Newtonsoft.Json.JsonIgnore]
        internal string FolderPath { get; set; }

        internal ItemData Copy()
        {
            var copy = (ItemData)MemberwiseClone();
            copy.Id = Guid.NewGuid().ToString("N");
            return copy;
        }
    }

    public class AttachmentData
    {
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string ContentId { get; set; }
        public bool IsInline { get; set; }
        public byte[] Content { get; set; }
    }

    public class MimeContent
    {
        public MimeContent(string characterSet, byte[] content)
        {
            CharacterSet = characterSet;
            Content = content;
        }

        public string CharacterSet { get; set; }

        public byte[] Content { get; set; }
    }

    public class Item
    {
        internal Item(ExchangeService service, ItemData data)
        {
            Service = service;
            Data = data;
            Attachments = new AttachmentCollection(data);
        }

        public Item(ExchangeService service)
            : this(service, new ItemData())
        {
            Data.Kind = GetType().Name;
        }

        internal static Item Create(ExchangeService service, ItemData data)
        {
            switch (data.Kind)
            {
                case "EmailMessage": return new EmailMessage(service, data);
                case "Appointment": return new Appointment(service, data);
                case "Task": return new Task(service, data);
                default: return new Item(service, data);
            }
        }

        internal ItemData Data { get; }

        public ExchangeService Service { get; }

        public ItemId Id => new ItemId(Data.Id);

        public FolderId ParentFolderId => Data.FolderPath == null ? null : new FolderId(Data.FolderPath.Substring(Service.Root.Length + 1));

        public string Subject { get => Data.Subject; set => Data.Subject = value; }

        public MessageBody Body
        {
            get => new MessageBody(Data.BodyType, Data.Body);
            set { Data.Body = value?.Text; Data.BodyType = value?.BodyType ?? BodyType.HTML; }
        }

        public DateTime DateTimeReceived => Data.DateTimeReceived;

        public DateTime DateTimeCreated => Data.DateTimeCreated;

        public DateTime DateTimeSent => Data.DateTimeSent;

        public DateTime LastModifiedTime => Data.LastModifiedTime;

        public string DisplayTo => string.Join("; ", Data.To);

        public string DisplayCc => string.Join("; ", Data.Cc);

        public Importance Importance { get => Data.Importance; set => Data.Importance = value; }

        public bool HasAttachments => Data.Attachments.Count > 0;

        public StringList Categories => new StringList(Data.Categories);

        public Sensitivity Sensitivity { get => Data.Sensitivity; set => Data.Sensitivity = value; }

        /// <summary>The item as an RFC 822 message: its headers and its body.</summary>
        public MimeContent MimeContent
        {
            get
            {
                var text = new System.Text.StringBuilder();
                if (Data.From != null) text.Append("From: ").Append(Data.From).Append("\r\n");
                if (Data.To.Count > 0) text.Append("To: ").Append(string.Join(", ", Data.To)).Append("\r\n");
                if (Data.Cc.Count > 0) text.Append("Cc: ").Append(string.Join(", ", Data.Cc)).Append("\r\n");
                text.Append("Subject: ").Append(Data.Subject).Append("\r\n");
                text.Append("Date: ").Append(Data.DateTimeSent.ToUniversalTime().ToString("r", System.Globalization.CultureInfo.InvariantCulture)).Append("\r\n");
                text.Append("MIME-Version: 1.0\r\nContent-Type: ").Append(Data.BodyType == BodyType.HTML ? "text/html" : "text/plain").Append("; charset=utf-8\r\n\r\n");
                text.Append(Data.Body);
                return new MimeContent("utf-8", System.Text.Encoding.UTF8.GetBytes(text.ToString()));
            }
        }

        public AttachmentCollection Attachments { get; }

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value)
        {
            Data.Extended[extendedPropertyDefinition.Name] = value?.ToString();
        }

        public void Load()
        {
        }

        public void Load(PropertySet propertySet)
        {
        }

        /// <summary>Saves the item in the named folder (Drafts when none is given).</summary>
        public void Save(FolderId parentFolderId)
        {
            Data.LastModifiedTime = DateTime.Now;
            var path = Data.FolderPath ?? Service.FolderPath(parentFolderId);
            Data.FolderPath = path;
            Service.Store(path, Data);
        }

        public void Save(WellKnownFolderName parentFolderName)
        {
            Save(new FolderId(parentFolderName));
        }

        public void Update(ConflictResolutionMode conflictResolutionMode)
        {
            Save(new FolderId(WellKnownFolderName.Drafts));
        }

        public void Delete(DeleteMode deleteMode)
        {
            if (Data.FolderPath == null) return;
            File.Delete(Path.Combine(Data.FolderPath, Data.Id + ".json"));
            if (deleteMode == DeleteMode.MoveToDeletedItems)
            {
                Data.FolderPath = null;
                Save(WellKnownFolderName.DeletedItems);
            }
        }

        public Item Move(FolderId destinationFolderId)
        {
            var target = Service.FolderPath(destinationFolderId);
            if (Data.FolderPath != null) File.Delete(Path.Combine(Data.FolderPath, Data.Id + ".json"));
            Data.FolderPath = target;
            Service.Store(target, Data);
            return this;
        }

        public Item Move(WellKnownFolderName destinationFolderName)
        {
            return Move(new FolderId(destinationFolderName));
        }

        public Item Copy(FolderId destinationFolderId)
        {
            var copy = Data.Copy();
            copy.FolderPath = Service.FolderPath(destinationFolderId);
            Service.Store(copy.FolderPath, copy);
            return Create(Service, copy);
        }

        public static Item Bind(ExchangeService service, ItemId id)
        {
            var file = service.FindItemFile(id.UniqueId);
            if (file == null) throw new ServiceResponseException("The specified object was not found in the store.");
            return service.Load(file);
        }

        public static Item Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            return Bind(service, id);
        }
    }

    public enum ConflictResolutionMode { NeverOverwrite, AutoResolve, AlwaysOverwrite }

    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string message)
            : this(ServiceError.ErrorItemNotFound, message)
        {
        }

        public ServiceResponseException(ServiceError errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public ServiceError ErrorCode { get; }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service)
            : base(service)
        {
            ToRecipients = new EmailAddressCollection(Data.To);
            CcRecipients = new EmailAddressCollection(Data.Cc);
            BccRecipients = new EmailAddressCollection(Data.Bcc);
        }

        internal EmailMessage(ExchangeService service, ItemData data)
            : base(service, data)
        {
            ToRecipients = new EmailAddressCollection(Data.To);
            CcRecipients = new EmailAddressCollection(Data.Cc);
            BccRecipients = new EmailAddressCollection(Data.Bcc);
        }

        public EmailAddress From { get => Data.From == null ? null : new EmailAddress(Data.From); set => Data.From = value?.Address; }

        public EmailAddress Sender => From;

        public EmailAddress ReceivedBy => Data.ReceivedBy == null ? null : new EmailAddress(Data.ReceivedBy);

        public EmailAddressCollection ToRecipients { get; }

        public EmailAddressCollection CcRecipients { get; }

        public EmailAddressCollection BccRecipients { get; }

        public EmailAddressCollection ReplyTo => new EmailAddressCollection(Data.ReplyTo);

        public List<InternetMessageHeader> InternetMessageHeaders => Data.Headers.Select(h => new InternetMessageHeader { Name = h.Key, Value = h.Value }).ToList();

        public bool IsRead { get => Data.IsRead; set => Data.IsRead = value; }

        /// <summary>Delivers a copy into the Inbox of each recipient.</summary>
        public void Send()
        {
            if (Data.From == null) Data.From = Service.CurrentMailbox;
            Data.DateTimeSent = Data.DateTimeReceived = DateTime.Now;
            Service.Deliver(Data, Data.To.Concat(Data.Cc).Concat(Data.Bcc), WellKnownFolderName.Inbox);
        }

        /// <summary>Delivers as Send does and keeps the message in the sender's Sent Items.</summary>
        public void SendAndSaveCopy()
        {
            Send();
            Data.FolderPath = null;
            Service.Store(Service.FolderPath(new FolderId(WellKnownFolderName.SentItems)), Data);
        }

        public void SendAndSaveCopy(WellKnownFolderName savedCopyDestinationFolderName)
        {
            SendAndSaveCopy(new FolderId(savedCopyDestinationFolderName));
        }

        public void SendAndSaveCopy(FolderId savedCopyDestinationFolderId)
        {
            Send();
            Data.FolderPath = null;
            Service.Store(Service.FolderPath(savedCopyDestinationFolderId), Data);
        }

        public static new EmailMessage Bind(ExchangeService service, ItemId id)
        {
            return Item.Bind(service, id) as EmailMessage ?? throw new ServiceResponseException("The item is no e-mail message.");
        }

        public static new EmailMessage Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            return Bind(service, id);
        }
    }

    public class InternetMessageHeader
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service)
            : base(service)
        {
            RequiredAttendees = new AttendeeCollection(Data.To);
            OptionalAttendees = new AttendeeCollection(Data.OptionalAttendees);
            Resources = new AttendeeCollection(Data.Resources);
        }

        internal Appointment(ExchangeService service, ItemData data)
            : base(service, data)
        {
            RequiredAttendees = new AttendeeCollection(Data.To);
            OptionalAttendees = new AttendeeCollection(Data.OptionalAttendees);
            Resources = new AttendeeCollection(Data.Resources);
        }

        public DateTime Start { get => Data.Start; set => Data.Start = value; }

        public DateTime End { get => Data.End; set => Data.End = value; }

        public string Location { get => Data.Location; set => Data.Location = value; }

        public bool IsAllDayEvent { get => Data.IsAllDayEvent; set => Data.IsAllDayEvent = value; }

        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get => Data.LegacyFreeBusyStatus; set => Data.LegacyFreeBusyStatus = value; }

        public EmailAddress Organizer => new EmailAddress(Data.From);

        public AttendeeCollection RequiredAttendees { get; }

        public AttendeeCollection OptionalAttendees { get; }

        public AttendeeCollection Resources { get; }

        /// <summary>Saves the appointment in the calendar; unless told not to, a copy goes into each attendee's calendar.</summary>
        public void Save(FolderId destinationFolderId, SendInvitationsMode sendInvitationsMode)
        {
            if (Data.From == null) Data.From = Service.CurrentMailbox;
            if (sendInvitationsMode != SendInvitationsMode.SendToNone)
            {
                Service.Deliver(Data, Data.To.Concat(Data.OptionalAttendees).Concat(Data.Resources), WellKnownFolderName.Calendar);
            }
            Save(destinationFolderId);
        }

        public void Save(SendInvitationsMode sendInvitationsMode)
        {
            if (Data.From == null) Data.From = Service.CurrentMailbox;
            if (sendInvitationsMode != SendInvitationsMode.SendToNone)
            {
                Service.Deliver(Data, Data.To.Concat(Data.OptionalAttendees).Concat(Data.Resources), WellKnownFolderName.Calendar);
            }
            if (sendInvitationsMode != SendInvitationsMode.SendOnlyToAll)
            {
                Save(new FolderId(WellKnownFolderName.Calendar));
            }
        }

        public static new Appointment Bind(ExchangeService service, ItemId id)
        {
            return Item.Bind(service, id) as Appointment ?? throw new ServiceResponseException("The item is no appointment.");
        }
    }

    public class Task : Item
    {
        public Task(ExchangeService service)
            : base(service)
        {
        }

        internal Task(ExchangeService service, ItemData data)
            : base(service, data)
        {
        }

        public TaskStatus Status { get => (TaskStatus)Data.Status; set => Data.Status = (int)value; }

        public DateTime? DueDate { get => Data.End == default(DateTime) ? (DateTime?)null : Data.End; set => Data.End = value ?? default(DateTime); }

        public DateTime? StartDate { get => Data.Start == default(DateTime) ? (DateTime?)null : Data.Start; set => Data.Start = value ?? default(DateTime); }

        public void Save()
        {
            Save(new FolderId(WellKnownFolderName.Tasks));
        }
    }

    public class Folder
    {
        internal Folder(ExchangeService service)
        {
            Service = service;
        }

        public ExchangeService Service { get; }

        public FolderId Id { get; internal set; }

        public string DisplayName { get; set; }

        public int TotalCount => Service.ReadFolder(Service.FolderPath(Id)).Count();

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            var path = service.FolderPath(id);
            return new Folder(service) { Id = new FolderId(path.Substring(service.Root.Length + 1)), DisplayName = Path.GetFileName(path) };
        }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            return Bind(service, new FolderId(name));
        }
    }

    /// <summary>A list of strings kept in the item (its categories).</summary>
    public class StringList : System.Collections.ObjectModel.Collection<string>
    {
        internal StringList(IList<string> items)
            : base(items)
        {
        }
    }

    public class MessageBody
    {
        public MessageBody()
        {
        }

        public MessageBody(BodyType bodyType, string text)
        {
            BodyType = bodyType;
            Text = text;
        }

        public MessageBody(string text)
            : this(BodyType.HTML, text)
        {
        }

        public BodyType BodyType { get; set; }

        public string Text { get; set; }

        public static implicit operator MessageBody(string textBody) => new MessageBody(BodyType.HTML, textBody);

        public static implicit operator string(MessageBody messageBody) => messageBody?.Text;

        public override string ToString() => Text;
    }

    public class EmailAddress
    {
        public EmailAddress()
        {
        }

        public EmailAddress(string smtpAddress)
        {
            Address = smtpAddress;
        }

        public EmailAddress(string name, string smtpAddress)
        {
            Name = name;
            Address = smtpAddress;
        }

        public string Name { get; set; }

        public string Address { get; set; }

        public static implicit operator EmailAddress(string smtpAddress) => new EmailAddress(smtpAddress);

        public override string ToString() => Address;
    }

    public class Mailbox : EmailAddress
    {
        public Mailbox(string smtpAddress)
            : base(smtpAddress)
        {
        }

        public static implicit operator Mailbox(string smtpAddress) => new Mailbox(smtpAddress);
    }

    public class Attendee : EmailAddress
    {
        public Attendee()
        {
        }

        public Attendee(string smtpAddress)
            : base(smtpAddress)
        {
        }
    }

    public class EmailAddressCollection : IEnumerable<EmailAddress>
    {
        private readonly List<string> _addresses;

        public EmailAddressCollection()
            : this(new List<string>())
        {
        }

        internal EmailAddressCollection(List<string> addresses)
        {
            _addresses = addresses;
        }

        public int Count => _addresses.Count;

        public EmailAddress this[int index] => new EmailAddress(_addresses[index]);

        public EmailAddress Add(string smtpAddress)
        {
            _addresses.Add(smtpAddress);
            return new EmailAddress(smtpAddress);
        }

        public void Add(EmailAddress emailAddress) => _addresses.Add(emailAddress.Address);

        public void Clear() => _addresses.Clear();

        public IEnumerator<EmailAddress> GetEnumerator() => _addresses.Select(a => new EmailAddress(a)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AttendeeCollection : IEnumerable<Attendee>
    {
        private readonly List<string> _addresses;

        internal AttendeeCollection(List<string> addresses)
        {
            _addresses = addresses;
        }

        public int Count => _addresses.Count;

        public Attendee this[int index] => new Attendee(_addresses[index]);

        public void Add(Attendee attendee) => _addresses.Add(attendee.Address);

        public Attendee Add(string smtpAddress)
        {
            _addresses.Add(smtpAddress);
            return new Attendee(smtpAddress);
        }

        public void Clear() => _addresses.Clear();

        public IEnumerator<Attendee> GetEnumerator() => _addresses.Select(a => new Attendee(a)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Attachment
    {
        internal Attachment(AttachmentData data)
        {
            Data = data;
        }

        internal AttachmentData Data { get; }

        public string Name { get => Data.Name; set => Data.Name = value; }

        public string ContentType { get => Data.ContentType; set => Data.ContentType = value; }

        public string ContentId { get => Data.ContentId; set => Data.ContentId = value; }

        public bool IsInline { get => Data.IsInline; set => Data.IsInline = value; }

        public void Load()
        {
        }
    }

    public class FileAttachment : Attachment
    {
        internal FileAttachment(AttachmentData data)
            : base(data)
        {
        }

        public byte[] Content => Data.Content;

        /// <summary>Writes the attachment's content to the file.</summary>
        public void Load(string fileName)
        {
            File.WriteAllBytes(fileName, Data.Content ?? new byte[0]);
        }

        public void Load(Stream stream)
        {
            var content = Data.Content ?? new byte[0];
            stream.Write(content, 0, content.Length);
        }
    }

    /// <summary>Attached items are not kept by this store: nothing creates one.</summary>
    public class ItemAttachment : Attachment
    {
        internal ItemAttachment(AttachmentData data)
            : base(data)
        {
        }

        public Item Item { get; internal set; }

        public void Load(params PropertyDefinitionBase[] additionalProperties)
        {
        }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly ItemData _data;

        internal AttachmentCollection(ItemData data)
        {
            _data = data;
        }

        public int Count => _data.Attachments.Count;

        public Attachment this[int index] => new FileAttachment(_data.Attachments[index]);

        public FileAttachment AddFileAttachment(string name, string fileName)
        {
            return AddFileAttachment(name, File.ReadAllBytes(fileName));
        }

        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            var data = new AttachmentData { Name = name, Content = content, ContentType = "application/octet-stream" };
            _data.Attachments.Add(data);
            return new FileAttachment(data);
        }

        public FileAttachment AddFileAttachment(string name, Stream contentStream)
        {
            using (var memory = new MemoryStream())
            {
                contentStream.CopyTo(memory);
                return AddFileAttachment(name, memory.ToArray());
            }
        }

        public IEnumerator<Attachment> GetEnumerator() => _data.Attachments.Select(a => (Attachment)new FileAttachment(a)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ItemId
    {
        public ItemId(string uniqueId)
        {
            UniqueId = uniqueId;
        }

        public string UniqueId { get; }

        public override string ToString() => UniqueId;
    }

    public class FolderId
    {
        public FolderId(WellKnownFolderName folderName)
        {
            FolderName = folderName;
        }

        public FolderId(WellKnownFolderName folderName, Mailbox mailbox)
        {
            FolderName = folderName;
            Mailbox = mailbox;
        }

        public FolderId(string uniqueId)
        {
            UniqueId = uniqueId;
        }

        public WellKnownFolderName FolderName { get; }

        public Mailbox Mailbox { get; }

        public string UniqueId { get; }

        public static implicit operator FolderId(WellKnownFolderName folderName) => new FolderId(folderName);

        public override string ToString() => UniqueId ?? FolderName.ToString();
    }

    public class FindItemsResults<T> : IEnumerable<T>
    {
        internal FindItemsResults(List<T> items, bool moreAvailable, int totalCount)
        {
            Items = new System.Collections.ObjectModel.Collection<T>(items);
            MoreAvailable = moreAvailable;
            TotalCount = totalCount;
        }

        public System.Collections.ObjectModel.Collection<T> Items { get; }

        public bool MoreAvailable { get; }

        public int TotalCount { get; }

        public int? NextPageOffset { get; internal set; }

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FindFoldersResults : IEnumerable<Folder>
    {
        internal FindFoldersResults(List<Folder> folders)
        {
            Folders = new System.Collections.ObjectModel.Collection<Folder>(folders);
        }

        public System.Collections.ObjectModel.Collection<Folder> Folders { get; }

        public int TotalCount => Folders.Count;

        public bool MoreAvailable => false;

        public IEnumerator<Folder> GetEnumerator() => Folders.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
