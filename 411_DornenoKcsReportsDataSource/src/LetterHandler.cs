/*
 * Builds the summary figures and chart rows for letter contacts in a report. SetLetterAnswers
 * parses the section's XML condition into answer groups held in letterAnswerList.
 * GetLetterContactSummary later counts the contacts that match each group, so the setter must run
 * first on the same instance. GetLetterHandlingSummary averages timing fields and splits contacts
 * around a handling-time threshold, while GetTableCount compares the letters received in the date
 * range with those handled, and GetLetterCountChart turns that result into chart rows. Most
 * methods catch and log exceptions and return whatever they had built up to that point.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class LetterHandler
    {
        /// <summary>
        /// Answer groups filled by SetLetterAnswers. Entries are appended and never cleared, so a
        /// second call adds duplicates after the first set, and only the first five entries reach
        /// the summary columns.
        /// </summary>
        private List<EmailAnswer> letterAnswerList = new List<EmailAnswer>();
        private IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;
        private bool _includeWeekend;
        private readonly ILog _logger = LogManager.GetLogger(typeof(LetterHandler));
        private string _localGroup;
        private string _userRole;

        public LetterHandler() { }
        /// <summary>
        /// Stores the report filters. Of these, only the persistence manager, the date range and
        /// the user role are read by the methods here, and the role parameter is not stored at all.
        /// </summary>
        public LetterHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, bool includeWeekend, string role, string localGroup, string userRole)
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

        /// <summary>
        /// Sets TotalSession to the contact count and fills one column per answer group by counting
        /// contacts whose Answer equals any answer in that group, so one contact can count toward
        /// several columns. For example, with 8 contacts of which 2 match group one in Both mode,
        /// Column1 becomes "2(25%)". An empty list sets every field to "0".
        /// </summary>
        public LetterContactSummary GetLetterContactSummary(List<ContactHistoryDto> contactHistoryDtos)
        {
            var summaryDtos = new LetterContactSummary();
            try
            {
                if (contactHistoryDtos.Any())
                {
                    summaryDtos.TotalSession = contactHistoryDtos.Count.ToString();
                    if (letterAnswerList.Any())
                    {
                        // Index i starts at 1 while the switch reads list slot i-1; groups beyond
                        // the fifth have no case and are ignored.
                        for (int i = 1; i <= letterAnswerList.Count; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    summaryDtos.Column1 = GetPresentionData(letterAnswerList[0].PresentationMode, contactHistoryDtos.Count(x => letterAnswerList[0].Answers.Any(t => t == x.Answer)), contactHistoryDtos.Count);
                                    break;
                                case 2:
                                    summaryDtos.Column2 = GetPresentionData(letterAnswerList[1].PresentationMode, contactHistoryDtos.Count(x => letterAnswerList[1].Answers.Any(t => t == x.Answer)), contactHistoryDtos.Count);
                                    break;
                                case 3:
                                    summaryDtos.Column3 = GetPresentionData(letterAnswerList[2].PresentationMode, contactHistoryDtos.Count(x => letterAnswerList[2].Answers.Any(t => t == x.Answer)), contactHistoryDtos.Count);
                                    break;
                                case 4:
                                    summaryDtos.Column4 = GetPresentionData(letterAnswerList[3].PresentationMode, contactHistoryDtos.Count(x => letterAnswerList[3].Answers.Any(t => t == x.Answer)), contactHistoryDtos.Count);
                                    break;
                                case 5:
                                    summaryDtos.Column5 = GetPresentionData(letterAnswerList[4].PresentationMode, contactHistoryDtos.Count(x => letterAnswerList[4].Answers.Any(t => t == x.Answer)), contactHistoryDtos.Count);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    summaryDtos.TotalSession = "0";
                    summaryDtos.Column1 = "0";
                    summaryDtos.Column2 = "0";
                    summaryDtos.Column3 = "0";
                    summaryDtos.Column4 = "0";
                    summaryDtos.Column5 = "0";
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return summaryDtos;
        }

        /// <summary>
        /// Averages per-contact timings into formatted strings and splits contacts around the
        /// averageHandlingTime threshold; contactAnswers is not read.
        /// </summary>
        public LetterHandlingSummary GetLetterHandlingSummary(List<ContactHistoryDto> contactHistoryDtos, int averageHandlingTime, List<string> contactAnswers)
        {
            var summaryDtos = new LetterHandlingSummary();
            try
            {
                summaryDtos.TotalSession = contactHistoryDtos == null ? "0" : contactHistoryDtos.Count.ToString();
                if (contactHistoryDtos.Any())
                {
                    // The average wait in the inbox runs from ReceivedDate to StartDate. It is
                    // taken in ticks, then converted to a long for formatting.
                    summaryDtos.TimeInInbox = Helper.GetFormattedTimeStringFromTicks(Convert.ToInt64(contactHistoryDtos.Average(t => (t.StartDate - t.ReceivedDate).Value.Ticks)));
                    var totalDuration = contactHistoryDtos.Average(t => t.Duration);

                    summaryDtos.TotalDuration = Helper.GetFormattedTimeStringFromMinutes(totalDuration);
                    var experiencedHandlingTime = contactHistoryDtos.Average(t => t.SessionTimeInMinutes);

                    summaryDtos.HandlingTime = Helper.GetFormattedTimeStringFromMinutes(experiencedHandlingTime);
                    // Parked time is the difference of the two averages: for example, an average
                    // Duration of 12 minutes and an average session time of 9 gives 3 minutes.
                    summaryDtos.ParkedTime = Helper.GetFormattedTimeStringFromMinutes(totalDuration - experiencedHandlingTime);
                    // The comparison is strict, so a contact whose TotalDuration equals the
                    // threshold counts as within standard.
                    var outsideStandardCount = contactHistoryDtos.Count(x => x.TotalDuration > averageHandlingTime);
                    // The share is rounded to two decimals. With 8 contacts and 3 over the
                    // threshold, this gives "3(37.5%)" here and "5(62.5%)" for the within figure.
                    summaryDtos.OutsideStandard = outsideStandardCount + "(" + Math.Round(Convert.ToDouble(outsideStandardCount * 100) / Convert.ToDouble(contactHistoryDtos.Count), 2) + "%)";
                    var withInStandardCount = (contactHistoryDtos.Count - outsideStandardCount);
                    summaryDtos.WithInStardard = withInStandardCount + "(" + Math.Round(Convert.ToDouble(withInStandardCount * 100) / Convert.ToDouble(contactHistoryDtos.Count), 2) + "%)";
                }
                else
                {
                    summaryDtos.TimeInInbox = "00:00:00";
                    summaryDtos.WithInStardard = "0 (0%)";
                    summaryDtos.OutsideStandard = "0 (0%)";
                    summaryDtos.TotalDuration = "00:00:00";
                    summaryDtos.ParkedTime = "00:00:00";
                    summaryDtos.HandlingTime = "00:00:00";
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return summaryDtos;
        }

        /// <summary>
        /// Both shows the count with its share, Data shows the count alone, and Percentage shows
        /// the share alone. Shares are rounded to two decimals. An unknown mode returns an empty
        /// string.
        /// </summary>
        private string GetPresentionData(PresentationMode presentationMode, int titleCount, int totalCount)
        {
            string presentionData = string.Empty;
            switch (presentationMode)
            {
                case PresentationMode.Both:
                    // totalCount must be above zero here; the only caller passes the count of a
                    // non-empty list.
                    presentionData = titleCount + "(" + Math.Round(Convert.ToDouble(titleCount * 100) / Convert.ToDouble(totalCount), 2) + "%)";
                    break;
                case PresentationMode.Data:
                    presentionData = titleCount.ToString();
                    break;
                case PresentationMode.Percentage:
                    presentionData = (Math.Round(Convert.ToDouble(titleCount * 100) / Convert.ToDouble(totalCount), 2)).ToString() + "%";
                    break;
            }
            return presentionData;
        }

        /// <summary>
        /// Returns received, handled and pending letter totals for the stored date range, or an
        /// untouched LetterCount when a user role is set.
        /// </summary>
        internal LetterCount GetTableCount(List<ContactHistoryDto> contactHistoryListWithLetterType)
        {
            LetterCount letterCount = new LetterCount();
            try
            {
                // Any non-empty user role ends the method before the query runs, so the result
                // keeps the values a new LetterCount holds.
                var haveRoleCheckpoint = !string.IsNullOrEmpty($"{_userRole}");
                if (haveRoleCheckpoint)
                {
                    return letterCount;
                }

                // Both date bounds are inclusive. The received total is the sum of TotalCount over
                // every matching row.
                IQuery query = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Reports.Entities.LetterCount t where t.OnDateTime >= :StartDate and t.OnDateTime <= :EndDate");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                var letterCountList = query.GetList<Dorneno.Kcs.Reports.Entities.LetterCount>();
                if (letterCountList != null && letterCountList.Count > 0)
                {
                    letterCount.TotalReceived = letterCountList.Sum(x => x.TotalCount);
                }

                if (contactHistoryListWithLetterType != null && contactHistoryListWithLetterType.Any())
                {
                    // The handled total is simply the number of contacts passed in, not a query
                    // result.
                    letterCount.TotalHandled = contactHistoryListWithLetterType.Count;
                }

                // Pending is clamped at zero: for example, 10 received and 12 handled gives 0
                // rather than -2.
                int pending = letterCount.TotalReceived - letterCount.TotalHandled;
                letterCount.TotalPending = (pending > 0) ? pending : 0;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return letterCount;
        }

        /// <summary>
        /// Yields three rows (received, handled, pending) only when received or handled is
        /// positive. When the count is null or both totals are zero, the list is empty.
        /// </summary>
        public List<SimpleValue> GetLetterCountChart(LetterCount letterCount)
        {
            List<SimpleValue> letterCountList = new List<SimpleValue>();
            if (letterCount != null)
            {
                if (letterCount.TotalHandled > 0 || letterCount.TotalReceived > 0)
                {
                    letterCountList.Add(new SimpleValue { Value = ReportResources.TotalReceived, Total = letterCount.TotalReceived });
                    letterCountList.Add(new SimpleValue { Value = ReportResources.TotalHandled, Total = letterCount.TotalHandled });
                    letterCountList.Add(new SimpleValue { Value = ReportResources.TotalPending, Total = letterCount.TotalPending });
                }
            }
            return letterCountList;
        }

        /// <summary>
        /// Parses ReportAnswer nodes from the cleaned XML condition into letterAnswerList. When a
        /// user role is set, it is skipped entirely, leaving GetLetterContactSummary with no
        /// columns to fill.
        /// </summary>
        internal void SetLetterAnswers(ReportSectionSetting reportSectionSetting)
        {
            try
            {
                var haveRoleCheckpoint = !string.IsNullOrEmpty($"{_userRole}");
                if (haveRoleCheckpoint)
                {
                    return;
                }
                if (reportSectionSetting != null && !string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument document = new XmlDocument();
                    // The cleaned text is written back to the setting, so the caller's object is
                    // changed as well.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    document.LoadXml(reportSectionSetting.Condition);

                    XmlNodeList nodes = document.SelectNodes("ReportAnswers/ReportAnswer");
                    if (nodes != null && nodes.Count > 0)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            // Nodes lacking a non-empty Title or an Answers attribute are skipped.
                            // Answers splits on semicolons, and a missing PresentationMode means
                            // Both.
                            if (node.Attributes["Title"] != null && !string.IsNullOrEmpty(node.Attributes["Title"].Value) && node.Attributes["Answers"] != null)
                            {
                                // PresentationMode is matched ignoring case. An unrecognised value
                                // throws, and the catch then ends the loop, with earlier nodes
                                // already added.
                                letterAnswerList.Add(new EmailAnswer
                                {
                                    Title = node.Attributes["Title"].Value,
                                    Answers = !string.IsNullOrEmpty(node.Attributes["Answers"].Value) ? node.Attributes["Answers"].Value.Split(';').ToList() : new List<string> { node.Attributes["Answers"].Value },
                                    PresentationMode = node.Attributes["PresentationMode"] != null ? (PresentationMode)Enum.Parse(typeof(PresentationMode), node.Attributes["PresentationMode"].Value, true) : PresentationMode.Both
                                });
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

        /// <summary>
        /// Uses the same parsing as SetLetterAnswers but is static, has no role check and returns a
        /// new list instead of filling the instance field. It also writes the cleaned condition
        /// back, and a null setting lands in the catch, which returns an empty list.
        /// </summary>
        public static List<EmailAnswer> GetAnswers(ReportSectionSetting reportSectionSetting)
        {
            List<EmailAnswer> answers = new List<EmailAnswer>();
            try
            {
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument document = new XmlDocument();
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    document.LoadXml(reportSectionSetting.Condition);

                    XmlNodeList nodes = document.SelectNodes("ReportAnswers/ReportAnswer");
                    if (nodes != null && nodes.Count > 0)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if (node.Attributes["Title"] != null && !string.IsNullOrEmpty(node.Attributes["Title"].Value) && node.Attributes["Answers"] != null)
                            {
                                answers.Add(new EmailAnswer
                                {
                                    Title = node.Attributes["Title"].Value,
                                    Answers = !string.IsNullOrEmpty(node.Attributes["Answers"].Value) ? node.Attributes["Answers"].Value.Split(';').ToList() : new List<string> { node.Attributes["Answers"].Value },
                                    PresentationMode = node.Attributes["PresentationMode"] != null ? (PresentationMode)Enum.Parse(typeof(PresentationMode), node.Attributes["PresentationMode"].Value, true) : PresentationMode.Both
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(LetterHandler)).Error(ex);
            }
            return answers;
        }
    }
}
