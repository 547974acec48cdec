/*
 * Models a workflow wait point, whose behaviour is chosen by a WaitingType and described by a
 * matching WaitingTypeProperties subclass. Setting WaitingType swaps Properties for an instance of
 * the subclass that fits the new type. Each subclass maps its own fields to columns of the link
 * item's data row: EvaluateWaitingType reads them and UpdateItemDataRow writes them. Load sets
 * WaitingType before asking Properties to read, and Commit stores WaitingType before asking
 * Properties to write. Several subclasses reuse the same columns, such as NUM5, TEXT1 and TEXT2.
 * The stored WaitingType therefore decides how those columns are read.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Shared;
using Dorneno.Workflow.Designer.Interfaces;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Properties is declared as the abstract base type, so the data contract serializer must be
    /// told every concrete subclass that can appear there at run time.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WaitingType))]
    [KnownType(typeof(WaitingTypeProperties))]
    [KnownType(typeof(UntilDateProperties))]
    [KnownType(typeof(UntilDayNumberProperies))]
    [KnownType(typeof(UntilNextDayOfWeekProperties))]
    [KnownType(typeof(UntilNextWeekOfDayProperties))]
    [KnownType(typeof(UntilNumberOfDaysProperties))]
    [KnownType(typeof(OnDateProperties))]
    [KnownType(typeof(UntilStatusProperties))]
    public class WorkflowWaitLink : WorkflowLink, IWorkflowWaitLink
    {
        #region Constructor 

        public WorkflowWaitLink() : base()
        {
            LinkType = LinkTypes.WaitPoint;
        }

        public WorkflowWaitLink(IGaltaNiaWFLink diWFLink) : base(diWFLink) { }

        #endregion 

        #region Properties

        /// <summary>
        /// Getter and setter both pin the type to WaitPoint, so the constructors' assignment and
        /// any later one cannot change it.
        /// </summary>
        public override LinkTypes LinkType
        {
            get { return LinkTypes.WaitPoint;  }
            set { base.LinkType = LinkTypes.WaitPoint; }
        }

        /// <summary>
        /// The default type matches the default UntilNumberOfDaysProperties instance below, so a
        /// new link starts with a consistent pair.
        /// </summary>
        private WaitingType m_WaitingType = WaitingType.UntilNumberOfDays;
        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public WaitingType WaitingType
        {
            get { return m_WaitingType; }
            set 
            {
                // Assigning the current value does nothing, so any existing Properties instance
                // and its edited values are kept.
                if (m_WaitingType != value)
                {
                    m_WaitingType = value;
                    switch (m_WaitingType)
                    {
                        case WaitingType.UntilDate:
                            // Properties is replaced only if it is non-null and not already of the
                            // matching class. For example, switching from UntilNumberOfDays to
                            // UntilDate replaces the days object with a fresh UntilDateProperties.
                            // A null Properties stays null.
                            if (Properties != null && !typeof(UntilDateProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilDateProperties();
                            }
                            break;
                        case WaitingType.UntilNumberOfDays:
                            if (Properties != null && !typeof(UntilNumberOfDaysProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilNumberOfDaysProperties();
                            }
                            break;
                        case WaitingType.UntilNextDayOfWeek:
                            if (Properties != null && !typeof(UntilNextDayOfWeekProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilNextDayOfWeekProperties();
                            }
                            break;
                        case WaitingType.UntilDayNumber:
                            if (Properties != null && !typeof(UntilDayNumberProperies).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilDayNumberProperies();
                            }
                            break;
                        case WaitingType.UntilNextWeekOfDay:
                            if (Properties != null && !typeof(UntilNextWeekOfDayProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilNextWeekOfDayProperties();
                            }
                            break;
                        case WaitingType.OnDate:
                            if (Properties != null && !typeof(OnDateProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new OnDateProperties();
                            }
                            break;
                        case WaitingType.UntilStatus:
                            if (Properties != null && !typeof(UntilStatusProperties).IsAssignableFrom(Properties.GetType()))
                            {
                                m_wtProperties = new UntilStatusProperties();
                            }
                            break;
                        // Any WaitingType value without a case leaves Properties as it was and
                        // only traces a message.
                        default:
                            Trace.WriteLine("No class defined for WaitingType : " + m_WaitingType.ToString());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared with the WaitingType setter, which replaces this field directly; assigning
        /// Properties through its own setter does not update WaitingType.
        /// </summary>
        private WaitingTypeProperties m_wtProperties = new UntilNumberOfDaysProperties();
        [DataMember]
        [PropertyEditor(EditorType.WaitingPointActionEditor)]
        [System.ComponentModel.Category("WAITINGPOINTACTION")]
        [CategoryOrder(2)]
        public WaitingTypeProperties Properties
        {
            get { return m_wtProperties; }
            set { m_wtProperties = value; }
        }

        public override string DesignerDescription
        {
            get { return base.DesignerDescription; }
            set { base.DesignerDescription = value; }
        }

        public override string DesignerSubDescription
        {
            get { return base.DesignerSubDescription; }
            set { base.DesignerSubDescription = value; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override WFLinkAction LinkAction
        {
            get { return base.LinkAction; }
            set { base.LinkAction = value; }
        }
        #endregion

        #region Implementation

        #region Load/Commit

        /// <summary>
        /// Base data is loaded first so that LinkItem exists; errors are traced and swallowed.
        /// </summary>
        public override void Load()
        {
            try
            {
                base.Load();
                if (LinkItem != null && LinkItem.Exists)
                {
                    // Must run before EvaluateWaitingType, because it makes Properties the
                    // subclass that knows how to read the columns for this stored type.
                    WaitingType = LinkItem.WaitingType;
                    Properties.EvaluateWaitingType(LinkItem);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// The result comes from the properties' row update alone. LinkItem.Commit is called even
        /// when that update reports false. The result is false when the base commit fails, the item
        /// is missing, or an exception is traced.
        /// </summary>
        public override bool Commit()
        {
            bool bRetVal = false;
            try
            {
                if (base.Commit())
                {
                    if (LinkItem != null && LinkItem.Exists)
                    {
                        LinkItem.WaitingType = WaitingType;
                        bRetVal = Properties.UpdateItemDataRow(LinkItem);
                        LinkItem.Commit();
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bRetVal;
        }

        #endregion

        #endregion 
    }

    /// <summary>
    /// Base of the per-type settings. Each subclass pairs a reader (EvaluateWaitingType) with a
    /// writer (UpdateItemDataRow) over the same data row columns, and the writer reports success as
    /// a bool.
    /// </summary>
    [DataContract]
    public abstract class WaitingTypeProperties
    {
        /// <summary>
        /// Starts as null. It is a data member only, and nothing in these classes reads or fills
        /// it.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<PropertyEditorInfo> m_PropMetaData = null;
        internal abstract void EvaluateWaitingType(IGaltaNiaWFLink diWFLink);
        internal abstract bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem);

        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.ObjectModel.ObservableCollection<PropertyEditorInfo> GridMetaData
        {
            get { return m_PropMetaData; }
            set { m_PropMetaData = value; }
        }
    }

    [DataContract]
    public class UntilDateProperties : WaitingTypeProperties
    {
        /// <summary>
        /// DateTime.MinValue stands for "no date loaded yet"; it is replaced when a link with DATE1
        /// is evaluated.
        /// </summary>
        private DateTime m_dtUntilDate = DateTime.MinValue;
        [DataMember]
        public DateTime UntilDate
        {
            get { return m_dtUntilDate; }
            set { m_dtUntilDate = value; }
        }

        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try 
	        {	        
                // Missing or non-existent links leave UntilDate at its current value.
                if (diWFLink != null && diWFLink.Exists)
                {
                    UntilDate = DornenoGlobal.ConvertNullToDate(diWFLink.ItemDataRow["DATE1"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Unlike the readers, the writers do not check for a null or non-existent link; a failure
        /// here is traced and reported as false.
        /// </summary>
        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                    LinkItem.ItemDataRow["DATE1"] = DornenoGlobal.ConvertNullToDate(this.UntilDate);
                    bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }

    [DataContract]
    public class UntilNumberOfDaysProperties : WaitingTypeProperties
    {
        /// <summary>
        /// Days, hours and minutes are stored as separate counts, each starting at zero.
        /// </summary>
        private int m_iNumberOfDays = 0;
        private int m_iNumberOfHours = 0;
        private int m_iNumberOfMinutes = 0;

        [DataMember]
        public int NumberOfDays
        {
            get { return m_iNumberOfDays; }
            set { m_iNumberOfDays = value; }
        }

        /// <summary>
        /// Starts as true, so a new link counts in workdays until a stored NUM6 value says
        /// otherwise.
        /// </summary>
        private bool m_bCountInWorkdays = true;
        [DataMember]
        public bool CountInWorkdays
        {
            get { return m_bCountInWorkdays; }
            set { m_bCountInWorkdays = value; }
        }

        [DataMember]
        public int NumberOfHours
        {
            get { return m_iNumberOfHours; }
            set { m_iNumberOfHours = value; }
        }

        [DataMember]
        public int NumberOfMinutes
        {
            get { return m_iNumberOfMinutes; }
            set { m_iNumberOfMinutes = value; }
        }

        /// <summary>
        /// Reads NUM5 as days, PHONE1 as hours, PHONE2 as minutes and NUM6 as the workday flag;
        /// UpdateItemDataRow writes the same four columns back.
        /// </summary>
        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    NumberOfDays = DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["NUM5"]);
                    NumberOfHours = DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["PHONE1"]);
                    NumberOfMinutes = DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["PHONE2"]);
                    CountInWorkdays = DornenoGlobal.ConvertNullToBool(diWFLink.ItemDataRow["NUM6"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;

            try
            {
                LinkItem.ItemDataRow["NUM5"] = DornenoGlobal.ConvertNullToInt32(NumberOfDays);
                LinkItem.ItemDataRow["PHONE1"] = DornenoGlobal.ConvertNullToInt32(NumberOfHours);
                LinkItem.ItemDataRow["PHONE2"] = DornenoGlobal.ConvertNullToInt32(NumberOfMinutes);
                LinkItem.ItemDataRow["NUM6"] = DornenoGlobal.ConvertNullToBool(CountInWorkdays);
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }

    [DataContract]
    public class UntilNextDayOfWeekProperties : WaitingTypeProperties
    {
        /// <summary>
        /// Starts as Tuesday until a stored value is evaluated.
        /// </summary>
        private DayOfWeek m_UntilNextDay = DayOfWeek.Tuesday;
        [DataMember]
        public DayOfWeek UntilNextDay
        {
            get { return m_UntilNextDay; }
            set { m_UntilNextDay = value; }
        }

        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    // NUM5 holds the day as its integer value (Sunday is 0, so Tuesday is 2). The
                    // enum cast does not range-check, so a stored 9 becomes a DayOfWeek with no
                    // named value.
                    UntilNextDay = (DayOfWeek)DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["NUM5"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                // Writes the same NUM5 column that UntilNumberOfDays and UntilDayNumber use for
                // their own meaning.
                LinkItem.ItemDataRow["NUM5"] = DornenoGlobal.ConvertNullToInt32(UntilNextDay);
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bRetVal;
        }
    }

    [DataContract]
    public class UntilDayNumberProperies : WaitingTypeProperties
    {
        /// <summary>
        /// Stored in NUM5; a missing value loads as whatever ConvertNullToInt32 yields for null.
        /// </summary>
        private int m_iUntilDayNumber = 0;
        [DataMember]
        public int UntilDayNumber
        {
            get { return m_iUntilDayNumber; }
            set { m_iUntilDayNumber = value; }
        }

        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    UntilDayNumber = DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["NUM5"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                LinkItem.ItemDataRow["NUM5"] = DornenoGlobal.ConvertNullToInt32(UntilDayNumber);
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }

    [DataContract]
    public class UntilNextWeekOfDayProperties : WaitingTypeProperties
    {
        /// <summary>
        /// Without an initializer this holds the WeekOfMonth value for zero until evaluated.
        /// </summary>
        private WeekOfMonth m_WeekOfMonth;
        [DataMember]
        public WeekOfMonth Week
        {
            get { return m_WeekOfMonth; }
            set { m_WeekOfMonth = value; }
        }

        private DayOfWeek m_DayOfWeek = DayOfWeek.Tuesday;
        [DataMember]
        public DayOfWeek Day
        {
            get { return m_DayOfWeek; }
            set { m_DayOfWeek = value; }
        }

        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    // NUM5 carries the week and NUM6 the day, both cast straight from integers
                    // without range checks.
                    Week = (WeekOfMonth)DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["NUM5"]);
                    Day = (DayOfWeek)DornenoGlobal.ConvertNullToInt32(diWFLink.ItemDataRow["NUM6"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                // Written to the same two columns it is read from, so a load followed by a commit
                // keeps the pair together.
                LinkItem.ItemDataRow["NUM5"] = DornenoGlobal.ConvertNullToInt32(Week);
                LinkItem.ItemDataRow["NUM6"] = DornenoGlobal.ConvertNullToInt32(Day);
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }

    [DataContract]
    public class OnDateProperties : WaitingTypeProperties
    {
        /// <summary>
        /// Holds TEXT1, the same column UntilStatusProperties uses for its status profile key.
        /// </summary>
        private string m_sItemProfileKey = String.Empty;
        [DataMember]
        public string ItemProfileKey
        {
            get { return m_sItemProfileKey; }
            set { m_sItemProfileKey = value; }
        }

        private string m_sDateFieldToUse = string.Empty;
        [DataMember]
        public string DateFieldToUse
        {
            get { return m_sDateFieldToUse; }
            set { m_sDateFieldToUse = value; }
        }

        private bool m_bCountTowardsWorkdays = false;
        [DataMember]
        public bool CountTowardsWorkDays
        {
            get { return m_bCountTowardsWorkdays; }
            set { m_bCountTowardsWorkdays = value; }
        }

        /// <summary>
        /// Reads TEXT1 as the item profile key, TEXT2 as the date field name and BOL1 as the
        /// workday flag; the text values are trimmed.
        /// </summary>
        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    ItemProfileKey = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT1"]);
                    DateFieldToUse = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT2"]);
                    CountTowardsWorkDays = DornenoGlobal.ConvertNullToBool(diWFLink.ItemDataRow["BOL1"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                LinkItem.ItemDataRow["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(ItemProfileKey);
                LinkItem.ItemDataRow["TEXT2"] = DornenoGlobal.ConvertNullAndTrim(DateFieldToUse);
                // The flag is written as the strings "1" or "0" and read back through
                // ConvertNullToBool.
                LinkItem.ItemDataRow["BOL1"] = CountTowardsWorkDays ? "1" : "0";
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }

    [DataContract]
    public class UntilStatusProperties : WaitingTypeProperties
    {
        private string m_sStatusProfileKey = string.Empty;
        [DataMember]
        public string StatusProfileKey
        {
            get { return m_sStatusProfileKey; }
            set { m_sStatusProfileKey = value; }
        }

        private string m_sStatusFieldToUse = string.Empty;
        [DataMember]
        public string StatusFieldToUse
        {
            get { return m_sStatusFieldToUse; }
            set { m_sStatusFieldToUse = value; }
        }

        private string m_sFieldValue = string.Empty;
        [DataMember]
        public string FieldValue
        {
            get { return m_sFieldValue; }
            set { m_sFieldValue = value; }
        }

        /// <summary>
        /// Reads TEXT1 as the profile key, PHONE1 as the field name and TEXT2 as the value to wait
        /// for, each trimmed.
        /// </summary>
        internal override void EvaluateWaitingType(IGaltaNiaWFLink diWFLink)
        {
            try
            {
                if (diWFLink != null && diWFLink.Exists)
                {
                    StatusProfileKey = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT1"]);
                    StatusFieldToUse = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["PHONE1"]);
                    FieldValue = DornenoGlobal.ConvertNullAndTrim(diWFLink.ItemDataRow["TEXT2"]);
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal override bool UpdateItemDataRow(IGaltaNiaWFLink LinkItem)
        {
            bool bRetVal = false;
            try
            {
                // Writes straight from the backing fields, which the plain property accessors make
                // equal to the property values; the columns match those read above.
                LinkItem.ItemDataRow["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(m_sStatusProfileKey);
                LinkItem.ItemDataRow["PHONE1"] = DornenoGlobal.ConvertNullAndTrim(m_sStatusFieldToUse);
                LinkItem.ItemDataRow["TEXT2"] = DornenoGlobal.ConvertNullAndTrim(m_sFieldValue);
                bRetVal = true;
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }
}
