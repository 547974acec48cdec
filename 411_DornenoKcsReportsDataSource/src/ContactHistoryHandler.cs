/*
 * Turns a cached list of contact-history records into the rows behind contact reports: counts and
 * percentages per period, per channel, per location, per question, answer, role and callback
 * reason, handling-time averages, and within/outside-norm splits. InitContactHistoryList fills
 * cachedContactHistoryDtoList from the database using the date range, weekend flag, department,
 * location, role, local group and user-role filters given to the constructor, then loads the role
 * and answer lists from configuration. Most other methods read that cache or a list the caller
 * filtered from it, so before Init runs they return empty results. Period methods bucket contacts
 * by weekday, week or month through Helper using startDate and endDate. Location methods walk
 * CacheManager.LocationList and match each contact's Location ignoring case. The
 * ToLocationPerPeriodList overloads flatten nested results into flat location/period rows.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class ContactHistoryHandler
    {
        #region Public Variables

        /// <summary>
        /// Used only by InitContactHistoryList to open the query session. The parameterless
        /// constructor leaves it null, and in that case Init fails inside its try block and only
        /// logs the error.
        /// </summary>
        public IPersistenceManager persistenceManager;
        /// <summary>
        /// Lower bound of the EndDate query in Init. It is also passed to Helper to build the week
        /// and month buckets, so changing it after Init changes the bucket keys but not the cached
        /// contacts.
        /// </summary>
        public DateTime startDate;
        /// <summary>
        /// Upper bound of the EndDate query in Init and the end of the range used for week and
        /// month bucket keys.
        /// </summary>
        public DateTime endDate;
        /// <summary>
        /// When non-empty, Init keeps only contacts whose creator's department, as derived by
        /// Helper.GetDepartmentName, equals this value ignoring case.
        /// </summary>
        public string departmentName;
        /// <summary>
        /// When non-empty, Init keeps only contacts whose creator's Location equals this value
        /// ignoring case.
        /// </summary>
        public string location;
        /// <summary>
        /// Working set read by the report methods. It starts as an empty list, so queries made
        /// before Init return empty results instead of throwing. Init replaces it with a new list,
        /// and its later filters may replace it again.
        /// </summary>
        public List<ContactHistoryDto> cachedContactHistoryDtoList = new List<ContactHistoryDto>();
        /// <summary>
        /// Role names read from the DEFAULTROLES setting. SetContactHistoryRoles appends to this
        /// list and never clears it, so calling that method twice lists each role twice.
        /// </summary>
        public List<string> ContactHistoryRoleList = new List<string>();
        /// <summary>
        /// Answer texts read from the CONTACTANSWERS setting, in document order. It is replaced
        /// only when the setting yields at least one non-blank answer.
        /// </summary>
        public List<string> ContactAnswers = new List<string>();

        #endregion

        #region Private Variables

        /// <summary>
        /// When false, Init drops contacts that start on Saturday or Sunday, and weekday bucketing
        /// creates only Monday to Friday keys. The value is also passed to Helper.GetWeeks.
        /// </summary>
        private Boolean _includeWeekend = false;
        private readonly ILog _logger = LogManager.GetLogger(typeof(ContactHistoryHandler));
        /// <summary>
        /// When set, Init keeps only contacts whose CustomerRole matches it ignoring case.
        /// </summary>
        private String _role;
        /// <summary>
        /// Name of a local group in CacheManager.LocalGroupList. When set and known, Init keeps
        /// only contacts created by that group's users.
        /// </summary>
        private String _localGroup;
        /// <summary>
        /// Display name of a user role. Init turns it into a role id through CacheManager.UserRole
        /// and filters on RoleId.
        /// </summary>
        private String _userRole;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves persistenceManager null and all filters unset. The instance can still serve the
        /// list-based methods once cachedContactHistoryDtoList is assigned directly.
        /// </summary>
        public ContactHistoryHandler()
        {
        }

        /// <summary>
        /// Only stores the arguments. No query runs until InitContactHistoryList is called.
        /// </summary>
        public ContactHistoryHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate
            , String departmentName, String location, Boolean includeWeekend, String role, String localGroup, String userRole)
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._includeWeekend = includeWeekend;
            this._role = role;
            this._localGroup = localGroup;
            this._userRole = userRole;
        }

        #endregion

        #region Counts per period

        /// <summary>
        /// Method to get no of contacts by period
        /// </summary>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public List<ContactsPerPeriod> GetContactsPerPeriod(ReportType reportType)
        {
            // Passing no type and no source keeps only Manual and ManualTransfer contacts of every
            // channel.
            List<ContactHistoryDto> list = GetContactsOfType(null, null);
            // Report types other than Weekly, Monthly, Quarterly and Custom produce no buckets, so
            // the result is empty.
            Dictionary<string, List<ContactHistoryDto>> count = GetContactsPerPeriod(list, reportType);
            List<ContactsPerPeriod> retValue = new List<ContactsPerPeriod>();
            if (count != null && count.Count > 0)
            {
                foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                {
                    // One row per bucket, including buckets with zero contacts. For a Weekly
                    // report without weekends this gives five rows, one per weekday.
                    retValue.Add(new ContactsPerPeriod()
                    {
                        Period = entry.Key,
                        Value = entry.Value.Count
                    });
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts by per location and period
        /// </summary>
        /// <param name="reportType"></param>
        /// <param name="showTotal"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> GetContactsPerLocationPeriod(ReportType reportType, Boolean showTotal = false)
        {
            List<LocationPerPeriod> retValue = new List<LocationPerPeriod>();
            // Uses the same source filter as GetContactsPerPeriod, so the per-location counts
            // match the overall counts for contacts whose location is listed.
            List<ContactHistoryDto> list = GetContactsOfType(null, null);
            Dictionary<string, List<ContactHistoryDto>> count = GetContactsPerPeriod(list, reportType);
            // An empty location cache yields no rows even when there are contacts.
            if (count != null && count.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Rows are grouped by location, then by period. With 3 locations, 5 weekdays and
                // showTotal set, the result has 3 × (5 + 1) = 18 rows. Contacts whose Location is
                // not in the list are not counted anywhere.
                foreach (String location in CacheManager.LocationList)
                {
                    int locationTotal = 0;
                    foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                    {
                        LocationPerPeriod locationPerPeriod = new LocationPerPeriod()
                        {
                            Location = location,
                            Period = entry.Key,
                            Value = entry.Value.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).Count()
                        };
                        retValue.Add(locationPerPeriod);
                        // The total adds up only the per-period values for this location. For
                        // counts of 2, 0 and 4 it gives 6.
                        locationTotal += locationPerPeriod.Value;
                    }
                    // The total row comes after the location's period rows, under the Total
                    // resource label.
                    if (showTotal)
                    {
                        LocationPerPeriod locationPerPeriod = new LocationPerPeriod()
                        {
                            Location = location,
                            Period = ReportResources.Total,
                            Value = locationTotal
                        };
                        retValue.Add(locationPerPeriod);
                    }
                }
            }
            return retValue;
        }

        #endregion

        #region Convert Dto to report Dto

        /// <summary>
        /// ToLocationPerPeriodList
        /// </summary>
        /// <param name="contactsPerLocationPeriod"></param>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<ContactsPerLocationPeriod> contactsPerLocationPeriod, Boolean isDouble = false)
        {
            // A null argument throws at the foreach. An empty list gives an empty result.
            List<LocationPerPeriod> retValue = new List<LocationPerPeriod>();
            foreach (ContactsPerLocationPeriod contactLocationPeriod in contactsPerLocationPeriod)
            {
                foreach (ContactsPerPeriod contactPerPeriod in contactLocationPeriod.ContactsPerPeriodList)
                {
                    // Each inner period becomes one flat row carrying its parent's location, so
                    // nested location → period data from GetHandlingTimesPerLocationPeriod or
                    // GetHandlingTimesLocationNorm becomes a table.
                    LocationPerPeriod data = new LocationPerPeriod()
                    {
                        Location = contactLocationPeriod.Location,
                        Period = contactPerPeriod.Period,
                    };
                    // isDouble selects which value is copied. Averages from
                    // GetHandlingTimesPerLocationPeriod live in DoubleValue and counts in Value.
                    // The field not copied keeps its default.
                    if (isDouble)
                    {
                        data.DoubleValue = contactPerPeriod.DoubleValue;
                    }
                    else
                    {
                        data.Value = contactPerPeriod.Value;
                    }
                    retValue.Add(data);
                }
            }
            return retValue;
        }

        /// <summary>
        /// ToLocationPerPeriodList
        /// </summary>
        /// <param name="contactsPerLocationChannel"></param>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<ContactsPerLocationChannel> contactsPerLocationChannel)
        {
            // Flattens the per-location channel data from GetContactsPerLocationChannel. The
            // channel name becomes the Period column.
            List<LocationPerPeriod> retValue = new List<LocationPerPeriod>();
            foreach (ContactsPerLocationChannel contactLocationChannel in contactsPerLocationChannel)
            {
                foreach (ContactsPerChannel contactLocation in contactLocationChannel.ContactsPerChannelList)
                {
                    // Only the count is carried over as Value. The channel Percentage is not
                    // copied, and neither is the location-level Total.
                    retValue.Add(new LocationPerPeriod()
                    {
                        Location = contactLocationChannel.Location,
                        Period = contactLocation.Channel,
                        Value = contactLocation.Total
                    });
                }
            }
            return retValue;
        }

        /// <summary>
        /// ToLocationPerPeriodList
        /// </summary>
        /// <param name="contactsHandlingTypePerLocation"></param>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<SimpleValue> contactsHandlingTypePerLocation)
        {
            // Expects the layout produced by GetContactsHandlingPerLocation: Total1 is direct,
            // Total2 indirect and Total3 transfer.
            List<LocationPerPeriod> retValue = new List<LocationPerPeriod>();
            foreach (SimpleValue temp in contactsHandlingTypePerLocation)
            {
                // Each location gives exactly three rows in the order Direct, Indirect, Transfer,
                // so two locations give six rows.
                retValue.Add(new LocationPerPeriod()
                {
                    Location = temp.Location,
                    Period = ReportResources.Direct,
                    Value = temp.Total1
                });
                retValue.Add(new LocationPerPeriod()
                {
                    Location = temp.Location,
                    Period = ReportResources.Indirect,
                    Value = temp.Total2
                });
                retValue.Add(new LocationPerPeriod()
                {
                    Location = temp.Location,
                    Period = ReportResources.Transfer,
                    Value = temp.Total3
                });
            }
            return retValue;
        }

        #endregion        

        #region Private methods

        /// <summary>
        /// Method to group contacts by week day or week or month
        /// </summary>
        /// <param name="list"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        private Dictionary<string, List<ContactHistoryDto>> GetContactsPerPeriod(List<ContactHistoryDto> list, ReportType reportType)
        {
            // The dictionary is created empty, so the switch below can leave it unchanged for
            // unsupported types.
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            // Only Weekly, Monthly, Quarterly and Custom are grouped here. Any other report type
            // returns the empty dictionary, and the callers then return an empty list.
            switch (reportType)
            {
                case ReportType.Weekly:
                    // Weekly reports are bucketed by day of week.
                    count = GetContactsPerWeekday(list);
                    break;
                case ReportType.Monthly:
                    // Monthly reports are bucketed by the week ranges that Helper derives from
                    // startDate and endDate.
                    count = GetContactsPerWeek(list);
                    break;
                case ReportType.Quarterly:
                case ReportType.Custom:
                    // Quarterly and Custom reports are both bucketed by calendar month within the
                    // range.
                    count = GetContactsPerQuarterMonths(list);
                    break;
            }

            return count;
        }

        /// <summary>
        /// Method to group contacts as per week day
        /// </summary>
        /// <param name="list"></param>
        private Dictionary<string, List<ContactHistoryDto>> GetContactsPerWeekday(List<ContactHistoryDto> list)
        {
            // The name array is indexed by the integer value of DayOfWeek: 0 is Sunday and 6 is
            // Saturday, as the weekend lines below show.
            string[] weekDayNames = Helper.GetWeekDayNames();
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            // Monday to Friday are added first, so the keys keep that order in the output.
            for (int i = 1; i <= 5; i++)
            {
                string dayName = weekDayNames[i];
                count.Add(dayName, new List<ContactHistoryDto>());
            }
            // Weekend keys are added after Friday, Saturday before Sunday, so a seven-day report
            // runs Monday to Sunday.
            if (_includeWeekend)
            {
                count.Add(weekDayNames[6], new List<ContactHistoryDto>()); //saturday
                count.Add(weekDayNames[0], new List<ContactHistoryDto>()); //sunday
            }
            // A null or empty list still returns all day keys with empty lists, so callers report
            // zeros instead of missing days.
            if (list != null && list.Any())
            {
                list.ForEach(ch =>
                {
                    // StartDate.Value throws if a contact has no start date, so every contact
                    // passed here must have one.
                    string key = weekDayNames[(int)ch.StartDate.Value.DayOfWeek];
                    // Without the weekend flag there are no Saturday or Sunday keys, so weekend
                    // contacts that reach this point are dropped.
                    if (count.ContainsKey(key))
                    {
                        count[key].Add(ch);
                    }
                });
            }
            return count;
        }

        /// <summary>
        /// Method to group contacts as per month
        /// </summary>
        /// <param name="list"></param>
        private Dictionary<string, List<ContactHistoryDto>> GetContactsPerQuarterMonths(List<ContactHistoryDto> list)
        {
            // Maps month numbers to display names for the months covered by the range. Month names
            // must be distinct, because Add below throws on a duplicate key.
            Dictionary<int, string> quaterMonthNames = Helper.GetQuarterMonthNames(startDate, endDate);
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            foreach (KeyValuePair<int, string> entry in quaterMonthNames)
            {
                string dayName = entry.Value;
                count.Add(dayName, new List<ContactHistoryDto>());
            }

            // An empty list still returns every month key with an empty list.
            if (list != null && list.Any())
            {
                list.ForEach(ch =>
                {
                    // The lookup uses only the month number, so the same month in two different
                    // years falls into one bucket. Contacts in months outside the map are dropped.
                    if (quaterMonthNames.ContainsKey(ch.StartDate.Value.Month))
                    {
                        string key = quaterMonthNames[ch.StartDate.Value.Month];
                        if (count.ContainsKey(key))
                        {
                            count[key].Add(ch);
                        }
                    }
                });
            }
            return count;
        }

        /// <summary>
        /// Method to group contacts as per weeks
        /// </summary>
        /// <param name="list"></param>
        private Dictionary<string, List<ContactHistoryDto>> GetContactsPerWeek(List<ContactHistoryDto> list)
        {
            string key = string.Empty;
            // Each WeekDateRange has a name and an inclusive start and end. The names become the
            // bucket keys in the order the weeks are returned.
            List<WeekDateRange> weeks = Helper.GetWeeks(startDate, endDate, _includeWeekend);
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            foreach (WeekDateRange week in weeks)
            {
                count.Add(week.WeekName, new List<ContactHistoryDto>());
            }
            if (list != null && list.Any())
            {
                list.ForEach(ch =>
                {
                    // Every week is checked for each contact, so a contact that falls inside two
                    // overlapping ranges is counted in both.
                    foreach (WeekDateRange week in weeks)
                    {
                        // StartDate is nullable. Comparing against null is false under C# lifted
                        // operators, so a contact without a start date falls in no week instead of
                        // throwing.
                        if (week.StartDate <= ch.StartDate && week.EndDate >= ch.StartDate)
                        {
                            key = week.WeekName;
                            if (count.ContainsKey(key))
                            {
                                count[key].Add(ch);
                            }
                        }
                    }
                });
            }
            return count;
        }

        #endregion

        #region Counts per channels

        /// <summary>
        /// Method to get counts per channel
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsPerChannel> GetContactsPerChannel(List<ContactHistoryDto> list)
        {
            List<ContactsPerChannel> retValue = new List<ContactsPerChannel>();

            // A null or empty list returns no rows at all, not six rows of zero.
            if (list != null && list.Count > 0)
            {
                // Only manual-source contacts of the eight listed types remain. Other types are
                // left out of every channel count and also out of the denominator of each
                // percentage.
                list = list.Where(c => ((c.ContactSource == ContactSourceOption.Manual || c.ContactSource == ContactSourceOption.ManualTransfer) &&
                (c.ContactType == ContactTypeOption.Phone || c.ContactType == ContactTypeOption.Email ||
                c.ContactType == ContactTypeOption.Letter || c.ContactType == ContactTypeOption.Counter || c.ContactType == ContactTypeOption.Facebook ||
                c.ContactType == ContactTypeOption.Twitter || c.ContactType == ContactTypeOption.WhatsApp || c.ContactType == ContactTypeOption.Visit))).ToList();
                // If the filter removes everything, the result is empty. Otherwise exactly six
                // channel rows follow in a fixed order.
                if (list != null && list.Count > 0)
                {
                    ContactsPerChannel data = new ContactsPerChannel();

                    data.Channel = ReportResources.Phone;
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Phone);
                    // Share of the filtered list, rounded to two decimals. With 3 phone contacts
                    // out of 8 this is 300 / 8 = 37.5. A channel with no contacts reports 0.
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);

                    data = new ContactsPerChannel();
                    data.Channel = ReportResources.Email;
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Email);
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);

                    data = new ContactsPerChannel();
                    data.Channel = ReportResources.Letter;
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Letter);
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);

                    data = new ContactsPerChannel();
                    data.Channel = ReportResources.Counter;
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Counter);
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);

                    data = new ContactsPerChannel();
                    data.Channel = ReportResources.SocialMedia;
                    // Facebook, Twitter and WhatsApp are merged into one social-media row. The six
                    // percentages together cover the whole filtered list.
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Facebook || c.ContactType == ContactTypeOption.Twitter || c.ContactType == ContactTypeOption.WhatsApp);
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);

                    data = new ContactsPerChannel();
                    data.Channel = ReportResources.Visit;
                    data.Total = list.Count(c => c.ContactType == ContactTypeOption.Visit);
                    data.Percentage = data.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2);
                    retValue.Add(data);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts by per location and per channel
        /// </summary>
        /// <param name="list"></param>
        public List<SimpleValue> GetContactsPerLocationChannelTable(List<ContactHistoryDto> list)
        {
            List<SimpleValue> retValue = new List<SimpleValue>();
            // Needs both contacts and a location list. Each listed location then gets one row,
            // even when it has no matching contacts.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    SimpleValue data = new SimpleValue();
                    data.Location = location;
                    // Only phone and email contacts from manual or manual-transfer sources count
                    // toward a location, so the phone and email percentages add up to about 100.
                    var filteredList = list.Where(c => (
                     ((c.ContactSource == ContactSourceOption.Manual || c.ContactSource == ContactSourceOption.ManualTransfer) &&
                     (c.ContactType == ContactTypeOption.Phone || c.ContactType == ContactTypeOption.Email)) &&
                     string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                     )).ToList();
                    // Total1 is the phone count and Total3 the email count.
                    data.Total1 = filteredList.Count(c => (c.ContactType == ContactTypeOption.Phone));
                    // Integer division truncates: 2 phone contacts out of 3 give 200 / 3 = 66. The
                    // denominator is never zero here, because Total1 > 0 implies a non-empty
                    // filtered list.
                    data.Total2 = data.Total1 == 0 ? 0 : (data.Total1 * 100) / (filteredList.Count);
                    data.Total3 = filteredList.Count(c => (c.ContactType == ContactTypeOption.Email));
                    // Email share, also truncated. With 1 email out of 3 it is 33, so the two
                    // shares can add up to less than 100.
                    data.Total4 = data.Total3 == 0 ? 0 : (data.Total3 * 100) / (filteredList.Count);
                    // Total is the number of phone and email contacts at this location.
                    data.Total = filteredList.Count();
                    retValue.Add(data);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts by per location and per channel
        /// </summary>
        /// <param name="list"></param>
        public List<ContactsPerLocationChannel> GetContactsPerLocationChannel(List<ContactHistoryDto> list)
        {
            List<ContactsPerLocationChannel> retValue = new List<ContactsPerLocationChannel>();
            // Produces exactly two channel rows, Phone then Email, for every listed location, plus
            // a location Total.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    ContactsPerLocationChannel dataPerLocation = new ContactsPerLocationChannel();
                    dataPerLocation.Location = location;
                    dataPerLocation.ContactsPerChannelList = new List<ContactsPerChannel>();
                    // Uses the same manual-source, phone-or-email, same-location filter as
                    // GetContactsPerLocationChannelTable.
                    var filteredList = list.Where(c => (
                     ((c.ContactSource == ContactSourceOption.Manual || c.ContactSource == ContactSourceOption.ManualTransfer) &&
                     (c.ContactType == ContactTypeOption.Phone || c.ContactType == ContactTypeOption.Email)) &&
                     string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                     )).ToList();
                    ContactsPerChannel data1 = new ContactsPerChannel();
                    data1.Channel = ReportResources.Phone;
                    data1.Total = filteredList.Count(c => c.ContactType == ContactTypeOption.Phone);
                    // Unlike the table variant, this is a rounded double: 2 phone contacts out of
                    // 3 give 66.67.
                    data1.Percentage = data1.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data1.Total * 100) / Convert.ToDouble(filteredList.Count)), 2);
                    dataPerLocation.ContactsPerChannelList.Add(data1);

                    ContactsPerChannel data2 = new ContactsPerChannel();
                    data2.Channel = ReportResources.Email;
                    data2.Total = filteredList.Count(c => c.ContactType == ContactTypeOption.Email);
                    data2.Percentage = data2.Total == 0 ? 0 : Math.Round((Convert.ToDouble(data2.Total * 100) / Convert.ToDouble(filteredList.Count)), 2);
                    dataPerLocation.ContactsPerChannelList.Add(data2);

                    dataPerLocation.Total = filteredList.Count();
                    retValue.Add(dataPerLocation);
                }
            }
            return retValue;
        }

        #endregion

        #region Handling times (AHT)

        /// <summary>
        /// Method to get average handling time per period
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public List<ContactsPerPeriod> GetHandlingTimesPerPeriod(ContactTypeOption contactType, ReportType reportType)
        {
            List<ContactsPerPeriod> retValue = new List<ContactsPerPeriod>();
            // Social media combines Facebook, Twitter and WhatsApp, restricted to manual sources.
            // Any other type filters by that type without restricting the source.
            List<ContactHistoryDto> list = contactType == ContactTypeOption.SocialMedia ? GetContactsOfSocialMediaType() : GetContactsOfType(contactType, null);
            // Unlike the count methods, this grouping also supports Daily, which puts every
            // contact under one empty-string period.
            Dictionary<string, List<ContactHistoryDto>> count = GetHandlingTimesPerPeriod(list, contactType, reportType);
            if (count != null && count.Count > 0)
            {
                foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                {
                    Double totalDuration = 0;
                    // Phone averages Duration. Email and social media average TotalDuration, which
                    // Init measures from ReceivedDate to EndDate. For any other type the sum stays
                    // 0, so every period reports 0.
                    switch (contactType)
                    {
                        case ContactTypeOption.Phone:
                            entry.Value.ForEach(d => totalDuration += d.Duration);
                            break;
                        case ContactTypeOption.Email:
                            entry.Value.ForEach(d => totalDuration += d.TotalDuration);
                            break;
                        case ContactTypeOption.SocialMedia:
                            entry.Value.ForEach(d => totalDuration += d.TotalDuration);
                            break;
                    }
                    retValue.Add(new ContactsPerPeriod()
                    {
                        Period = entry.Key,
                        DoubleValue = entry.Value.Count != 0 ? (Double)(totalDuration / entry.Value.Count) : 0
                    });
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts by per location and period
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public List<ContactsPerLocationPeriod> GetHandlingTimesPerLocationPeriod(ContactTypeOption contactType, ReportType reportType)
        {
            List<ContactsPerLocationPeriod> retValue = new List<ContactsPerLocationPeriod>();
            // Same contact selection and period grouping as GetHandlingTimesPerPeriod, split
            // further by location.
            List<ContactHistoryDto> list = contactType == ContactTypeOption.SocialMedia ? GetContactsOfSocialMediaType() : GetContactsOfType(contactType, null);
            Dictionary<string, List<ContactHistoryDto>> count = GetHandlingTimesPerPeriod(list, contactType, reportType);
            if (count != null && count.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    ContactsPerLocationPeriod dataPerLocation = new ContactsPerLocationPeriod();
                    dataPerLocation.Location = location;
                    dataPerLocation.ContactsPerPeriodList = new List<ContactsPerPeriod>();
                    // Each location gets one entry per period, including empty ones, so every
                    // location has the same period sequence.
                    foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                    {
                        Double totalDuration = 0;
                        Double listCount = 0;
                        // Contacts are matched to the location ignoring case. Periods with no
                        // contacts there leave both sums at 0.
                        List<ContactHistoryDto> dtoList = entry.Value.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                        if (dtoList != null && dtoList.Count > 0)
                        {
                            listCount = dtoList.Count;
                            switch (contactType)
                            {
                                case ContactTypeOption.Phone:
                                    dtoList.ForEach(d => totalDuration += d.Duration);
                                    break;
                                case ContactTypeOption.Email:
                                    dtoList.ForEach(d => totalDuration += d.TotalDuration);
                                    break;
                                case ContactTypeOption.SocialMedia:
                                    dtoList.ForEach(d => totalDuration += d.TotalDuration);
                                    break;
                            }
                        }
                        ContactsPerPeriod data = new ContactsPerPeriod()
                        {
                            Period = entry.Key,
                            DoubleValue = (totalDuration != 0 && listCount != 0) ? (Double)(totalDuration / listCount) : 0
                        };
                        dataPerLocation.ContactsPerPeriodList.Add(data);
                    }
                    retValue.Add(dataPerLocation);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm
        /// </summary>
        public List<ContactsPerPeriod> GetHandlingTimesNorm(List<ContactHistoryDto> list, double normInMinutes, ContactTypeOption contactTypeOption)
        {
            List<ContactsPerPeriod> retValue = new List<ContactsPerPeriod>();
            int withinNorm = 0;
            int outsideNorm = 0;
            // Phone compares Duration and Email compares TotalDuration. Any other type leaves
            // outsideNorm at 0, so every contact counts as within the norm. A null list throws at
            // Count.
            switch (contactTypeOption)
            {
                // The comparison is strictly greater, so a contact lasting exactly the norm is
                // within it.
                case ContactTypeOption.Phone: outsideNorm = list.Count(x => x.Duration > normInMinutes); break;
                case ContactTypeOption.Email: outsideNorm = list.Count(x => x.TotalDuration > normInMinutes); break;
            }
            // Within is the remainder: 10 contacts with 3 above the norm give 7 within and 3
            // outside.
            withinNorm = list.Count - outsideNorm;
            // An empty list returns no rows instead of two zero rows, so callers can detect that
            // there is no data.
            if (withinNorm > 0 || outsideNorm > 0)
            {
                retValue.Add(new ContactsPerPeriod() { Period = ReportResources.WithinStandard, Value = withinNorm });
                retValue.Add(new ContactsPerPeriod() { Period = ReportResources.OutsideStandard, Value = outsideNorm });
            }
            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm table data
        /// </summary>
        public ContactsPerPeriodWithPercentage GetHandlingTimesNormTableData(List<ContactsPerPeriod> list)
        {
            // Expects the two-row list from GetHandlingTimesNorm: index 0 is within the norm and
            // index 1 is outside. A shorter list throws on indexing.
            ContactsPerPeriodWithPercentage contactsPerPeriodWithPercentage = new ContactsPerPeriodWithPercentage();

            int value = list[0].Value;
            // The count is followed by its rounded share of the total. Counts of 7 and 3 give "7
            // (70%)".
            contactsPerPeriodWithPercentage.Value = value.ToString() + " (" + Math.Round(((Convert.ToDouble(list[0].Value * 100) / Convert.ToDouble(list[0].Value + list[1].Value))), 2).ToString() + "%)";

            value = list[1].Value;
            // The outside row is formatted the same way, "3 (30%)" in that example. Value2 then
            // holds the plain total, 10.
            contactsPerPeriodWithPercentage.Value1 = value.ToString() + " (" + Math.Round(((Convert.ToDouble(list[1].Value * 100) / Convert.ToDouble(list[0].Value + list[1].Value))), 2).ToString() + "%)";
            contactsPerPeriodWithPercentage.Value2 = list[0].Value + list[1].Value;
            return contactsPerPeriodWithPercentage;
        }

        /// <summary>
        /// Method to get handling time norm
        /// </summary>
        public List<ContactsPerPeriod> GetHandlingTimesNormForSocialMedia(List<ContactHistoryDto> list, double normInMinutesFacebook, double normInMinutesTwitter, double normInMinutesWhatsApp)
        {
            List<ContactsPerPeriod> retValue = new List<ContactsPerPeriod>();
            int withinNorm = 0;
            int outsideNorm = 0;
            // Starts at 5 minutes. Each Facebook, Twitter or WhatsApp contact replaces it with
            // that platform's norm before the comparison.
            double normInMinutes = 5;
            list.ForEach(ch =>
            {
                if (ch.ContactType == ContactTypeOption.Facebook)
                    normInMinutes = normInMinutesFacebook;
                else if (ch.ContactType == ContactTypeOption.Twitter)
                    normInMinutes = normInMinutesTwitter;
                else if (ch.ContactType == ContactTypeOption.WhatsApp)
                    normInMinutes = normInMinutesWhatsApp;

                // Strictly greater counts as outside. A contact equal to its platform norm is
                // within. A null list throws at ForEach.
                if (ch.TotalDuration > normInMinutes)
                    outsideNorm++;
                else
                    withinNorm++;
            });
            // An empty list gives no rows. Otherwise Within comes first and Outside second, the
            // order GetHandlingTimesNormTableData expects.
            if (withinNorm > 0 || outsideNorm > 0)
            {
                retValue.Add(new ContactsPerPeriod() { Period = ReportResources.WithinStandard, Value = withinNorm });
                retValue.Add(new ContactsPerPeriod() { Period = ReportResources.OutsideStandard, Value = outsideNorm });
            }
            return retValue;
        }

        /// <summary>
        /// Get contacts social media metric
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsPerPeriod> GetSocialMediaContactMetric(List<ContactHistoryDto> list)
        {
            List<ContactsPerPeriod> retValue = new List<ContactsPerPeriod>();

            // A null list throws here. An empty list returns no rows.
            if (!list.Any())
            {
                return retValue;
            }

            // Only an explicit true counts as private. Every other contact, including any with an
            // unset flag, counts as public. With 10 contacts and 4 private the rows are Public 6,
            // then Private 4.
            var privateMessageCount = list.Where(x => x.IsPrivateMessage == true).Count();
            var publicMessageCount = list.Count - privateMessageCount;
            retValue.Add(new ContactsPerPeriod() { Period = ReportResources.Public, Value = publicMessageCount });
            retValue.Add(new ContactsPerPeriod() { Period = ReportResources.Private, Value = privateMessageCount });

            return retValue;
        }

        /// <summary>
        /// Get contacts social media table data
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public List<ContactsPerSocialType> GetSocialMediaContactMetricTableData(ContactTypeOption contactType, ReportType reportType)
        {
            List<ContactsPerSocialType> retValue = new List<ContactsPerSocialType>();
            // Same selection as the handling-time methods: combined social media, or a single type
            // with any source.
            var list = contactType == ContactTypeOption.SocialMedia ? GetContactsOfSocialMediaType() : GetContactsOfType(contactType, null);
            if (!list.Any())
            {
                return retValue;
            }

            if (!list.GroupBy(x => x.ContactType).Any())
            {
                return retValue;
            }

            var socialMediaTypes = new List<ContactTypeOption>() { ContactTypeOption.Facebook, ContactTypeOption.Twitter, ContactTypeOption.WhatsApp };

            // Periods come from the report type as in GetHandlingTimesPerPeriod, so Daily gives
            // one unnamed period.
            Dictionary<string, List<ContactHistoryDto>> count = GetHandlingTimesPerPeriod(list, contactType, reportType);
            if (count != null && count.Count > 0)
            {
                // Rows are grouped by platform, then by period, always for Facebook, Twitter and
                // WhatsApp. A Weekly report without weekends gives 3 × 5 = 15 rows.
                foreach (var eachContactType in socialMediaTypes)
                {
                    // The platform label is the enum member name, not a localized resource.
                    string contactTypeName = Enum.GetName(typeof(ContactTypeOption), eachContactType);
                    foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                    {
                        var outsideTime = 0;
                        var withInTime = 0;
                        var dtoList = entry.Value.Where(x => x.ContactType == eachContactType);
                        if (dtoList != null)
                        {
                            // OutsideTime receives the count of private messages and WithInTime
                            // receives the rest of that platform's messages in the period.
                            outsideTime = dtoList.Count(x => x.IsPrivateMessage == true);
                            withInTime = dtoList.Count() - outsideTime;
                        }
                        retValue.Add(new ContactsPerSocialType()
                        {
                            Period = entry.Key,
                            Type = contactTypeName,
                            WithInTime = withInTime,
                            OutsideTime = outsideTime,
                        });
                        // Clearing the label after the first period means only the first row of
                        // each platform shows its name. In the 15-row example those are rows 1, 6
                        // and 11.
                        contactTypeName = "";
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm
        /// </summary>
        public List<ContactsPerSocialType> GetHandlingTimesNormTableDataForSocialMedia(List<ContactHistoryDto> list, double normInMinutesFacebook, double normInMinutesTwitter, double normInMinutesWhatsApp)
        {
            List<ContactsPerSocialType> retValue = new List<ContactsPerSocialType>();
            // A null list throws here. An empty list returns no rows.
            if (!list.Any())
            {
                return retValue;
            }

            // Grouping by contact type lets each platform's records be found once instead of
            // filtering the list three times.
            var soialmediaRecords = list.GroupBy(x => x.ContactType);
            if (!soialmediaRecords.Any())
            {
                return retValue;
            }

            var socialMediaTypes = new List<ContactTypeOption>() { ContactTypeOption.Facebook, ContactTypeOption.Twitter, ContactTypeOption.WhatsApp };

            // Always three rows, Facebook, Twitter and WhatsApp. A platform with no records gets
            // zeros.
            foreach (var eachContactType in socialMediaTypes)
            {
                var outsideTime = 0;
                var withInTime = 0;
                int dtoList = 0;
                var data = soialmediaRecords.FirstOrDefault(x => x.Key == eachContactType);
                if (data != null)
                {
                    // Each platform is compared with its own norm, strictly greater meaning
                    // outside. Any type other than Facebook or Twitter falls to the WhatsApp norm,
                    // though only the three platforms are asked for.
                    outsideTime = data.Count(x => eachContactType == ContactTypeOption.Facebook ? x.TotalDuration > normInMinutesFacebook :
                    eachContactType == ContactTypeOption.Twitter ? x.TotalDuration > normInMinutesTwitter : x.TotalDuration > normInMinutesWhatsApp);
                    withInTime = data.Count() - outsideTime;
                    dtoList = data.Count();
                }

                retValue.Add(new ContactsPerSocialType()
                {
                    Type = Enum.GetName(typeof(ContactTypeOption), eachContactType),
                    WithInTime = withInTime,
                    OutsideTime = outsideTime,
                    Percentage = Math.Round(((Convert.ToDouble(dtoList * 100) / Convert.ToDouble(list.Count))), 2),
                });

            }
            return retValue;
        }

        /// <summary>
        /// Get social media handling time norm location wise
        /// </summary>
        /// <param name="list"></param>
        /// <param name="normInMinutesFacebook"></param>
        /// <param name="normInMinutesTwitter"></param>
        /// <param name="normInMinutesWhatsApp"></param>
        /// <returns></returns>
        public List<SimpleValue> GetLocationBaseHandlingTimesNormSocialMedia(List<ContactHistoryDto> list, double normInMinutesFacebook, double normInMinutesTwitter, double normInMinutesWhatsApp)
        {
            List<SimpleValue> retValue = new List<SimpleValue>();

            // A null list throws. An empty list returns no rows, even when locations exist.
            if (!list.Any())
            {
                return retValue;
            }

            var socialMediaTypes = new List<ContactTypeOption>() { ContactTypeOption.Facebook, ContactTypeOption.Twitter, ContactTypeOption.WhatsApp };

            if (CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Each location gets three rows, one per platform, even when it has no records.
                foreach (String location in CacheManager.LocationList)
                {
                    // Holds the label for the location's first row only. It is cleared after that
                    // row, so the next two platform rows show a blank location.
                    string thisLocation = location;
                    foreach (var eachContactType in socialMediaTypes)
                    {
                        var outsideTime = 0;
                        var withInTime = 0;
                        var count = 0;
                        // Matches the platform exactly and the location ignoring case.
                        var dtoList = list.Where(x => x.ContactType == eachContactType && string.Compare(x.Location, location, StringComparison.OrdinalIgnoreCase) == 0);
                        if (dtoList.Any())
                        {
                            // Same per-platform norm rule as
                            // GetHandlingTimesNormTableDataForSocialMedia. Total1 receives the
                            // within count and Total2 the outside count.
                            outsideTime = dtoList.Count(x => eachContactType == ContactTypeOption.Facebook ? x.TotalDuration > normInMinutesFacebook :
                                       eachContactType == ContactTypeOption.Twitter ? x.TotalDuration > normInMinutesTwitter : x.TotalDuration > normInMinutesWhatsApp);
                            withInTime = dtoList.Count() - outsideTime;
                            count = dtoList.Count();
                        }

                        retValue.Add(new SimpleValue()
                        {
                            Location = thisLocation,
                            Value = Enum.GetName(typeof(ContactTypeOption), eachContactType),
                            Total1 = withInTime,
                            Total2 = outsideTime,
                            Percentage = Math.Round(((Convert.ToDouble(count * 100) / Convert.ToDouble(list.Count))), 2),
                        });
                        thisLocation = string.Empty;

                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Get contacts social MediaContactMetric location wise
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<SimpleValue> GetLocationBaseHandlingTimesNormSocialMedia(List<ContactHistoryDto> list)
        {
            // Same location × platform layout as the norm overload, but with public and private
            // message counts instead of norm checks.
            List<SimpleValue> retValue = new List<SimpleValue>();

            if (!list.Any())
            {
                return retValue;
            }

            var socialMediaTypes = new List<ContactTypeOption>() { ContactTypeOption.Facebook, ContactTypeOption.Twitter, ContactTypeOption.WhatsApp };

            if (CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    string thisLocation = location;
                    foreach (var eachContactType in socialMediaTypes)
                    {
                        var privateMessageCount = 0;
                        var publicMessageCount = 0;
                        var dtoList = list.Where(x => x.ContactType == eachContactType && string.Compare(x.Location, location, StringComparison.OrdinalIgnoreCase) == 0);
                        if (dtoList.Any())
                        {
                            privateMessageCount = dtoList.Count(x => x.IsPrivateMessage == true);
                            publicMessageCount = dtoList.Count() - privateMessageCount;
                        }

                        // Total1 holds public messages and Total2 private ones, counted as in
                        // GetSocialMediaContactMetric. No percentage is set.
                        retValue.Add(new SimpleValue()
                        {
                            Location = thisLocation,
                            Value = Enum.GetName(typeof(ContactTypeOption), eachContactType),
                            Total1 = publicMessageCount,
                            Total2 = privateMessageCount,
                        });
                        // Only the first of each location's three rows carries the location name.
                        thisLocation = string.Empty;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm per location
        /// </summary>
        public List<ContactsPerLocationPeriod> GetHandlingTimesLocationNorm(List<ContactHistoryDto> list, double normInMinutes, ContactTypeOption contactTypeOption)
        {
            List<ContactsPerLocationPeriod> retValue = new List<ContactsPerLocationPeriod>();
            // A null or empty list, or no locations, gives no rows.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Every listed location gets exactly two rows, Within then Outside, even when both
                // are zero, plus a Total.
                foreach (String location in CacheManager.LocationList)
                {
                    int withinNorm = 0;
                    int outsideNorm = 0;
                    ContactsPerLocationPeriod dataPerLocation = new ContactsPerLocationPeriod();
                    dataPerLocation.Location = location;
                    dataPerLocation.ContactsPerPeriodList = new List<ContactsPerPeriod>();
                    List<ContactHistoryDto> dtoList = list.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    if (dtoList != null && dtoList.Count > 0)
                    {
                        // Same rule as GetHandlingTimesNorm: Duration for phone, TotalDuration for
                        // email, and everything within the norm for other types.
                        switch (contactTypeOption)
                        {
                            case ContactTypeOption.Phone: outsideNorm = dtoList.Count(x => x.Duration > normInMinutes); break;
                            case ContactTypeOption.Email: outsideNorm = dtoList.Count(x => x.TotalDuration > normInMinutes); break;
                        }
                        withinNorm = dtoList.Count - outsideNorm;
                    }

                    dataPerLocation.ContactsPerPeriodList.Add(new ContactsPerPeriod() { Period = ReportResources.WithinStandard, Value = withinNorm });
                    dataPerLocation.ContactsPerPeriodList.Add(new ContactsPerPeriod() { Period = ReportResources.OutsideStandard, Value = outsideNorm });

                    // Total equals the number of contacts at this location, because within and
                    // outside split them completely.
                    dataPerLocation.Total = withinNorm + outsideNorm;
                    retValue.Add(dataPerLocation);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm per location
        /// </summary>
        public List<ContactsPerLocationPeriod> GetHandlingTimesSocialMediaLocationWise(List<ContactHistoryDto> list, double normInMinutesFacebook, double normInMinutesTwitter, double normInMinutesWhatsapp)
        {
            List<ContactsPerLocationPeriod> retValue = new List<ContactsPerLocationPeriod>();
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Starts at 5 minutes and is replaced by the matching platform norm whenever a
                // Facebook, Twitter or WhatsApp contact is checked.
                var normInMinutes = 5.0;
                foreach (String location in CacheManager.LocationList)
                {
                    int withinNorm = 0;
                    int outsideNorm = 0;
                    ContactsPerLocationPeriod dataPerLocation = new ContactsPerLocationPeriod();
                    dataPerLocation.Location = location;
                    dataPerLocation.ContactsPerPeriodList = new List<ContactsPerPeriod>();
                    List<ContactHistoryDto> dtoList = list.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    if (dtoList != null && dtoList.Count > 0)
                    {
                        // Each contact is counted once, outside when TotalDuration is strictly
                        // greater than the norm in effect, otherwise within.
                        dtoList.ForEach(ch =>
                        {
                            if (ch.ContactType == ContactTypeOption.Facebook)
                                normInMinutes = normInMinutesFacebook;
                            else if (ch.ContactType == ContactTypeOption.Twitter)
                                normInMinutes = normInMinutesTwitter;
                            else if (ch.ContactType == ContactTypeOption.WhatsApp)
                                normInMinutes = normInMinutesWhatsapp;

                            if (ch.TotalDuration > normInMinutes)
                                outsideNorm++;
                            else
                                withinNorm++;
                        });
                    }

                    // Both rows are always added, so locations without social-media contacts
                    // report 0 and 0.
                    dataPerLocation.ContactsPerPeriodList.Add(new ContactsPerPeriod() { Period = ReportResources.WithinStandard, Value = withinNorm });
                    dataPerLocation.ContactsPerPeriodList.Add(new ContactsPerPeriod() { Period = ReportResources.OutsideStandard, Value = outsideNorm });

                    dataPerLocation.Total = withinNorm + outsideNorm;
                    retValue.Add(dataPerLocation);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get handling time norm
        /// </summary>
        public List<SimpleValue> GetHandlingTimesLocationNormTable(List<ContactHistoryDto> list, double normInMinutes, ContactTypeOption contactTypeOption)
        {
            List<SimpleValue> retValue = new List<SimpleValue>();
            // Produces the same within/outside figures as GetHandlingTimesLocationNorm, but as one
            // SimpleValue row per location.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    int withinNorm = 0;
                    int outsideNorm = 0;
                    SimpleValue dataPerLocation = new SimpleValue();
                    dataPerLocation.Location = location;

                    List<ContactHistoryDto> dtoList = list.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    if (dtoList != null && dtoList.Count > 0)
                    {
                        switch (contactTypeOption)
                        {
                            case ContactTypeOption.Phone: outsideNorm = dtoList.Count(x => x.Duration > normInMinutes); break;
                            case ContactTypeOption.Email: outsideNorm = dtoList.Count(x => x.TotalDuration > normInMinutes); break;
                        }
                        withinNorm = dtoList.Count - outsideNorm;
                    }

                    // Total1 holds the within count and Total2 the outside count. With 4 contacts
                    // and 1 above the norm the row is 3, 1 and Total 4.
                    dataPerLocation.Total1 = withinNorm;
                    dataPerLocation.Total2 = outsideNorm;
                    dataPerLocation.Total = withinNorm + outsideNorm;
                    retValue.Add(dataPerLocation);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to group contacts by week day or week or month
        /// </summary>
        /// <param name="list"></param>
        /// <param name="contactType"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        private Dictionary<string, List<ContactHistoryDto>> GetHandlingTimesPerPeriod(List<ContactHistoryDto> list, ContactTypeOption contactType, ReportType reportType)
        {
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            // A null or empty list returns an empty dictionary, without even the period keys.
            // Callers therefore return no rows instead of zero-filled periods.
            if (list != null && list.Count > 0)
            {
                switch (reportType)
                {
                    #region Day type
                    case ReportType.Weekly:
                        //Week days
                        string[] weekDayNames = Helper.GetWeekDayNames();
                        // Monday to Friday first, then the weekend keys if enabled, as in
                        // GetContactsPerWeekday.
                        for (int i = 1; i <= 5; i++)
                        {
                            string dayName = weekDayNames[i];
                            count.Add(dayName, new List<ContactHistoryDto>());
                        }
                        if (_includeWeekend)
                        {
                            count.Add(weekDayNames[6], new List<ContactHistoryDto>()); //saturday
                            count.Add(weekDayNames[0], new List<ContactHistoryDto>()); //sunday
                        }

                        list.ForEach(ch =>
                        {
                            // Throws if StartDate is null. Weekend contacts have no key unless
                            // _includeWeekend is set, and are skipped.
                            string dayKey = weekDayNames[(int)ch.StartDate.Value.DayOfWeek];
                            if (count.ContainsKey(dayKey))
                            {
                                count[dayKey].Add(ch);
                            }
                        });
                        break;
                    #endregion

                    #region Week type
                    case ReportType.Monthly:
                        //Weeks
                        string key = string.Empty;
                        // Week ranges come from the same Helper call as GetContactsPerWeek, so
                        // counts and handling times use matching keys.
                        List<WeekDateRange> weeks = Helper.GetWeeks(startDate, endDate, _includeWeekend);
                        foreach (WeekDateRange week in weeks)
                        {
                            count.Add(week.WeekName, new List<ContactHistoryDto>());
                        }
                        list.ForEach(ch =>
                        {
                            foreach (WeekDateRange week in weeks)
                            {
                                // A null StartDate compares false and the contact is skipped.
                                // Overlapping ranges would count a contact in each.
                                if (week.StartDate <= ch.StartDate && week.EndDate >= ch.StartDate)
                                {
                                    key = week.WeekName;
                                    if (count.ContainsKey(key))
                                    {
                                        count[key].Add(ch);
                                    }
                                }
                            }
                        });
                        break;
                    #endregion

                    #region Months type
                    case ReportType.Quarterly:
                    case ReportType.Custom:

                        //Months
                        Dictionary<int, string> quaterMonthNames = Helper.GetQuarterMonthNames(startDate, endDate);
                        foreach (KeyValuePair<int, string> entry in quaterMonthNames)
                        {
                            string dayName = entry.Value;
                            count.Add(dayName, new List<ContactHistoryDto>());
                        }
                        list.ForEach(ch =>
                        {
                            // Contacts in months outside the map are left out.
                            if (quaterMonthNames.ContainsKey(ch.StartDate.Value.Month))
                            {
                                string monthKey = quaterMonthNames[ch.StartDate.Value.Month];
                                if (count.ContainsKey(monthKey))
                                {
                                    count[monthKey].Add(ch);
                                }
                            }
                        });
                        break;
                    #endregion

                    #region All type
                    // Daily puts the whole list under a single empty-string key. Callers then
                    // produce one row with an empty period label.
                    case ReportType.Daily:
                        count.Add(string.Empty, list);
                        break;
                    #endregion
                }
            }
            return count;
        }

        /// <summary>
        /// Method to get contact question and its counts
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsPerQuestion> GetContactsPerQuestion(List<ContactHistoryDto> list, string selectedOrderByOption)
        {
            List<ContactsPerQuestion> retValue = new List<ContactsPerQuestion>();
            if (list != null && list.Count > 0)
            {
                // Grouping keeps the order in which each question first appears. Contacts without
                // a question form their own group with a null key.
                List<IGrouping<string, ContactHistoryDto>> groupList = list.GroupBy(x => x.Question).ToList();
                if (groupList != null && groupList.Count > 0)
                {
                    foreach (IGrouping<string, ContactHistoryDto> group in groupList)
                    {
                        ContactsPerQuestion data = new ContactsPerQuestion();
                        data.Topic = group.Key;
                        data.Total = group.Count();
                        // Share of all contacts in the list: 12 contacts with one question out of
                        // 50 give 24.
                        data.Percentage = data.Total > 0 && list.Count > 0 ? Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2) : 0;
                        retValue.Add(data);
                    }
                    //show order
                    //0 - Standard 1 - Alphabetical  2- User Defined
                    switch (selectedOrderByOption)
                    {
                        case "0":
                            // "0" sorts by descending percentage. Any value other than "0", "1" or
                            // "2" leaves the first-appearance order.
                            retValue = retValue.OrderByDescending(o => o.Percentage).ToList();
                            break;
                        case "1":
                            // "1" sorts topics in ascending order with the default string
                            // comparison.
                            retValue = retValue.OrderBy(o => o.Topic).ToList();
                            break;
                        case "2":
                            // "2" uses the order in configuration. XDocument.Parse throws on a
                            // missing or malformed setting, and nothing here catches that.
                            string settings = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTQUESTIONS");
                            XDocument xmlDoc = null;
                            xmlDoc = XDocument.Parse(settings);
                            if (xmlDoc != null)
                            {
                                // Each ContactQuestion element is loaded into a
                                // ContactQuestionSetting. Only elements that LoadXmlSetting
                                // accepts take part in the ordering.
                                IEnumerable<XElement> elements = xmlDoc.Root.Descendants("ContactQuestion");
                                List<ContactsPerQuestion> sortedList = new List<ContactsPerQuestion>();
                                if (elements != null && elements.Count() > 0)
                                {
                                    List<ContactQuestionSetting> orderList = new List<ContactQuestionSetting>();
                                    foreach (var element in elements)
                                    {
                                        ContactQuestionSetting setting = new ContactQuestionSetting();
                                        if (setting.LoadXmlSetting(element.ToString()))
                                        {
                                            orderList.Add(setting);
                                        }
                                    }
                                    if (orderList.Any())
                                    {
                                        // Configured questions are sorted by their Order value.
                                        orderList = orderList.OrderBy(x => x.Order).ToList();
                                        foreach (var question in orderList)
                                        {
                                            // The match is exact and case-sensitive. The matched
                                            // row moves from retValue to sortedList, so it cannot
                                            // be placed twice.
                                            IEnumerable<ContactsPerQuestion> d = retValue.Where(x => x.Topic == question.Question);
                                            if (d != null && d.Any())
                                            {
                                                sortedList.Add(d.First());
                                                retValue.Remove(d.First());
                                            }
                                        }
                                    }
                                    // Questions missing from the configuration go after the
                                    // configured ones, in their existing order. With configured
                                    // order B, A and results A, B, C, the output is B, A, C.
                                    if (retValue.Any())
                                    {
                                        sortedList.AddRange(retValue);
                                    }

                                    // This runs only when the configuration has ContactQuestion
                                    // elements. If none exist, the grouped order stays.
                                    retValue = sortedList;
                                }
                            }
                            break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts per location and question and its counts
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> GetContactsPerLocationQuestion(List<ContactHistoryDto> list)
        {
            List<LocationPerPeriod> retList = new List<LocationPerPeriod>();
            // Without locations the result is empty even when there are contacts.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                List<IGrouping<String, ContactHistoryDto>> groupList = list.GroupBy(x => x.Question).ToList();
                if (groupList != null && groupList.Count > 0)
                {
                    // Every question is paired with every location, including zero counts. 4
                    // questions and 3 locations give 12 rows, grouped by question.
                    foreach (IGrouping<String, ContactHistoryDto> group in groupList)
                    {
                        foreach (String location in CacheManager.LocationList)
                        {
                            LocationPerPeriod data = new LocationPerPeriod();
                            data.Period = group.Key;
                            data.Location = location;
                            data.Value = group.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).Count();
                            retList.Add(data);
                        }
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Method to get contact answer and its counts
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsPerAnswer> GetContactsPerAnswer(List<ContactHistoryDto> list, string selectedOrderByOption)
        {
            List<ContactsPerAnswer> retValue = new List<ContactsPerAnswer>();
            if (list != null && list.Count > 0)
            {
                // Works like GetContactsPerQuestion but groups on Answer. A null answer forms its
                // own group.
                List<IGrouping<string, ContactHistoryDto>> groupList = list.GroupBy(x => x.Answer).ToList();
                if (groupList != null && groupList.Count > 0)
                {
                    foreach (IGrouping<string, ContactHistoryDto> group in groupList)
                    {
                        ContactsPerAnswer data = new ContactsPerAnswer();
                        data.Topic = group.Key;
                        data.Total = group.Count();
                        // Share of the whole list: 3 out of 12 gives 25.
                        data.Percentage = data.Total > 0 && list.Count > 0 ? Math.Round((Convert.ToDouble(data.Total * 100) / Convert.ToDouble(list.Count)), 2) : 0;
                        retValue.Add(data);
                    }
                    //show order
                    //0 - Standard 1 - Alphabetical  2- User Defined
                    switch (selectedOrderByOption)
                    {
                        case "0":
                            // "0" sorts by descending share, "1" by topic, and "2" by
                            // configuration. Other values keep the first-appearance order.
                            retValue = retValue.OrderByDescending(o => o.Percentage).ToList();
                            break;
                        case "1":
                            retValue = retValue.OrderBy(o => o.Topic).ToList();
                            break;
                        case "2":
                            // The user-defined order is the document order of the ContactAnswer
                            // elements in the CONTACTANSWERS setting. A parse failure propagates
                            // to the caller.
                            string settings = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTANSWERS");
                            XDocument xmlDoc = null;
                            xmlDoc = XDocument.Parse(settings);
                            if (xmlDoc != null)
                            {
                                IEnumerable<XElement> elements = xmlDoc.Root.Descendants("ContactAnswer");
                                List<ContactsPerAnswer> sortedList = new List<ContactsPerAnswer>();
                                if (elements != null && elements.Count() > 0)
                                {
                                    List<string> orderList = new List<string>();
                                    foreach (var element in elements)
                                    {
                                        // Each element is re-parsed as its own document so its
                                        // attribute can be read from Root.
                                        xmlDoc = XDocument.Parse(element.ToString());
                                        if (xmlDoc != null)
                                        {
                                            // Every ContactAnswer element needs an Answer
                                            // attribute. Attribute returns null when it is absent,
                                            // and reading Value then throws.
                                            string contactAnswer = xmlDoc.Root.Attribute("Answer").Value;
                                            if (!string.IsNullOrWhiteSpace(contactAnswer))
                                            {
                                                orderList.Add(contactAnswer);
                                            }
                                        }
                                    }
                                    if (orderList.Any())
                                    {
                                        foreach (var answer in orderList)
                                        {
                                            // An exact, case-sensitive match moves the row into
                                            // sortedList. Answers not in configuration are
                                            // appended afterwards.
                                            IEnumerable<ContactsPerAnswer> d = retValue.Where(x => x.Topic == answer);
                                            if (d != null && d.Any())
                                            {
                                                sortedList.Add(d.First());
                                                retValue.Remove(d.First());
                                            }
                                        }
                                    }
                                    if (retValue.Any())
                                    {
                                        sortedList.AddRange(retValue);
                                    }

                                    retValue = sortedList;
                                }
                            }
                            break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts per location and answer and its counts
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> GetContactsPerLocationAnswer(List<ContactHistoryDto> list)
        {
            List<LocationPerPeriod> retList = new List<LocationPerPeriod>();
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Like GetContactsPerLocationQuestion, but grouped by Answer: every answer × every
                // location, including zeros.
                List<IGrouping<String, ContactHistoryDto>> groupList = list.GroupBy(x => x.Answer).ToList();
                if (groupList != null && groupList.Count > 0)
                {
                    foreach (IGrouping<String, ContactHistoryDto> group in groupList)
                    {
                        foreach (String location in CacheManager.LocationList)
                        {
                            LocationPerPeriod data = new LocationPerPeriod();
                            data.Period = group.Key;
                            data.Location = location;
                            data.Value = group.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).Count();
                            retList.Add(data);
                        }
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Method to get contacts per location and its counts as per role
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> GetContactsPerLocationRole(List<ContactHistoryDto> list, List<string> roles)
        {
            List<LocationPerPeriod> retValue = new List<LocationPerPeriod>();
            // Needs roles, contacts and locations. If any of them is missing or empty, the result
            // is empty.
            if (roles != null && roles.Count > 0 && list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                var countOutcome = new Dictionary<string, List<ContactHistoryDto>>();
                foreach (string eachRole in roles)
                {
                    // Roles are trimmed before use as keys. Two roles that are equal after
                    // trimming make Add throw.
                    countOutcome.Add(eachRole.Trim(), new List<ContactHistoryDto>());
                }

                // The last role in the list is the catch-all bucket. With roles A, B and Other, a
                // contact whose role is C is counted under Other.
                string otherKey = roles[roles.Count - 1];

                // Callback attempts are dropped before bucketing, so they never land in the catch-all
                // role.
                list = list.Where(ch => ch.ContactType != ContactTypeOption.CallbackAttempt).ToList();
                list.ForEach(ch =>
                {
                    // A missing role is treated as an empty string and trimmed before the exact,
                    // case-sensitive key lookup.
                    string role = ch.CustomerRole ?? string.Empty;
                    role = role.Trim();
                    if (countOutcome.ContainsKey(role))
                    {
                        countOutcome[role].Add(ch);
                    }
                    else
                    {
                        countOutcome[otherKey].Add(ch);
                    }
                });
                // Rows are grouped by role, in the order of the roles list, then by location,
                // including zero counts.
                foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in countOutcome)
                {
                    foreach (String location in CacheManager.LocationList)
                    {
                        LocationPerPeriod data = new LocationPerPeriod();
                        data.Period = entry.Key;
                        data.Location = location;
                        data.Value = entry.Value.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).Count();
                        retValue.Add(data);
                    }
                }
            }
            return retValue;
        }
        #endregion

        #region Channel wise answer summary
        /// <summary>
        /// Method to get channel wise answer metrix
        /// </summary>
        /// <returns></returns>
        public List<ChannelWiseAnswer> GetChannelWiseAnswerSummary()
        {
            List<ChannelWiseAnswer> retValue = new List<ChannelWiseAnswer>();
            // Reads the whole cache instead of a caller-supplied list, so it reflects every filter
            // Init applied.
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Any())
            {
                // Contacts are grouped by channel, ordered by the enum value of the channel. Each
                // group keeps its answers for the breakdown below.
                var channelWiseAnswerList = cachedContactHistoryDtoList.GroupBy(ch => ch.ContactType).Select(group => new { Channel = group.Key, Total = group.Count(), Answers = group.Select(a => a.Answer).ToList() }).OrderBy(grp => grp.Channel).ToList();
                if (channelWiseAnswerList.Count > 0 && channelWiseAnswerList.Any())
                {
                    foreach (var eachMetrix in channelWiseAnswerList)
                    {
                        if (eachMetrix.Answers.Any())
                        {
                            // Header row for the channel. Its Total is the channel's contact count
                            // and its Percentage is blank.
                            retValue.Add(new ChannelWiseAnswer() { ChannelAnswer = GetChannelName(eachMetrix.Channel), Total = eachMetrix.Total, IsChannel = true, Percentage = "" });
                            // Each distinct answer of the channel gets one row, in order of first
                            // appearance. A null answer forms its own row.
                            var emailCount = eachMetrix.Answers.GroupBy(a => a).Select(group => new { Answer = group.Key, Total = group.Count() }).ToList();
                            foreach (var rg in emailCount)
                            {
                                // Share of the channel's contacts, formatted with two decimals: 6
                                // answers out of 8 email contacts give "75.00".
                                retValue.Add(new ChannelWiseAnswer() { ChannelAnswer = rg.Answer, Total = rg.Total, IsChannel = false, Percentage = (Math.Round(((Convert.ToDouble(rg.Total * 100) / Convert.ToDouble(eachMetrix.Total))), 2)).ToString("0.00") });
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Method to get channel wise answer metrix
        /// </summary>
        /// <returns></returns>
        public List<ChannelWiseAnswer> GetChannelWiseAnswerLocationSummary()
        {
            List<ChannelWiseAnswer> retValue = new List<ChannelWiseAnswer>();
            // Empty when the cache or the location list is empty.
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (string eachLocation in CacheManager.LocationList)
                {
                    // Same channel and answer breakdown as GetChannelWiseAnswerSummary, restricted
                    // to one location matched ignoring case.
                    var channelWiseAnswerList = cachedContactHistoryDtoList.Where(ch => string.Compare(ch.Location, eachLocation, StringComparison.OrdinalIgnoreCase) == 0).GroupBy(ch => ch.ContactType).Select(group => new { Channel = group.Key, Total = group.Count(), Answers = group.Select(a => a.Answer).ToList() }).OrderBy(grp => grp.Channel).ToList();
                    if (channelWiseAnswerList.Count > 0 && channelWiseAnswerList.Any())
                    {
                        // Location header row. Its Total is the number of channels that location
                        // has, not the number of contacts: a location with phone and email
                        // contacts shows 2. Locations without contacts get no rows at all.
                        retValue.Add(new ChannelWiseAnswer() { ChannelAnswer = eachLocation, Total = channelWiseAnswerList.Count, IsChannel = false, Percentage = "", IsLocation = true });
                        foreach (var eachMetrix in channelWiseAnswerList)
                        {
                            if (eachMetrix.Answers.Any())
                            {
                                // Channel header under the location, followed by its answer rows.
                                // Only the location row has IsLocation set.
                                retValue.Add(new ChannelWiseAnswer() { ChannelAnswer = GetChannelName(eachMetrix.Channel), Total = eachMetrix.Total, IsChannel = true, Percentage = "", IsLocation = false });
                                var emailCount = eachMetrix.Answers.GroupBy(a => a).Select(group => new { Answer = group.Key, Total = group.Count() }).ToList();
                                foreach (var rg in emailCount)
                                {
                                    retValue.Add(new ChannelWiseAnswer() { ChannelAnswer = rg.Answer, Total = rg.Total, IsChannel = false, Percentage = (Math.Round(((Convert.ToDouble(rg.Total * 100) / Convert.ToDouble(eachMetrix.Total))), 2)).ToString("0.00"), IsLocation = false });
                                }
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Maps a channel to its localized label. Types not listed, such as callback attempts or
        /// None, get an empty label.
        /// </summary>
        private String GetChannelName(ContactTypeOption contactTypeOption)
        {
            String contactType = String.Empty;
            switch (contactTypeOption)
            {
                case ContactTypeOption.Phone:
                    contactType = ReportResources.Phone;
                    break;
                case ContactTypeOption.Email:
                    contactType = ReportResources.Email;
                    break;
                case ContactTypeOption.Letter:
                    contactType = ReportResources.Letter;
                    break;
                case ContactTypeOption.Counter:
                    contactType = ReportResources.Counter;
                    break;
                case ContactTypeOption.Facebook:
                    contactType = ReportResources.Facebook;
                    break;
                case ContactTypeOption.Twitter:
                    contactType = ReportResources.Twitter;
                    break;
                case ContactTypeOption.WhatsApp:
                    contactType = ReportResources.WhatsApp;
                    break;
                case ContactTypeOption.Voicemail:
                    contactType = ReportResources.Voicemail;
                    break;
                case ContactTypeOption.Chat:
                    contactType = ReportResources.Chat;
                    break;
                case ContactTypeOption.Visit:
                    contactType = ReportResources.Visit;
                    break;
                default:
                    break;
            }
            return contactType;
        }
        #endregion

        #region Direct, Indirect and Transfer per channel

        /// <summary>
        /// Method to get no of contacts for directly, indirectly and transferred
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsHandlingType> GetContactsHandling(List<ContactHistoryDto> list)
        {
            List<ContactsHandlingType> retValue = new List<ContactsHandlingType>();
            if (list != null && list.Count > 0)
            {
                // Counts are taken over the list as given. Contacts with other sources are left
                // out of all three figures.
                ContactsHandling data = new ContactsHandling();
                // Indirect means Indirect handling and Direct means Direct handling, both only for
                // manual contacts. Every manual-transfer contact counts as a transfer whatever its
                // handling type.
                data.IndirectTotal = list.Count(c => c.ContactSource == ContactSourceOption.Manual && c.HandleType == ContactHandleType.Indirect);
                data.DirectTotal = list.Count(c => c.ContactSource == ContactSourceOption.Manual && c.HandleType == ContactHandleType.Direct);
                data.TransferTotal = list.Count(c => c.ContactSource == ContactSourceOption.ManualTransfer);
                data.Total = data.DirectTotal + data.IndirectTotal + data.TransferTotal;

                // Three rows are returned in the fixed order Direct, Indirect, Transfer. A null or
                // empty list returns none.
                retValue.Add(new ContactsHandlingType() { ContactType = ReportResources.Direct, Total = data.DirectTotal });
                retValue.Add(new ContactsHandlingType() { ContactType = ReportResources.Indirect, Total = data.IndirectTotal });
                retValue.Add(new ContactsHandlingType() { ContactType = ReportResources.Transfer, Total = data.TransferTotal });
            }
            return retValue;
        }

        /// <summary>
        /// Method to get contacts by per location and per direct, indirect and transfer
        /// </summary>
        /// <param name="list"></param>
        public List<SimpleValue> GetContactsHandlingPerLocation(List<ContactHistoryDto> list)
        {
            List<SimpleValue> retValue = new List<SimpleValue>();
            // Needs contacts and locations. Then every listed location gets one row.
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach (String location in CacheManager.LocationList)
                {
                    SimpleValue data = new SimpleValue();
                    data.Location = location;
                    var filteredList = list.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    // A location with no contacts keeps zero totals.
                    if (filteredList.Count > 0)
                    {
                        // Total1 counts direct contacts, and only those with a Manual source.
                        data.Total1 = filteredList.Count(c => c.ContactSource == ContactSourceOption.Manual && c.HandleType == ContactHandleType.Direct);
                        // Here Indirect contacts are counted regardless of source, so a manual-transfer
                        // Indirect contact appears in both Total2 and Total3.
                        data.Total2 = filteredList.Count(c => c.HandleType == ContactHandleType.Indirect);
                        // Total3 counts every manual-transfer contact, whatever its handling type.
                        data.Total3 = filteredList.Count(c => c.ContactSource == ContactSourceOption.ManualTransfer);
                    }
                    // Because Total2 and Total3 can overlap, Total can exceed the number of
                    // contacts at the location.
                    data.Total = data.Total1 + data.Total2 + data.Total3;
                    retValue.Add(data);
                }
            }
            return retValue;
        }
        #endregion

        #region Callback attempts
        /// <summary>
        /// Method to get callback attempt per reason
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<ContactsPerQuestion> GetContactsPerCallbackAttempt(List<ContactHistoryDto> list)
        {
            List<ContactsPerQuestion> retData = new List<ContactsPerQuestion>();
            // The list is not filtered to callback attempts here. Callers must pass only the
            // contacts that should be grouped by reason.
            Dictionary<string, List<ContactHistoryDto>> count = GetCallbackAttemptPerReason(list);
            if (count != null && count.Count > 0)
            {
                // The denominator is the full list: 2 contacts out of 5 with one reason give 40.
                int totalCount = list.Count;
                foreach (KeyValuePair<string, List<ContactHistoryDto>> entry in count)
                {
                    ContactsPerQuestion contactsPerAnswer = new ContactsPerQuestion()
                    {
                        Topic = entry.Key,
                        Total = entry.Value.Count()
                    };
                    contactsPerAnswer.Percentage = contactsPerAnswer.Total > 0 && totalCount > 0 ? Math.Round((Convert.ToDouble(contactsPerAnswer.Total * 100) / Convert.ToDouble(totalCount)), 2) : 0;
                    retData.Add(contactsPerAnswer);
                }
            }
            return retData;
        }

        /// <summary>
        /// Method to get callback attempt per reason as per location
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> GetContactsPerLocationCallbackAttempt(List<ContactHistoryDto> list)
        {
            List<LocationPerPeriod> retList = new List<LocationPerPeriod>();
            if (list != null && list.Count > 0 && CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                // Uses the same reason buckets as GetContactsPerCallbackAttempt, then pairs each
                // reason with every location, including zero counts.
                Dictionary<string, List<ContactHistoryDto>> count = GetCallbackAttemptPerReason(list);
                if (count != null && count.Count > 0)
                {
                    foreach (KeyValuePair<string, List<ContactHistoryDto>> reasonList in count)
                    {
                        foreach (String location in CacheManager.LocationList)
                        {
                            LocationPerPeriod data = new LocationPerPeriod();
                            data.Period = reasonList.Key;
                            data.Location = location;
                            data.Value = reasonList.Value.Where(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0).Count();
                            retList.Add(data);
                        }
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Method to get callback attempt per reason
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private Dictionary<string, List<ContactHistoryDto>> GetCallbackAttemptPerReason(List<ContactHistoryDto> list)
        {
            Dictionary<string, List<ContactHistoryDto>> count = new Dictionary<string, List<ContactHistoryDto>>();
            if (list != null && list.Any())
            {
                list.ForEach(ch =>
                {
                    // A null answer is set to an empty string on the item itself, so contacts with
                    // no reason share one empty-string bucket.
                    if (ch.Answer == null)
                    {
                        ch.Answer = String.Empty;
                    }
                    string key = ch.Answer;
                    // Buckets are created the first time a reason is seen, so the key order is the
                    // order of first appearance in the list.
                    if (count.ContainsKey(key))
                    {
                        count[key].Add(ch);
                    }
                    else
                    {
                        count.Add(key, new List<ContactHistoryDto>());
                        count[key].Add(ch);
                    }
                });
            }
            return count;
        }
        #endregion

        #region Method to get contacts per filter

        /// <summary>
        /// Returns a one-element list whose Value is the count, as a string, of the contacts
        /// GetContactsOfType selects.
        /// </summary>
        public List<SimpleValue> GetContactHistoryCount(ContactTypeOption? contactType, ContactSourceOption? contactSource)
        {
            SimpleValue data = new SimpleValue();
            data.Value = this.GetContactsOfType(contactType, contactSource).Count.ToString();
            return new List<SimpleValue>() { data };
        }

        /// <summary>
        /// Method to get contact list per type and source
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="contactSource"></param>
        /// <returns></returns>
        public List<ContactHistoryDto> GetContactsOfType(ContactTypeOption? contactType, ContactSourceOption? contactSource)
        {
            List<ContactHistoryDto> list = new List<ContactHistoryDto>();
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Count > 0)
            {
                // An empty cache leaves the result as a new empty list.
                list = cachedContactHistoryDtoList;
                // With no contact type given, only Manual and ManualTransfer sources are kept. With a
                // type given, the source is not restricted unless contactSource is also given.
                list = contactType.HasValue ? list.Where(c => c.ContactType == contactType.Value).ToList() : list.Where(c => c.ContactSource == ContactSourceOption.Manual || c.ContactSource == ContactSourceOption.ManualTransfer).ToList();
                // Source filter applied after the type filter. For example, no type and
                // ManualTransfer returns only manual-transfer contacts of every channel.
                if (contactSource.HasValue)
                {
                    list = list.Where(c => c.ContactSource == contactSource.Value).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// Method to get contact list per social media types
        /// </summary>
        /// <returns></returns>
        public List<ContactHistoryDto> GetContactsOfSocialMediaType()
        {
            List<ContactHistoryDto> list = new List<ContactHistoryDto>();
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Count > 0)
            {
                // Keeps only Facebook, Twitter and WhatsApp contacts from Manual or ManualTransfer
                // sources. This is the combined set used when the social-media type is requested.
                list = cachedContactHistoryDtoList.Where(c => (c.ContactType == ContactTypeOption.Facebook || c.ContactType == ContactTypeOption.Twitter || c.ContactType == ContactTypeOption.WhatsApp) && (c.ContactSource == ContactSourceOption.Manual || c.ContactSource == ContactSourceOption.ManualTransfer)).ToList();
            }
            return list;
        }

        /// <summary>
        /// Method to get contact list per type
        /// </summary>
        /// <param name="contactType"></param>
        /// <returns></returns>
        public List<ContactHistoryDto> GetContactsOfType(ContactTypeOption? contactType)
        {
            List<ContactHistoryDto> list = new List<ContactHistoryDto>();
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Count > 0)
            {
                list = cachedContactHistoryDtoList;
                // With no type given, callback attempts and callback notes are excluded. The handling
                // filter below then keeps direct manual contacts, indirect contacts of any
                // source, and all manual-transfer contacts.
                list = contactType.HasValue ? list.Where(c => c.ContactType == contactType.Value).ToList()
                                            : list.Where(c => c.ContactType != ContactTypeOption.CallbackAttempt && c.ContactType != ContactTypeOption.CallbackNote).ToList();
                // The handling filter applies even when a type was given. A Direct contact whose
                // source is not Manual is dropped, and a contact that is neither Direct nor
                // Indirect survives only as ManualTransfer.
                if (list != null && list.Count > 0)
                {
                    list = list.Where(c => (c.HandleType == ContactHandleType.Direct && c.ContactSource == ContactSourceOption.Manual) || (c.HandleType == ContactHandleType.Indirect)
                    || (c.ContactSource == ContactSourceOption.ManualTransfer)).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// Method to get contact list per type
        /// </summary>
        /// <param name="contactType"></param>
        /// <returns></returns>
        public List<ContactHistoryDto> GetContactsOfTypeWithCallbackNote(ContactTypeOption? contactType, ContactSourceOption? contactSource)
        {
            List<ContactHistoryDto> list = new List<ContactHistoryDto>();
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Count > 0)
            {
                list = cachedContactHistoryDtoList;
                // Only callback attempts are excluded here when no type is given; callback notes stay in.
                list = contactType.HasValue ? list.Where(c => c.ContactType == contactType.Value).ToList() : list.Where(c => c.ContactType != ContactTypeOption.CallbackAttempt).ToList();
                // The optional source filter narrows the type selection further, as in
                // GetContactsOfType.
                if (contactSource.HasValue)
                {
                    list = list.Where(c => c.ContactSource == contactSource.Value).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// Method to get contact list per department and then type
        /// </summary>
        /// <param name="departmentName"></param>
        /// <param name="contactType"></param>
        /// <param name="contactSource"></param>
        /// <returns></returns>
        public List<ContactHistoryDto> GetContactsOfTypeDepartment(String departmentName, ContactTypeOption? contactType, ContactSourceOption? contactSource)
        {
            List<ContactHistoryDto> list = new List<ContactHistoryDto>();
            if (cachedContactHistoryDtoList != null && cachedContactHistoryDtoList.Count > 0)
            {
                list = cachedContactHistoryDtoList;
                // With no type given, both callback attempts and callback notes are excluded, and
                // the source is restricted only if contactSource is given.
                list = contactType.HasValue ? list.Where(c => c.ContactType == contactType.Value).ToList() : list.Where(c => ((c.ContactType != ContactTypeOption.CallbackAttempt) && (c.ContactType != ContactTypeOption.CallbackNote))).ToList();
                if (contactSource.HasValue)
                {
                    list = list.Where(c => c.ContactSource == contactSource.Value).ToList();
                }
            }
            if (list.Count > 0)
            {
                // The department parameter hides the field of the same name. The comparison
                // ignores case and runs only when something is left to filter.
                list = list.Where(c => string.Compare(c.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
            }
            return list;
        }
        #endregion

        #region Popularity block        
        public List<PopularItem> GetPopularTagList(Int32 maxTopRecords)
        {
            List<PopularItem> retValue = new List<PopularItem>();
            // Throws if the cache has been set to null. An empty cache returns no tags.
            if (!cachedContactHistoryDtoList.Any())
            {
                return retValue;
            }

            // Only contacts with a non-empty Tags string can match a tag.
            List<ContactHistoryDto> questionList = cachedContactHistoryDtoList.Where(x => !string.IsNullOrEmpty(x.Tags)).ToList();
            if (!questionList.Any())
            {
                return retValue;
            }

            // Tag keys are searched for in the contacts, and the matching values are used as
            // display names.
            Dictionary<String, String> tagNamesList = Helper.GetTagsList();
            if (!tagNamesList.Any())
            {
                return retValue;
            }

            foreach (var tagName in tagNamesList)
            {
                // The test looks for the key anywhere in the raw Tags string, so a key that is
                // part of a longer tag also counts. Each contact counts at most once per tag.
                int count = questionList.Count(x => x.Tags.Contains(tagName.Key));
                if (count > 0)
                {
                    // Tags with no matching contacts are left out. Titles are prefixed with "#".
                    retValue.Add(new PopularItem() { Title = "#" + tagName.Value, Count = count });
                }
            }

            // Highest count first. The sort is stable, so tags with equal counts keep the
            // dictionary's order.
            retValue = retValue.OrderByDescending(p => p.Count).ToList();

            // The limit is reduced to the number of tags found: a limit of 5 with 3 tags returns
            // 3. A negative limit makes GetRange throw.
            if (maxTopRecords > retValue.Count)
            {
                maxTopRecords = retValue.Count;
            }

            retValue = retValue.GetRange(0, maxTopRecords);

            return retValue;
        }
        #endregion

        #region Init methods

        /// <summary>
        /// Method to load contact history localcache
        /// </summary>
        internal void InitContactHistoryList()
        {
            // Any failure here is logged and swallowed. The cache is then left empty or partly
            // filled, and later reports run on whatever was loaded.
            try
            {
                _logger.Debug("InitContactHistoryList: Started");
                // Resetting first means each call reloads from scratch instead of adding to
                // earlier results.
                cachedContactHistoryDtoList = new List<ContactHistoryDto>();
                // Only Manual and ManualTransfer contacts whose EndDate falls inside [startDate,
                // endDate] are loaded, and the enum values are inlined as integers into the query.
                // Contacts created by the excluded CreatedById are filtered out in the database.
                NHibernate.IQuery query = persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Reports.Entities.ContactHistory c where c.EndDate  >= :StartDate and c.EndDate <= :EndDate and c.CreatedById <> :CreatedById and c.ContactSource in (" + (Int32)ContactSourceOption.Manual + "," + (Int32)ContactSourceOption.ManualTransfer + ")");
                query.SetParameter<DateTime>("StartDate", startDate);
                query.SetParameter<DateTime>("EndDate", endDate);
                query.SetParameter<String>("CreatedById", "ac47b52f48d749168362245833f47307");
                // The timeout and the batch argument below are passed through to NHibernate and
                // HqlQueryFunctions as given.
                query.SetTimeout(-1);
                var list = HqlQueryFunctions.GetList<ContactHistory>(query, 10000);

                if (list != null && list.Count > 0)
                {
                    // Rows with the same ContactHistoryId are collapsed to the first one, and
                    // contacts whose type is None are discarded before enrichment.
                    List<ContactHistoryDto> listContactHistory = ContactHistory.ToDto(list).GroupBy(cHistory => cHistory.ContactHistoryId).Select(x => x.First()).Where(x => x.ContactType != ContactTypeOption.None).ToList();
                    foreach (ContactHistoryDto dto in listContactHistory)
                    {
                        // Without the weekend flag, contacts starting on Saturday or Sunday are
                        // skipped. Contacts without a start date are kept.
                        if (!_includeWeekend)
                        {
                            if (dto.StartDate.HasValue && dto.StartDate.Value.DayOfWeek == DayOfWeek.Saturday)
                            {
                                continue;
                            }
                            else if (dto.StartDate.HasValue && dto.StartDate.Value.DayOfWeek == DayOfWeek.Sunday)
                            {
                                continue;
                            }
                        }
                        // The creator is looked up in the employee cache. When no employee is
                        // found, the name and location fall back to empty strings.
                        dto.CreatedBy = CacheManager.GetEmployeeById(dto.CreatedById);
                        dto.CreatedByName = dto.CreatedBy != null ? dto.CreatedBy.FullName : string.Empty;
                        dto.DepartmentName = Helper.GetDepartmentName(dto.CreatedBy);
                        // The department filter runs after the department is derived from the
                        // creator, so it compares the creator's department, not a stored column.
                        if (!string.IsNullOrEmpty(departmentName))
                        {
                            if (string.Compare(dto.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) != 0)
                                continue;
                        }
                        // Location also comes from the creator. With a location filter set,
                        // contacts whose creator has no location are dropped.
                        dto.Location = dto.CreatedBy != null ? dto.CreatedBy.Location : string.Empty;
                        if (!string.IsNullOrEmpty(location))
                        {
                            if (string.Compare(dto.Location, location, StringComparison.OrdinalIgnoreCase) != 0)
                                continue;
                        }
                        // A missing session time is treated as "00:00" so that the minute and
                        // duration helpers always get a value.
                        dto.SessionTime = string.IsNullOrEmpty(dto.SessionTime) ? "00:00" : dto.SessionTime;
                        dto.SessionTimeInMinutes = Helper.GetSessionMinutes(dto.SessionTime);
                        // Duration is derived by Helper from start, end and session minutes. It is
                        // the figure that phone handling times and phone norms use.
                        dto.Duration = Helper.GetDuration(dto.StartDate, dto.EndDate, dto.SessionTimeInMinutes);
                        dto.DurationTime = Helper.GetFormattedTimeStringFromMinutes(dto.Duration);
                        // Without a received date the start date is used, so TotalDuration then
                        // runs from start to end. Email and social-media averages and norms use
                        // TotalDuration.
                        dto.ReceivedDate = !dto.ReceivedDate.HasValue ? dto.StartDate : dto.ReceivedDate;
                        dto.TotalDuration = Helper.GetTotalDuration(dto.ReceivedDate, dto.EndDate);
                        // All local groups of the creator are joined with ", " into one display
                        // string.
                        dto.LocalGroup = String.Join(", ", CacheManager.GetLocalGroups(dto.CreatedById));
                        // Only email contacts get a mailbox, taken from ContactTypeSource. Every
                        // other type gets an empty string.
                        dto.Mailbox = (dto.ContactType == ContactTypeOption.Email) ? dto.ContactTypeSource : String.Empty;
                        // The forwarding name is resolved only when a target id exists and no name
                        // was stored.
                        if (!string.IsNullOrEmpty(dto.ForwardedTo) && string.IsNullOrEmpty(dto.ForwardedToName))
                        {
                            dto.ForwardedToName = GetForwardedToName(dto.ForwardedTo, dto.ForwardedToType);
                        }
                        cachedContactHistoryDtoList.Add(dto);
                    }

                    // The role filter ignores case and strips line breaks from the stored role.
                    // Contacts with an empty role are dropped.
                    if (!String.IsNullOrEmpty(_role))
                    {
                        cachedContactHistoryDtoList = cachedContactHistoryDtoList.Where(c => !string.IsNullOrEmpty(c.CustomerRole) && string.Compare(c.CustomerRole.Replace("\n", "").Replace("\r", ""), _role, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    // A local-group name not known to CacheManager leaves the cache unfiltered,
                    // not empty.
                    if (!String.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedContactHistoryDtoList = cachedContactHistoryDtoList.Where(c => userIdList.Any(u => u == c.CreatedById)).ToList();
                    }
                    if (!String.IsNullOrEmpty(_userRole))
                    {
                        // The user role is found by comparing display names in lower case. Only a
                        // non-empty role id found this way filters the cache by RoleId.
                        string roleId = CacheManager.UserRole != null && CacheManager.UserRole.Any() ? CacheManager.UserRole.FirstOrDefault(x => x.Value.ToLowerInvariant() == _userRole.ToLowerInvariant()).Key : string.Empty;
                        if (!string.IsNullOrEmpty(roleId))
                        {
                            cachedContactHistoryDtoList = cachedContactHistoryDtoList.Where(c => c.RoleId == roleId).ToList();
                        }
                    }
                }

                // Roles and answers are loaded even when the query returns nothing. Because this
                // runs inside the try, a configuration error in SetContactAnswers is logged here.
                SetContactHistoryRoles();
                SetContactAnswers();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            // "Completed" is logged even after an error has been caught.
            _logger.Debug("InitContactHistoryList: Completed");
        }

        /// <summary>
        /// Method to load forwarded to name
        /// </summary>
        /// <param name="forwardedTo"></param>
        /// <param name="forwardedToType"></param>
        /// <returns></returns>
        private string GetForwardedToName(string forwardedTo, ContactHandlerType forwardedToType)
        {
            string retValue = string.Empty;
            // Employees, departments and mailboxes are resolved from their caches by id. None and
            // unknown types give an empty name.
            switch (forwardedToType)
            {
                case ContactHandlerType.Employee:
                    retValue = CacheManager.GetEmployeeById(forwardedTo).FullName;
                    break;
                case ContactHandlerType.Department:
                    retValue = CacheManager.GetDepartmentById(forwardedTo).Name;
                    break;
                case ContactHandlerType.Mailbox:
                    retValue = CacheManager.GetMailboxById(forwardedTo).Name;
                    break;
                case ContactHandlerType.None:
                default:
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Method to load list of answer
        /// </summary>
        private void SetContactAnswers()
        {
            // Uses the same CONTACTANSWERS parsing as GetContactsPerAnswer. This method has no try
            // block, so its errors reach the caller.
            String settings = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTANSWERS");
            XDocument xmlDoc = null;
            xmlDoc = XDocument.Parse(settings);
            if (xmlDoc != null)
            {
                IEnumerable<XElement> elements = xmlDoc.Root.Descendants("ContactAnswer");
                if (elements != null && elements.Count() > 0)
                {
                    List<string> orderList = new List<string>();
                    foreach (var element in elements)
                    {
                        xmlDoc = XDocument.Parse(element.ToString());
                        if (xmlDoc != null)
                        {
                            // Each ContactAnswer element must carry an Answer attribute. Blank
                            // answers are skipped.
                            string contactAnswer = xmlDoc.Root.Attribute("Answer").Value;
                            if (!string.IsNullOrWhiteSpace(contactAnswer))
                            {
                                orderList.Add(contactAnswer);
                            }
                        }
                    }
                    if (orderList.Any())
                    {
                        // If configuration yields no answers, the existing ContactAnswers list is
                        // kept instead of being cleared.
                        this.ContactAnswers = orderList;
                    }
                }
            }
        }

        /// <summary>
        /// Method to load list of roles in settings
        /// </summary>
        internal void SetContactHistoryRoles()
        {
            // Errors are logged and not rethrown. Roles added before a failing element stay in the
            // list.
            try
            {
                string settings = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "DEFAULTROLES");
                // A missing or empty setting leaves the role list unchanged.
                if (!string.IsNullOrEmpty(settings))
                {
                    XDocument xmlDoc = XDocument.Parse(settings);
                    if (xmlDoc != null && xmlDoc.Root != null)
                    {
                        IEnumerable<XElement> elements = xmlDoc.Root.Descendants("RoleSetting");
                        if (elements != null && elements.Count() > 0)
                        {
                            foreach (var element in elements)
                            {
                                xmlDoc = XDocument.Parse(element.ToString());
                                if (xmlDoc != null)
                                {
                                    // Each RoleSetting element must carry a Name attribute. Empty
                                    // names are skipped.
                                    String roleName = xmlDoc.Root.Attribute("Name").Value;
                                    if (!string.IsNullOrEmpty(roleName))
                                    {
                                        this.ContactHistoryRoleList.Add(roleName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }       
        #endregion
    }
}
