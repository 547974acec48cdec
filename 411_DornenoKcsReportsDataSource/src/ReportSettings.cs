/*
 * Turns a report's settings XML into per-section enabled flags and condition values, and overlays
 * one settings XML onto another. The XML comes either from a string or from the stored Report row
 * chosen by report type. ReportSettings parses the root Mode element for the permission basis and
 * department, then hands each Section element to ReportSectionSetting. Each section is stored in
 * two dictionaries keyed by its upper-cased Name. ReportSectionSetting converts Hours and Days
 * conditions into minutes at load time, so every getter here reads minute values and falls back to
 * a fixed default when a section or a number is missing.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Reports.Dtos;
using System.Xml.Linq;
using System.Linq;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate;
using Dorneno.Kcs.Core.Entities;
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// All loading happens in the constructors, so the getters only reflect settings read at
    /// construction or values assigned afterwards through the setters.
    /// </summary>
    public class ReportSettings
    {
        /// <summary>
        /// Maps an upper-cased section name to that section's IsEnabled flag; it is filled in step
        /// with sectionSettings, so the two always hold the same keys after loading.
        /// </summary>
        Dictionary<string, bool> sections;
        /// <summary>
        /// Maps an upper-cased section name to the parsed section, whose Condition is already
        /// converted to minutes when the section had a TimeUnit.
        /// </summary>
        Dictionary<string, ReportSectionSetting> sectionSettings;
        /// <summary>
        /// Nothing in this class fills these lists; they stay null until a caller assigns them
        /// through the properties.
        /// </summary>
        List<string> contactHistoryQuestionList;
        List<string> contactHistoryAnswerList;
        /// <summary>
        /// Read from the BaseOnType attribute of the first Mode element; only the exact text
        /// "Department" causes departmentName to be read.
        /// </summary>
        string baseOnType;
        string departmentName;
        string localGroup;
        string reportSetting;
        string emailSchedulerRunTime;
        string userRole;

        /// <summary>
        /// A null or empty string leaves both dictionaries empty, so every getter returns its
        /// default; text that is not well-formed XML throws from XDocument.Parse.
        /// </summary>
        public ReportSettings(string settings)
        {
            LoadXmlSetting(settings);
        }

        /// <summary>
        /// Looks up the stored settings for the given report type; if no matching report exists the
        /// object stays empty and all getters return their defaults.
        /// </summary>
        public ReportSettings(ReportType reportType)
        {
            LoadFromDatabase(reportType);
        }

        public string BaseOnType
        {
            get { return baseOnType; }
            set { baseOnType = value; }
        }

        public string DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        public string LocalGroup
        {
            get { return localGroup; }
            set { localGroup = value; }
        }

        public string UserRole
        {
            get { return userRole; }
            set { userRole = value; }
        }

        public string ReportSetting
        {
            get { return reportSetting; }
            set { reportSetting = value; }
        }

        /// <summary>
        /// Created on first read, so IsSectionEnabled and LoadXmlSetting can use it without a null
        /// check.
        /// </summary>
        public Dictionary<string, bool> Sections
        {
            get
            {
                if (sections == null)
                {
                    sections = new Dictionary<string, bool>();
                }

                return sections;
            }
            set { sections = value; }
        }

        public Dictionary<string, ReportSectionSetting> SectionSettings
        {
            get { return sectionSettings ?? (sectionSettings = new Dictionary<string, ReportSectionSetting>()); }
            set { sectionSettings = value; }
        }

        /// <summary>
        /// Unlike Sections, this has no lazy creation and returns null until assigned.
        /// </summary>
        public List<string> ContactHistoryQuestions
        {
            get { return contactHistoryQuestionList; }
            set { contactHistoryQuestionList = value; }
        }

        public List<string> ContactHistoryAnswers
        {
            get { return contactHistoryAnswerList; }
            set { contactHistoryAnswerList = value; }
        }

        /// <summary>
        /// int.TryParse sets value to 0 when parsing fails, so the default of 5 must be restored
        /// explicitly; without that reset a non-numeric Condition would yield 0 rather than 5.
        /// </summary>
        public int ContactsPerPhoneAverageTime
        {
            get
            {
                int value = 5;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERPHONECHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERPHONECHANNEL"].Condition, out value))
                    {
                        value = 5;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// The default of 1440 is in minutes, like the Condition it reads. For example, a section
        /// with Condition "24" and TimeUnit "Hours" is stored as 1440 and returned as 1440.
        /// </summary>
        public int ContactsPerEmailAverageHandlingTime
        {
            get
            {
                int value = 1440;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPEREMAILCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPEREMAILCHANNEL"].Condition, out value))
                    {
                        value = 1440;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Same pattern as the email getter: default 1440, restored when the Condition is not an
        /// integer.
        /// </summary>
        public int ContactsPerLetterAverageHandlingTime
        {
            get
            {
                int value = 1440;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERLETTERCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERLETTERCHANNEL"].Condition, out value))
                    {
                        value = 1440;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Default 10, also used when the Condition text does not parse.
        /// </summary>
        public int ContactsPerCounterAverageHandlingTime
        {
            get
            {
                int value = 10;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERCOUNTERCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERCOUNTERCHANNEL"].Condition, out value))
                    {
                        value = 10;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Default 10, also used when the Condition text does not parse.
        /// </summary>
        public int ContactsPerFacebookAverageHandlingTime
        {
            get
            {
                int value = 10;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERFACEBOOKCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].Condition, out value))
                    {
                        value = 10;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Default 10, also used when the Condition text does not parse.
        /// </summary>
        public int ContactsPerTwitterAverageHandlingTime
        {
            get
            {
                int value = 10;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERTWITTERCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERTWITTERCHANNEL"].Condition, out value))
                    {
                        value = 10;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Default 10, also used when the Condition text does not parse.
        /// </summary>
        public int ContactsPerWhatsAppAverageHandlingTime
        {
            get
            {
                int value = 10;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERWHATSAPPCHANNEL"))
                {
                    if (!int.TryParse(SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].Condition, out value))
                    {
                        value = 10;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Converts the stored minute value back into a day count, reversing the Days conversion in
        /// ReportSectionSetting, which stores (days + 1) * 1440.
        /// </summary>
        public int CallbackNoteAverageHandlingTime
        {
            get
            {
                int value = 2;

                if (SectionSettings != null && SectionSettings.ContainsKey("CALLBACKNOTEAVERAGEHANDLINGTIME"))
                {
                    if (!int.TryParse(SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].Condition, out value))
                    {
                        value = 2;
                    }
                    else
                    {
                        // Example: Condition "3" with TimeUnit Days is stored as 5760; 5760 / 60 /
                        // 24 = 4, and minus 1 gives 3. Integer division drops any remainder.
                        value = (value / 60 / 24) - 1;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Maximum number of popular products, 25 unless the POPULARPRODUCTS section has an integer
        /// Condition.
        /// </summary>
        public int PopuparProductCount
        {
            get
            {
                int value = 25;

                if (SectionSettings != null && SectionSettings.ContainsKey("POPULARPRODUCTS"))
                {
                    if (!int.TryParse(SectionSettings["POPULARPRODUCTS"].Condition, out value))
                    {
                        value = 25;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Same rule as the product count, read from the POPULARFAQS section.
        /// </summary>
        public int PopuparFaqCount
        {
            get
            {
                int value = 25;

                if (SectionSettings != null && SectionSettings.ContainsKey("POPULARFAQS"))
                {
                    if (!int.TryParse(SectionSettings["POPULARFAQS"].Condition, out value))
                    {
                        value = 25;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Same rule as the product count, read from the POPULARTHEMEPAGES section.
        /// </summary>
        public int PopularThemepageCount
        {
            get
            {
                int value = 25;

                if (SectionSettings != null && SectionSettings.ContainsKey("POPULARTHEMEPAGES"))
                {
                    if (!int.TryParse(SectionSettings["POPULARTHEMEPAGES"].Condition, out value))
                    {
                        value = 25;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Same rule as the product count, read from the POPULARTAGS section.
        /// </summary>
        public int PopularTagsCount
        {
            get
            {
                int value = 25;

                if (SectionSettings != null && SectionSettings.ContainsKey("POPULARTAGS"))
                {
                    if (!int.TryParse(SectionSettings["POPULARTAGS"].Condition, out value))
                    {
                        value = 25;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Returns the raw Condition text unparsed; it is empty when the section is absent and null
        /// when the section had no Condition attribute.
        /// </summary>
        public string EmployeeSummaryDepartment
        {
            get
            {
                string value = string.Empty;

                if (SectionSettings != null && SectionSettings.ContainsKey("EMPLOYEESUMMARY"))
                {
                    value = SectionSettings["EMPLOYEESUMMARY"].Condition;
                }

                return value;
            }
        }

        /// <summary>
        /// Same as EmployeeSummaryDepartment, for the CONTACTSPERQUESTIONANSWER section.
        /// </summary>
        public string ContactsPerQuestionAnswer
        {
            get
            {
                string value = string.Empty;

                if (SectionSettings != null && SectionSettings.ContainsKey("CONTACTSPERQUESTIONANSWER"))
                {
                    value = SectionSettings["CONTACTSPERQUESTIONANSWER"].Condition;
                }

                return value;
            }
        }

        /// <summary>
        /// The lookup is case-insensitive because both the stored keys and the argument are
        /// upper-cased; a null, empty or unknown name gives false.
        /// </summary>
        public bool IsSectionEnabled(string section)
        {
            bool value = false;

            if (!string.IsNullOrEmpty(section) && Sections.ContainsKey(section.ToUpperInvariant()))
            {
                value = Sections[section.ToUpperInvariant()];
            }

            return value;
        }

        /// <summary>
        /// Returns the Condition after any minute conversion, or an empty string for a null, empty
        /// or unknown section name.
        /// </summary>
        public string GetCondition(string section)
        {
            string value = string.Empty;
            if (!string.IsNullOrEmpty(section) && SectionSettings.ContainsKey(section.ToUpperInvariant()))
            {
                value = SectionSettings[section.ToUpperInvariant()].Condition;
            }

            return value;
        }

        /// <summary>
        /// Always returns a list, never null; it is empty when the name is blank, the section is
        /// unknown or its Condition is empty.
        /// </summary>
        public List<string> GetDepartments(string section)
        {
            List<string> value = new List<string>();

            if (!string.IsNullOrEmpty(section))
            {
                if (SectionSettings.ContainsKey(section.ToUpperInvariant()))
                {
                    string departmentSetting = SectionSettings[section.ToUpperInvariant()].Condition;
                    if (!string.IsNullOrEmpty(departmentSetting))
                    {
                        // Only the whole string is trimmed, not each entry. For example, "
                        // Sales;Support " gives ["sales", "support"], "a; b" gives ["a", " b"],
                        // and a trailing ";" adds an empty entry.
                        value = departmentSetting.Trim().ToLowerInvariant().Split(';').ToList();
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Requires a Mode element with a BaseOnType attribute somewhere under the root: First()
        /// throws when no Mode exists, and a missing attribute makes .Value throw.
        /// </summary>
        void LoadXmlSetting(string settings)
        {
            if (!string.IsNullOrEmpty(settings))
            {
                XDocument document = null;
                document = XDocument.Parse(settings);
                //load basicOn userperssion:Department or Group
                baseOnType = document.Root
                                            .Descendants("Mode").First().Attribute("BaseOnType").Value;

                //load department from userpersssion
                if (BaseOnType.Equals("Department") && document.Root
                                            .Descendants("Mode").First().Attribute("Department") != null)
                {
                    // Read only when the basis is "Department" and the attribute exists; any other
                    // case clears departmentName to empty.
                    departmentName = document.Root
                                            .Descendants("Mode").First().Attribute("Department").Value;
                }
                else
                {
                    departmentName = string.Empty;
                }

                // Descendants finds Section elements at any depth, not only direct children of the
                // root.
                IEnumerable<XElement> sections = document.Root.Descendants("Section");
                if (sections != null && sections.Count() > 0)
                {
                    foreach (XElement element in sections)
                    {
                        ReportSectionSetting section = new ReportSectionSetting();
                        // Each element is reserialized and parsed on its own; a section missing
                        // Name, DisplayName or IsEnabled throws there instead of being skipped.
                        if (section.LoadXmlSetting(element.ToString()))
                        {
                            // Dictionary.Add throws on a duplicate key, so two sections whose
                            // names differ only in case make loading fail.
                            Sections.Add(section.Name.ToUpperInvariant(), section.IsEnabled);
                            SectionSettings.Add(section.Name.ToUpperInvariant(), section);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first Report row whose NameKey matches the report type and parses its Settings
        /// through LoadXmlSetting.
        /// </summary>
        void LoadFromDatabase(ReportType reportType)
        {
            using (PersistenceManager manager = new PersistenceManager())
            {
                using (IPersistenceManager nativeManager = manager.NativePersistenceManager())
                {
                    // HQL query over the Report entity; the NameKey parameter is bound by the
                    // switch below.
                    IQuery query = nativeManager.Session.CreateQuery("select r from Dorneno.Kcs.Reports.Entities.Report r where r.NameKey=:NameKey");
                    query.SetTimeout(-1);
                    // Only these four report types bind NameKey; any other value runs the query
                    // with the parameter unbound.
                    switch (reportType)
                    {
                        case ReportType.Weekly:
                            query.SetParameter<string>("NameKey", "REPORTNAME_GENERAL_WEEKLY");
                            break;
                        case ReportType.Monthly:
                            query.SetParameter<string>("NameKey", "REPORTNAME_GENERAL_MONTHLY");
                            break;
                        case ReportType.Quarterly:
                            query.SetParameter<string>("NameKey", "REPORTNAME_GENERAL_QUARTERLY");
                            break;
                        case ReportType.Daily:
                            query.SetParameter<string>("NameKey", "REPORTNAME_GENERAL_DAILY");
                            break;
                    }
                
                    // If several reports share the NameKey, only the first returned is used, and
                    // no ordering is specified.
                    IList<Report> reports = query.List<Report>();
                    if (reports != null && reports.Count > 0)
                    {
                        LoadXmlSetting(reports[0].Settings);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the source XML with each Section's values overwritten by those of the target
        /// Section with the same Name; target sections with no match in the source are not added.
        /// </summary>
        public static string MergeSettings(string source, string target)
        {
            //merge source setting with target settings
            string merger = string.Empty;
            // If either input is null or empty, the result is an empty string rather than either
            // input.
            if (!string.IsNullOrEmpty(source) && !string.IsNullOrEmpty(target))
            {
                // Adding escape characters for unescaped XML string.
                source = XmlFunctions.EscapeXmlInAttributes(source);
                target = XmlFunctions.EscapeXmlInAttributes(target);

                XDocument sourceDoc = XDocument.Parse(source);
                XDocument targetDoc = XDocument.Parse(target);

                IEnumerable<XElement> sourceSections = sourceDoc.Root.Descendants("Section");
                IEnumerable<XElement> targetSections = targetDoc.Root.Descendants("Section");

                // When either document has no Section elements, the loop is skipped and the
                // escaped, reparsed source is returned unchanged in content.
                if (sourceSections != null && sourceSections.Count() > 0 && targetSections != null && targetSections.Count() > 0)
                {
                    // Compares every source section with the target sections in order, so the cost
                    // grows with the product of the two counts.
                    foreach (XElement source1 in sourceSections)
                    {
                        foreach (XElement target1 in targetSections)
                        {
                            bool matchedSection = false;
                            // Sections without a Name attribute on either side never match and are
                            // left as they are.
                            if (source1.Attribute("Name") != null && target1.Attribute("Name") != null)
                            {
                                if (source1.Attribute("Name").Value == target1.Attribute("Name").Value)
                                {
                                    matchedSection = true;
                                    // For these three metric sections only the enabled flag is
                                    // taken from the target; their Condition and TimeUnit keep the
                                    // source values.
                                    if (source1.Attribute("Name").Value == "PhoneMetric" || source1.Attribute("Name").Value == "EmailMetric" || source1.Attribute("Name").Value == "LetterMetric")
                                    {
                                        if (source1.Attribute("IsEnabled") != null && target1.Attribute("IsEnabled") != null)
                                        {
                                            source1.Attribute("IsEnabled").Value = target1.Attribute("IsEnabled").Value;
                                        }
                                    }
                                    else
                                    {
                                        // An attribute is copied only when both sides have it; an
                                        // attribute present only in the target is never added to
                                        // the source.
                                        if (source1.Attribute("IsEnabled") != null && target1.Attribute("IsEnabled") != null)
                                        {
                                            source1.Attribute("IsEnabled").Value = target1.Attribute("IsEnabled").Value;
                                        }
                                        if (source1.Attribute("Condition") != null && target1.Attribute("Condition") != null)
                                        {
                                            source1.Attribute("Condition").Value = target1.Attribute("Condition").Value;
                                        }
                                        if (source1.Attribute("TimeUnit") != null && target1.Attribute("TimeUnit") != null)
                                        {
                                            source1.Attribute("TimeUnit").Value = target1.Attribute("TimeUnit").Value;
                                        }
                                    }
                                }
                            }

                            // Stops at the first target with the same name, so a duplicate name
                            // later in the target is ignored.
                            if (matchedSection)
                                break;
                        }
                    }
                }

                // The result is a fresh serialization of the modified source document, so its
                // formatting can differ from the original text.
                merger = sourceDoc.ToString();
            }

            return merger;
        }
    }

    /// <summary>
    /// One Section element: its name, label, enabled flag and condition, with time-based conditions
    /// normalized to minutes.
    /// </summary>
    public class ReportSectionSetting
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool IsEnabled { get; set; }

        public string Condition { get; set; }

        /// <summary>
        /// Holds the localized unit label from ReportResources, not the enum name, and stays null
        /// when there is no valid TimeUnit.
        /// </summary>
        public string TimeUnitType { get; set; }

        /// <summary>
        /// Keeps the Condition text exactly as written, before any conversion to minutes.
        /// </summary>
        public string TimeUnitValue { get; set; }

        /// <summary>
        /// Returns false only for a null or empty string. Otherwise it returns true, or throws when
        /// the XML or a required attribute is missing.
        /// </summary>
        public bool LoadXmlSetting(string settings)
        {
            bool value = false;
            if (!string.IsNullOrEmpty(settings))
            {
                XDocument document = null;
                document = XDocument.Parse(settings);

                if (document != null)
                {
                    Name = document.Root.Attribute("Name").Value;
                    DisplayName = document.Root.Attribute("DisplayName").Value;
                    // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
                    // FormatException for other text.
                    IsEnabled = Convert.ToBoolean(document.Root.Attribute("IsEnabled").Value);
                    if (document.Root.Attribute("Condition") != null)
                    {
                        Condition = document.Root.Attribute("Condition").Value;
                        // TimeUnit is considered only when a Condition exists; a TimeUnit on its
                        // own is ignored.
                        if (document.Root.Attribute("TimeUnit") != null)
                        {
                            TimeUnitValue = Condition;
                            TimeUnit type;
                            // Enum.TryParse is case-sensitive here, and numeric text such as "1"
                            // also parses, mapping to Hours. Unparseable text leaves Condition
                            // unconverted and TimeUnitType null.
                            if (Enum.TryParse(document.Root.Attribute("TimeUnit").Value, out type))
                            {
                                int timeInMinutes = 0;
                                switch (type)
                                {
                                    case TimeUnit.Minutes:
                                        TimeUnitType = ReportResources.Minutes;
                                        break;

                                    case TimeUnit.Hours:
                                        if (int.TryParse(Condition, out timeInMinutes))
                                        {
                                            // Example: Condition "2" in Hours becomes "120"; a
                                            // non-numeric Condition is kept unchanged.
                                            Condition = (timeInMinutes * 60).ToString();
                                        }
                                        TimeUnitType = ReportResources.Hours;
                                        break;

                                    case TimeUnit.Days:
                                        if (int.TryParse(Condition, out timeInMinutes))
                                        {
                                            // One extra day is added before conversion. For
                                            // example, "1" becomes (1 + 1) * 60 * 24 = "2880",
                                            // which CallbackNoteAverageHandlingTime later turns
                                            // back into 1.
                                            Condition = ((timeInMinutes + 1) * 60 * 24).ToString();
                                        }
                                        TimeUnitType = ReportResources.Days;
                                        break;
                                }
                            }
                        }
                    }

                    // Set whenever parsing got this far, even when no Condition or TimeUnit was
                    // present.
                    value = true;
                }
            }

            return value;
        }
    }

    /// <summary>
    /// One question entry with its display position, parsed from a single element that needs both
    /// Question and Order attributes.
    /// </summary>
    public class ContactQuestionSetting
    {
        public string Question { get; set; }

        public int Order { get; set; }

        public bool LoadXmlSetting(string settings)
        {
            bool value = false;
            if (!string.IsNullOrEmpty(settings))
            {
                XDocument document = null;
                document = XDocument.Parse(settings);

                if (document != null)
                {
                    Question = document.Root.Attribute("Question").Value;
                    // Convert.ToInt16 throws FormatException for non-numeric text and
                    // OverflowException outside -32768 to 32767, although the value is then stored
                    // in an int.
                    Order = Convert.ToInt16(document.Root.Attribute("Order").Value);
                    value = true;
                }
            }

            return value;
        }
    }

    /// <summary>
    /// The member names must match the TimeUnit attribute text exactly, because
    /// ReportSectionSetting parses it with case-sensitive Enum.TryParse.
    /// </summary>
    public enum TimeUnit
    {
        Minutes,
        Hours,
        Days,
    }
}
