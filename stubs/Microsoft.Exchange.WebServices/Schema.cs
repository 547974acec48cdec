// Stand-in for the EWS Managed API, which is not served here: property definitions (each reads
// its value from a stored item), property sets, views, search filters and availability.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class PropertyDefinitionBase
    {
        public abstract string Name { get; }

        internal abstract object Get(Item item);
    }

    public class PropertyDefinition : PropertyDefinitionBase
    {
        private readonly string _name;
        private readonly Func<Item, object> _getter;

        internal PropertyDefinition(string name, Func<Item, object> getter)
        {
            _name = name;
            _getter = getter;
        }

        public override string Name => _name;

        internal override object Get(Item item) => _getter(item);
    }

    public class ExtendedPropertyDefinition : PropertyDefinitionBase
    {
        public ExtendedPropertyDefinition(Guid propertySetId, string name, MapiPropertyType mapiType)
        {
            PropertySetId = propertySetId;
            _name = name;
            MapiType = mapiType;
        }

        private readonly string _name;

        public Guid PropertySetId { get; }

        public MapiPropertyType MapiType { get; }

        public override string Name => _name;

        internal override object Get(Item item)
        {
            string value;
            return item.Data.Extended.TryGetValue(_name, out value) ? value : null;
        }
    }

    public class ItemSchema
    {
        public static readonly PropertyDefinition Id = new PropertyDefinition("Id", i => i.Data.Id);
        public static readonly PropertyDefinition Subject = new PropertyDefinition("Subject", i => i.Data.Subject);
        public static readonly PropertyDefinition Body = new PropertyDefinition("Body", i => i.Data.Body);
        public static readonly PropertyDefinition DateTimeReceived = new PropertyDefinition("DateTimeReceived", i => i.Data.DateTimeReceived);
        public static readonly PropertyDefinition DateTimeCreated = new PropertyDefinition("DateTimeCreated", i => i.Data.DateTimeCreated);
        public static readonly PropertyDefinition DateTimeSent = new PropertyDefinition("DateTimeSent", i => i.Data.DateTimeSent);
        public static readonly PropertyDefinition LastModifiedTime = new PropertyDefinition("LastModifiedTime", i => i.Data.LastModifiedTime);
        public static readonly PropertyDefinition ParentFolderId = new PropertyDefinition("ParentFolderId", i => i.ParentFolderId?.UniqueId);
        public static readonly PropertyDefinition DisplayTo = new PropertyDefinition("DisplayTo", i => i.DisplayTo);
        public static readonly PropertyDefinition HasAttachments = new PropertyDefinition("HasAttachments", i => i.HasAttachments);
        public static readonly PropertyDefinition MimeContent = new PropertyDefinition("MimeContent", i => i.Data.Body);
        public static readonly PropertyDefinition Importance = new PropertyDefinition("Importance", i => i.Data.Importance);
        public static readonly PropertyDefinition Sensitivity = new PropertyDefinition("Sensitivity", i => i.Data.Sensitivity);
        public static readonly PropertyDefinition Categories = new PropertyDefinition("Categories", i => string.Join(";", i.Data.Categories));
    }

    public class EmailMessageSchema : ItemSchema
    {
        public static readonly PropertyDefinition From = new PropertyDefinition("From", i => i.Data.From);
        public static readonly PropertyDefinition Sender = new PropertyDefinition("Sender", i => i.Data.From);
        public static readonly PropertyDefinition ToRecipients = new PropertyDefinition("ToRecipients", i => string.Join(";", i.Data.To));
        public static readonly PropertyDefinition CcRecipients = new PropertyDefinition("CcRecipients", i => string.Join(";", i.Data.Cc));
        public static readonly PropertyDefinition IsRead = new PropertyDefinition("IsRead", i => i.Data.IsRead);
    }

    public class AppointmentSchema : ItemSchema
    {
        public static readonly PropertyDefinition Start = new PropertyDefinition("Start", i => i.Data.Start);
        public static readonly PropertyDefinition End = new PropertyDefinition("End", i => i.Data.End);
        public static readonly PropertyDefinition Location = new PropertyDefinition("Location", i => i.Data.Location);
        public static readonly PropertyDefinition RequiredAttendees = new PropertyDefinition("RequiredAttendees", i => string.Join(";", i.Data.To));
        public static readonly PropertyDefinition OptionalAttendees = new PropertyDefinition("OptionalAttendees", i => string.Join(";", i.Data.OptionalAttendees));
        public static readonly PropertyDefinition IsAllDayEvent = new PropertyDefinition("IsAllDayEvent", i => i.Data.IsAllDayEvent);
        public static readonly PropertyDefinition LegacyFreeBusyStatus = new PropertyDefinition("LegacyFreeBusyStatus", i => i.Data.LegacyFreeBusyStatus);
    }

    public class TaskSchema : ItemSchema
    {
        public static readonly PropertyDefinition Status = new PropertyDefinition("Status", i => i.Data.Status);
        public static readonly PropertyDefinition DueDate = new PropertyDefinition("DueDate", i => i.Data.End);
    }

    public class FolderSchema
    {
        public static readonly PropertyDefinition DisplayName = new PropertyDefinition("DisplayName", i => null);
        public static readonly PropertyDefinition Id = new PropertyDefinition("Id", i => null);
    }

    public class PropertySet : List<PropertyDefinitionBase>
    {
        public PropertySet()
        {
        }

        public PropertySet(params PropertyDefinitionBase[] additionalProperties)
            : base(additionalProperties)
        {
        }

        public PropertySet(BasePropertySet basePropertySet, params PropertyDefinitionBase[] additionalProperties)
            : base(additionalProperties)
        {
            BasePropertySet = basePropertySet;
        }

        public PropertySet(BasePropertySet basePropertySet, IEnumerable<PropertyDefinitionBase> additionalProperties)
            : base(additionalProperties)
        {
            BasePropertySet = basePropertySet;
        }

        public static readonly PropertySet IdOnly = new PropertySet(BasePropertySet.IdOnly);

        public static readonly PropertySet FirstClassProperties = new PropertySet(BasePropertySet.FirstClassProperties);

        public BasePropertySet BasePropertySet { get; set; }

        public BodyType? RequestedBodyType { get; set; }
    }

    public abstract class ViewBase
    {
        public PropertySet PropertySet { get; set; }
    }

    public class OrderByCollection : List<KeyValuePair<PropertyDefinitionBase, SortDirection>>
    {
        public void Add(PropertyDefinitionBase propertyDefinition, SortDirection sortDirection)
        {
            Add(new KeyValuePair<PropertyDefinitionBase, SortDirection>(propertyDefinition, sortDirection));
        }
    }

    public class ItemView : ViewBase
    {
        public ItemView(int pageSize)
        {
            PageSize = pageSize;
        }

        public ItemView(int pageSize, int offset)
            : this(pageSize)
        {
            Offset = offset;
        }

        public int PageSize { get; set; }

        public int Offset { get; set; }

        public ItemTraversal Traversal { get; set; }

        public OrderByCollection OrderBy { get; } = new OrderByCollection();
    }

    public class FolderView : ViewBase
    {
        public FolderView(int pageSize)
        {
            PageSize = pageSize;
        }

        public int PageSize { get; set; }

        public int Offset { get; set; }

        public FolderTraversal Traversal { get; set; }
    }

    public class CalendarView : ViewBase
    {
        public CalendarView(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        public CalendarView(DateTime startDate, DateTime endDate, int maxItemsReturned)
            : this(startDate, endDate)
        {
            MaxItemsReturned = maxItemsReturned;
        }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int? MaxItemsReturned { get; set; }
    }

    public abstract class SearchFilter
    {
        internal abstract bool Matches(Item item);

        private static int Compare(object left, object right)
        {
            if (left == null || right == null) return left == null && right == null ? 0 : -1;
            if (left is DateTime) return ((DateTime)left).CompareTo(Convert.ToDateTime(right));
            if (left is string) return string.Compare((string)left, right.ToString(), StringComparison.OrdinalIgnoreCase);
            if (left is Enum) left = Convert.ToInt32(left);
            if (right is Enum) right = Convert.ToInt32(right);
            return Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right));
        }

        public abstract class PropertyBasedFilter : SearchFilter
        {
            protected PropertyBasedFilter(PropertyDefinitionBase propertyDefinition)
            {
                PropertyDefinition = propertyDefinition;
            }

            public PropertyDefinitionBase PropertyDefinition { get; }
        }

        public abstract class RelationalFilter : PropertyBasedFilter
        {
            protected RelationalFilter(PropertyDefinitionBase propertyDefinition, object value)
                : base(propertyDefinition)
            {
                Value = value;
            }

            public object Value { get; }

            internal int CompareWith(Item item) => Compare(PropertyDefinition.Get(item), Value);
        }

        public sealed class IsEqualTo : RelationalFilter
        {
            public IsEqualTo(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) == 0;
        }

        public sealed class IsNotEqualTo : RelationalFilter
        {
            public IsNotEqualTo(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) != 0;
        }

        public sealed class IsGreaterThan : RelationalFilter
        {
            public IsGreaterThan(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) > 0;
        }

        public sealed class IsGreaterThanOrEqualTo : RelationalFilter
        {
            public IsGreaterThanOrEqualTo(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) >= 0;
        }

        public sealed class IsLessThan : RelationalFilter
        {
            public IsLessThan(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) < 0;
        }

        public sealed class IsLessThanOrEqualTo : RelationalFilter
        {
            public IsLessThanOrEqualTo(PropertyDefinitionBase propertyDefinition, object value) : base(propertyDefinition, value) { }

            internal override bool Matches(Item item) => CompareWith(item) <= 0;
        }

        public sealed class ContainsSubstring : PropertyBasedFilter
        {
            public ContainsSubstring(PropertyDefinitionBase propertyDefinition, string value)
                : base(propertyDefinition)
            {
                Value = value;
            }

            public ContainsSubstring(PropertyDefinitionBase propertyDefinition, string value, ContainmentMode containmentMode, ComparisonMode comparisonMode)
                : this(propertyDefinition, value)
            {
            }

            public string Value { get; }

            internal override bool Matches(Item item)
            {
                var text = PropertyDefinition.Get(item)?.ToString() ?? string.Empty;
                return text.IndexOf(Value ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        public sealed class Exists : PropertyBasedFilter
        {
            public Exists(PropertyDefinitionBase propertyDefinition) : base(propertyDefinition) { }

            internal override bool Matches(Item item) => PropertyDefinition.Get(item) != null;
        }

        public sealed class Not : SearchFilter
        {
            public Not(SearchFilter searchFilter)
            {
                SearchFilter = searchFilter;
            }

            public SearchFilter SearchFilter { get; }

            internal override bool Matches(Item item) => !SearchFilter.Matches(item);
        }

        public sealed class SearchFilterCollection : SearchFilter, IEnumerable<SearchFilter>
        {
            private readonly List<SearchFilter> _filters = new List<SearchFilter>();

            public SearchFilterCollection()
                : this(LogicalOperator.And)
            {
            }

            public SearchFilterCollection(LogicalOperator logicalOperator)
            {
                LogicalOperator = logicalOperator;
            }

            public SearchFilterCollection(LogicalOperator logicalOperator, params SearchFilter[] searchFilters)
                : this(logicalOperator)
            {
                _filters.AddRange(searchFilters);
            }

            public SearchFilterCollection(LogicalOperator logicalOperator, IEnumerable<SearchFilter> searchFilters)
                : this(logicalOperator)
            {
                _filters.AddRange(searchFilters);
            }

            public LogicalOperator LogicalOperator { get; set; }

            public int Count => _filters.Count;

            public void Add(SearchFilter searchFilter) => _filters.Add(searchFilter);

            public void AddRange(IEnumerable<SearchFilter> searchFilters) => _filters.AddRange(searchFilters);

            internal override bool Matches(Item item)
            {
                if (_filters.Count == 0) return true;
                return LogicalOperator == LogicalOperator.And ? _filters.All(f => f.Matches(item)) : _filters.Any(f => f.Matches(item));
            }

            public IEnumerator<SearchFilter> GetEnumerator() => _filters.GetEnumerator();

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    public enum ContainmentMode { FullString, Prefixed, Substring, PrefixOnWords, ExactPhrase }

    public enum ComparisonMode { Exact, IgnoreCase, IgnoreNonSpacingCharacters, Loose }

    public class AttendeeInfo
    {
        public AttendeeInfo()
        {
        }

        public AttendeeInfo(string smtpAddress)
        {
            SmtpAddress = smtpAddress;
        }

        public string SmtpAddress { get; set; }
    }

    public class TimeWindow
    {
        public TimeWindow(DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }

    public class AvailabilityOptions
    {
        public int MeetingDuration { get; set; } = 30;

        public int MergedFreeBusyInterval { get; set; } = 30;

        public FreeBusyViewType RequestedFreeBusyView { get; set; } = FreeBusyViewType.Detailed;
    }

    public class CalendarEvent
    {
        internal CalendarEvent(DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        internal CalendarEvent(Appointment appointment, bool detailed)
            : this(appointment.Start, appointment.End)
        {
            FreeBusyStatus = appointment.LegacyFreeBusyStatus;
            if (detailed)
            {
                Details = new CalendarEventDetails
                {
                    Subject = appointment.Subject,
                    Location = appointment.Location,
                    IsPrivate = appointment.Sensitivity == Sensitivity.Private,
                };
            }
        }

        public LegacyFreeBusyStatus FreeBusyStatus { get; } = LegacyFreeBusyStatus.Busy;

        /// <summary>Subject, location and privacy: only with a detailed view.</summary>
        public CalendarEventDetails Details { get; }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }
    }

    public class CalendarEventDetails
    {
        public string Subject { get; internal set; }

        public string Location { get; internal set; }

        public bool IsPrivate { get; internal set; }
    }

    public class AttendeeAvailability
    {
        internal AttendeeAvailability(IEnumerable<CalendarEvent> events)
        {
            CalendarEvents = new System.Collections.ObjectModel.Collection<CalendarEvent>(events.ToList());
        }

        public System.Collections.ObjectModel.Collection<CalendarEvent> CalendarEvents { get; }

        /// <summary>With a merged view: one status a MergedFreeBusyInterval of the time window, the strongest status of the events that overlap it (Free where none does).</summary>
        public System.Collections.ObjectModel.Collection<LegacyFreeBusyStatus> MergedFreeBusyStatus { get; private set; }

        internal void Merge(TimeWindow timeWindow, int interval)
        {
            MergedFreeBusyStatus = new System.Collections.ObjectModel.Collection<LegacyFreeBusyStatus>();
            interval = interval > 0 ? interval : 30;
            for (var start = timeWindow.StartTime; start < timeWindow.EndTime; start = start.AddMinutes(interval))
            {
                var end = start.AddMinutes(interval);
                var overlapping = CalendarEvents.Where(e => e.StartTime < end && e.EndTime > start).Select(e => e.FreeBusyStatus).ToList();
                MergedFreeBusyStatus.Add(overlapping.Count > 0 ? overlapping.Max() : LegacyFreeBusyStatus.Free);
            }
        }
    }

    public class GetUserAvailabilityResults
    {
        public List<AttendeeAvailability> AttendeesAvailability { get; } = new List<AttendeeAvailability>();
    }
}
