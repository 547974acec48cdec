/*
 * Builds phone-call report figures for a fixed date range and set of filters given to the
 * constructor. InitPhoneList loads the phone records in that range, works out each record's
 * calling and holding ticks from its time-ordered activities, and narrows the list by department,
 * location and local group into cachedPhoneDtoList. SetAnswers fills configuredAnswers from a
 * section's XML condition, and GetPhoneTopic uses those answers to split contact histories into
 * forwarded and FTR counts, which GetPhoneTopicChart turns into two chart slices.
 * GetPhoneCallInsights combines the cached phones with contact-history session times, so
 * InitPhoneList must run before it and SetAnswers before GetPhoneTopic.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using NHibernate;
using NHibernate.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace Dorneno.Kcs.Reports.DataSource
{
    public class PhoneHandler
    {
        #region Private Members

        readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHandler));
        /// <summary>
        /// Answer codes that mark a contact as forwarded; while this stays empty, GetPhoneTopic
        /// counts no contact as forwarded.
        /// </summary>
        List<string> configuredAnswers = new List<string>();

        #endregion

        #region Public Properties
        /// <summary>
        /// Replaced and filtered by InitPhoneList and read by GetPhoneCallInsights; stays empty
        /// when no phone falls in the range or a user role is set.
        /// </summary>
        public List<PhoneDto> cachedPhoneDtoList = new List<PhoneDto>();
        private IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;
        private bool _includeWeekend = false;
        private string _localGroup;

        /// <summary>
        /// Any non-empty value makes InitPhoneList return without loading phones.
        /// </summary>
        private string _userRole;

        #endregion

        #region Constructor
        public PhoneHandler()
        { }

        /// <summary>
        /// An empty or null department, location or local group passed here means InitPhoneList
        /// applies no filter for it.
        /// </summary>
        public PhoneHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, bool includeWeekend, string localGroup, string userRole) : this()
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._includeWeekend = includeWeekend;
            _localGroup = localGroup;
            _userRole = userRole;
        }
        #endregion

        #region Public Method Declaration

        public PhoneTopic GetPhoneTopic(List<ContactHistoryDto> contactHistoryDtos)
        {
            PhoneTopic phoneTopic = new PhoneTopic();
            // An empty list leaves the topic at its defaults, which also keeps the percentage from
            // dividing by a zero total.
            if(contactHistoryDtos.Any())
            {
                phoneTopic.TotalPickedUp = contactHistoryDtos.Count;
                // Matching is exact and case-sensitive against the strings split out by
                // SetAnswers.
                phoneTopic.ForwaredToBO = contactHistoryDtos.Count(x => configuredAnswers.Contains(x.Answer));
                // Example: 40 picked up with 10 forwarded gives ftr 30 and FTR "30 (75%)"; the
                // percentage is rounded to two decimals and formatted with the current culture.
                var ftr = phoneTopic.TotalPickedUp - phoneTopic.ForwaredToBO;
                phoneTopic.FTR = ftr + " (" + Math.Round((Convert.ToDouble(ftr * 100) / Convert.ToDouble(phoneTopic.TotalPickedUp)), 2) + "%)";
            }
            return phoneTopic;
        }


        public List<SimpleValue> GetPhoneTopicChart(PhoneTopic phoneTopic)
        {
            List<SimpleValue> simpleValues = new List<SimpleValue>();
            // For a non-empty chart the two slices always add up to TotalPickedUp.
            if (phoneTopic != null && phoneTopic.TotalPickedUp > 0)
            {

                    simpleValues.Add(new SimpleValue { Value = ReportResources.ForwardedToBO, Total = phoneTopic.ForwaredToBO });
                    simpleValues.Add(new SimpleValue { Value = ReportResources.FTR, Total = phoneTopic.TotalPickedUp - phoneTopic.ForwaredToBO });
          
            }
            return simpleValues;
        }

        public PhoneCallInsights GetPhoneCallInsights(List<ContactHistoryDto> contactHistoryDtos)
        {
            PhoneCallInsights phoneCallInsights = new PhoneCallInsights();
            // Both lists must be non-empty; otherwise every insight keeps its default.
            if (cachedPhoneDtoList.Any() && contactHistoryDtos.Any())
            {
                var phoneIds = cachedPhoneDtoList.Select(x => x.Id).ToList();
                // This total includes holding time, while callingTime alone becomes TalkingTime.
                long totalCallingTime = Convert.ToInt64(cachedPhoneDtoList.Sum(x => x.TotalCallingTime + x.TotalHoldingTime));
                long callingTime = Convert.ToInt64(cachedPhoneDtoList.Sum(x => x.TotalCallingTime));
                // Only contact histories whose PhoneId belongs to a cached phone count, so
                // contacts of phones removed by InitPhoneList's filters are left out.
                long handlingTime = Convert.ToInt64(contactHistoryDtos.Where(x => phoneIds.Contains(x.PhoneId)).Sum(t => Helper.GetSessionTicks(t.SessionTime)));
                phoneCallInsights.CallingTime = GetConvertedTimeIntoString(totalCallingTime);
                phoneCallInsights.HoldTime = GetConvertedTimeIntoString(Convert.ToInt64(cachedPhoneDtoList.Sum(x => x.TotalHoldingTime)));
                // After-work time is handling time minus calling and holding; a negative
                // difference shows as 00:00:00. Example: 600 s handling and 420 s calling plus
                // holding gives 180 s, shown as 0:03:00.
                phoneCallInsights.AfterWorkTime = GetConvertedTimeIntoString(handlingTime - totalCallingTime);
                phoneCallInsights.HandlingTime = GetConvertedTimeIntoString(handlingTime);
                phoneCallInsights.TalkingTime = GetConvertedTimeIntoString(callingTime);
            };


            return phoneCallInsights;
        }

        #endregion

        #region Private Method Declaration


   


        internal void SetAnswers(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                if (reportSectionSetting!= null && !string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver the parser does not fetch external resources referenced by
                    // the condition.
                    doc.XmlResolver = null;
                    // The cleaned text is written back into the caller's setting before parsing.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    doc.LoadXml(reportSectionSetting.Condition);

                    // Only the first ReportAnswer's Answers attribute is read, as a
                    // semicolon-separated list such as a;b;c; a missing or empty attribute keeps
                    // the previous answers.
                    var answersNode = doc.SelectNodes("ReportAnswers/ReportAnswer");
                    if (answersNode != null && answersNode.Count > 0)
                    {
                        var answers = answersNode[0].Attributes["Answers"];
                        if (answers != null && !string.IsNullOrEmpty(answers.Value))
                        {
                            configuredAnswers = answers.Value.Split(';').ToList();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Malformed XML is logged and leaves configuredAnswers as it was.
                _logger.Error(ex);
            }
        }

        private string GetConvertedTimeIntoString(long ticks)
        {
            string convertedTime = "00:00:00";
            // Zero and negative ticks both give 00:00:00.
            if (ticks <= 0) return convertedTime;
            TimeSpan time = new TimeSpan(ticks);
            // Days fold into hours and hours are not padded: 1 day 2 h 3 min 4 s gives 26:03:04,
            // and 5 h 7 s gives 5:00:07.
            convertedTime = ((time.Days * 24) + time.Hours) + ":" + time.Minutes.ToString("D2") + ":" + time.Seconds.ToString("D2");
            return convertedTime;
        }

        public List<LocationPhoneSummary> GetLocationPhoneTopic(ReportType reportType)
        {
            List<LocationPhoneSummary> locationPhoneSummaries = new List<LocationPhoneSummary>();
            if (CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
            }

            return locationPhoneSummaries;
        }
        #endregion
        internal void InitPhoneList()
        {
            try
            {
                _logger.Debug("InitPhoneList: Started");

                // This return also skips the completion log at the end.
                if (!string.IsNullOrEmpty(this._userRole))
                {
                    return;
                }

                // Both ends of the date range are inclusive.
                IQuery preferenceQuery = persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Reports.Entities.Phone p where p.OnDateTime >= :StartDate and p.OnDateTime <= :EndDate");
                preferenceQuery.SetParameter("StartDate", startDate);
                preferenceQuery.SetParameter("EndDate", endDate);
                preferenceQuery.SetTimeout(-1);
                var result = HqlQueryFunctions.GetList<Phone>(preferenceQuery);
              

                if (result != null && result.Any())
                {
                    // The list is replaced only when the query returns rows; an empty result keeps
                    // the existing list and skips every filter below.
                    cachedPhoneDtoList = Phone.ToDto(result);
                    foreach (var item in cachedPhoneDtoList)
                    {
                        // Handler, department, location and local groups are looked up by
                        // HandlerId; a missing handler gives an empty location.
                        item.Handler =  CacheManager.GetEmployeeById(item.HandlerId);
                        item.DepartmentName = Helper.GetDepartmentName(item.Handler);
                        item.Location = item.Handler == null  ? string.Empty:  item.Handler.Location;
                        item.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(item.HandlerId));
                        if (item.PhoneActivities != null && item.PhoneActivities.Any())
                        {
                            // Sorting matters because each interval is measured back to a
                            // reference time that has to come before the later activities.
                            item.PhoneActivities = item.PhoneActivities.OrderBy(x => x.ActionTime).ToList();
                            // Totals are reset so they come only from the activities, whatever
                            // ToDto set.
                            item.TotalCallingTime = 0;
                            item.TotalHoldingTime = 0;
                            DateTime? callingTime = null;
                            foreach (var callActivities in item.PhoneActivities)
                            {
                                // The first activity and any activity whose action value is zero
                                // set the reference time. Example with no later zero-valued
                                // action: first activity at 10:00, Hold at 10:05 adds 5 minutes of
                                // holding, and Terminated at 10:08 adds 8 minutes of calling.
                                if(!callingTime.HasValue || callActivities.Action == 0)
                                {
                                    callingTime = callActivities.ActionTime;
                                }

                                if (callActivities.Action ==  CallStatusEnum.Active)
                                {
                                    // Active and Terminated intervals both add to calling time, and
                                    // Hold intervals add to holding time. All are measured from
                                    // the current reset point, not from the previous activity.
                                    item.TotalCallingTime += callActivities.ActionTime.Subtract(callingTime.Value).Ticks;
                                }
                                else if (callActivities.Action == CallStatusEnum.Hold)
                                {
                                    item.TotalHoldingTime += callActivities.ActionTime.Subtract(callingTime.Value).Ticks;
                                }
                                else if (callActivities.Action == CallStatusEnum.Terminated)
                                {
                                    item.TotalCallingTime += callActivities.ActionTime.Subtract(callingTime.Value).Ticks;
                                    // Activities after the first Terminated are ignored, so a record's
                                    // totals stop at its first hangup.
                                    break;
                                }

                            }
                        }
                        // Text forms are set for phones without activities too, from the totals
                        // the DTO already holds.
                        item.TotalCallingTimeText = Helper.GetFormattedTimeStringFromTicks(item.TotalCallingTime);
                        item.TotalHoldingTimeText = Helper.GetFormattedTimeStringFromTicks(item.TotalHoldingTime);

                    }
                    if (!string.IsNullOrEmpty(departmentName))
                    {
                        // Department and location filters compare ordinally and ignore case, so an
                        // unmatched value leaves an empty list.
                        cachedPhoneDtoList = cachedPhoneDtoList.Where(p => string.Compare(p.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    
                    if (!string.IsNullOrEmpty(location))
                    {
                        cachedPhoneDtoList = cachedPhoneDtoList.Where(p => string.Compare(p.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // A local group name absent from LocalGroupList applies no filter at all,
                    // unlike an unmatched department or location.
                    if(!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedPhoneDtoList = cachedPhoneDtoList.Where(p => userIdList.Any(u => u == p.HandlerId)).ToList();
                    }
                } 
            }
            catch(Exception ex)
            {
                // Errors are logged and not rethrown, so callers get whatever list had been
                // assigned before the failure.
                _logger.Error(ex);
            }
            _logger.Debug("InitPhoneList: Completed");
        }

    }
}
