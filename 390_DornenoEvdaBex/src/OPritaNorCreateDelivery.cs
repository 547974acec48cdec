/*
 * Creates a series of delivery documents in a target book from one catalog item, and stamps each
 * one with a date, a year and a running number. GetParameters fills and checks the fields, and
 * ExecuteAction lines up the first date. Each pass of the loop then creates one document and links
 * it to the catalog item, its addresses, the mailing code and the table connections. CalculateDays
 * then moves m_dtStartDate on by the frequency. m_dtStartDate, m_iStartYear and m_iStartNumber are
 * shared state that the loop and CalculateDays change in place, and GetTargetFieldsToUpdate names
 * the three fields to write, once, on the first document.
 */
using System;
using System.Diagnostics;
 
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
 
namespace Dorneno.EvdaBex
{
    public class OPritaNorCreateDelivery : OPritaNor, Dorneno.EvdaBex.IPritaNor
    {            
        /// <summary>
        /// When true, the running number keeps counting across a change of year; when false, it
        /// restarts at 1.
        /// </summary>
        private bool m_bResumeNextYear = false;
 
        /// <summary>
        /// Current delivery date; CalculateDays advances it in place after each document.
        /// </summary>
        private DateTime m_dtStartDate = DateTime.MinValue;
        private DateTime m_dtEndDate = DateTime.MinValue;
 
        /// <summary>
        /// Above zero, the exact count of documents; zero or below, the end date bounds the series
        /// instead.
        /// </summary>
        private int m_iNumberOfDeliveries = 0;
        private int m_iStartNumber = 0;
        private int m_iStartYear = 0;
        /// <summary>
        /// Step size for the NOOF frequencies; for NOOFYEAR it is the number of deliveries per
        /// year.
        /// </summary>
        private int m_iQuantity = 0;
        /// <summary>
        /// Target day compared against DayOfWeek, where Sunday is 0 and Saturday is 6.
        /// </summary>
        private int m_iWeekDay = 0;
        /// <summary>
        /// Documents created in this run; drives the progress percentage.
        /// </summary>
        private int m_iSucceeded = 0;
 
        private string m_sLBCatalogItem = string.Empty;
        private string m_sTargetBook = string.Empty;
        private string m_sMailingCodeKey = string.Empty;
        private string m_sFrequency = string.Empty;
 
        public OPritaNorCreateDelivery()
        {
        }
 
        #region Overrides Functions
        public override void ExecuteAction()
        {
            bool bContinue = false;
            int iCounter = 1;
            string[] sMailingAlbBCat = null;
            string[] sTableCon = null;
            string[] sTargetFields = null;
 
            SetProgressChanged(0, "Started");
 
            try
            {
                if (GetParameters())
                {
                    // One document object is reused, and NewItem is called on it at each pass to
                    // start the next DOCUMENT in the target book.
                    Dorneno.GaltaNias.OGaltaNiaDocument diDoc = new Dorneno.GaltaNias.OGaltaNiaDocument();
                    diDoc.Application = Application;
                    IGaltaNia diLb = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sLBCatalogItem, Application);
 
 
                    // A missing, non-existent or unviewable catalog item leaves bContinue false,
                    // so no document is made and the job reports Ready.
                    if (diLb != null && diLb.Exists && diLb.Rights.MayView)
                    {
                        bContinue = true;
 
                        // Alignment of the first date only: a weekend start moves to Monday for
                        // WORKDAY, and a Sunday start moves to Monday for WORKDAYANDSATURDAY.
                        if ("|WORKDAY|WORKDAYANDSATURDAY|".IndexOf(m_sFrequency) >= 0)
                            CalculateDays(m_sFrequency, true);
 
                        if (string.Compare(m_sFrequency, "WEEKDAY") == 0)
                        {
                            if (m_iWeekDay >= 0)
                            {
                                // Moves the start forward to the next requested weekday, or keeps
                                // it when it already matches. E.g. a Thursday start (4) with
                                // Monday (1): 3 > 0, so 4 days are added. A Monday start (1) with
                                // Friday (5): -4, so 4 days are added.
                                int iStartDays = (int)(m_dtStartDate.DayOfWeek) - (m_iWeekDay);
                                if (iStartDays > 0)
                                    m_dtStartDate = m_dtStartDate.AddDays((iStartDays - 7) * -1);
                                else if (iStartDays < 0)
                                    m_dtStartDate = m_dtStartDate.AddDays(iStartDays * -1);
 
 
                                // After alignment the series steps seven days at a time through
                                // the WEEKLY case of CalculateDays.
                                m_sFrequency = "WEEKLY";
 
                            }
                        }
 
                        if (m_iStartYear == 0)
                            m_iStartYear = m_dtStartDate.Year;

                        // Related keys are read once, before the loop, and reused for every
                        // document.
                        sMailingAlbBCat = diLb.GetRelItemKeys("ADDRESS", "ADDRESSLBCAT", false);
                        sTableCon = diLb.GetRelItemKeys("TABLECON", "MAILINGALBBCAT", false);
                    }
 
                    // The loop is bounded by the count of deliveries when it is above zero,
                    // otherwise by the end date, or by the first step that does not move the date
                    // forward.
                    while (bContinue)
                    {
                        // iCounter starts at 1, so a count of 5 makes exactly 5 documents; in date
                        // mode a date equal to the end date is still created.
                        if (m_iNumberOfDeliveries > 0 && iCounter > m_iNumberOfDeliveries)
                            bContinue = false;
                        else if (m_iNumberOfDeliveries <= 0 && DateTime.Compare(m_dtStartDate, m_dtEndDate) > 0)
                            bContinue = false;
 
                        if (!bContinue)
                            break;                                                
 
                        diDoc.NewItem(m_sTargetBook, "DOCUMENT");
 
                        // Field names are resolved from the first new document only and kept for
                        // the rest of the series.
                        if (sTargetFields == null || sTargetFields.Length == 0)
                        {
                            sTargetFields = GetTargetFieldsToUpdate(diDoc);
                        }
 
                        // Year rollover, skipped for the first document. E.g. a weekly series at
                        // 28 December with number 52 moves to 4 January: the year becomes the new
                        // year and the number restarts at 1, or goes on to 53 when
                        // m_bResumeNextYear is set.
                        if (iCounter > 1 && m_iStartYear != m_dtStartDate.Year)
                        {
                            m_iStartYear = m_dtStartDate.Year;
                            if (!m_bResumeNextYear)
                                m_iStartNumber = 1;
                        }
 
                        // Catalog link fields are copied first, so the date, year and number
                        // written after them win for those three fields.
                        diDoc.CopyLinkFields(diLb.ItemKey);
                        diDoc.ItemDataRow[sTargetFields[0]] = m_dtStartDate;
                        diDoc.ItemDataRow[sTargetFields[1]] = m_iStartYear;
                        diDoc.ItemDataRow[sTargetFields[2]] = m_iStartNumber;
                        // The number is written and then incremented, so the next document gets
                        // the following value.
                        m_iStartNumber++;
                        // Commit comes before the links and before the address field copies below.
                        diDoc.Commit();
 
 
                        diDoc.LinkItemByKey(diLb.ItemKey, "LBCATALOGDOC", true);
                        if (sMailingAlbBCat != null && sMailingAlbBCat.Length > 0)
                        {
                            for (int i = 0; i < sMailingAlbBCat.Length; i++)
                            {
                                diDoc.LinkItemByKey(sMailingAlbBCat[i], "ADDRESSDOC1", true);
                                diDoc.CopyLinkFields(sMailingAlbBCat[i]);
                            }
                        }
 
                        // The mailing code key and the table connection keys are all linked with
                        // the same link type.
                        if (m_sMailingCodeKey.Length > 0)
                            diDoc.LinkItemByKey(m_sMailingCodeKey, "MAILINGADOC1", true);
 
                        if (sTableCon != null && sTableCon.Length > 0)
                            for (int i = 0; i < sTableCon.Length; i++)
                                diDoc.LinkItemByKey(sTableCon[i], "MAILINGADOC1", true);
 
                        // The step is checked in date mode only. A frequency that adds nothing,
                        // such as one outside the switch in CalculateDays, stops after a single
                        // document instead of looping on one date. In count mode the count alone
                        // ends the loop.
                        DateTime dtPrevious = m_dtStartDate;
                        CalculateDays(m_sFrequency, false);
                        if (m_iNumberOfDeliveries <= 0 && DateTime.Compare(m_dtStartDate, dtPrevious) <= 0)
                            bContinue = false;
 
                        m_iSucceeded++;
                        // In count mode this is the share done, e.g. 3 of 8 gives 300/8 = 37. In
                        // date mode the divisor is 100, so the value is the number of documents so
                        // far, capped at 100.
                        SetProgressChanged(Math.Min(100, m_iSucceeded * 100 / (m_iNumberOfDeliveries <= 0 ? 100 : m_iNumberOfDeliveries)), "Working....");
                        iCounter++;
                    }
                }
                else
                {
                    // The Ready report after the try follows straight after this one.
                    SetProgressChanged(100, "Failed....");
                }
            }
            catch(Exception ex)
            {
                // Exceptions are only traced; nothing here undoes documents already committed, and
                // the job still ends with Ready.
                Trace.WriteLine(ex);
            }
            SetProgressChanged(100, "Ready");
        }
        #endregion
 
 
        #region Private Functions
        /// <summary>
        /// Needs at least 12 parameters in a fixed order: catalog item, target book, mailing code,
        /// resume flag, start date, end date, delivery count, start number, start year, frequency,
        /// quantity and week day. Fails on an empty target book or catalog item, a start date of
        /// DateTime.MinValue, a quantity of zero or less for the NOOF frequencies, or a negative
        /// week day for WEEKDAY.
        /// </summary>
        private bool GetParameters()
        {
            if (Parameters != null && Parameters.Length >= 12)
            {
                m_sLBCatalogItem = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                m_sTargetBook = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                m_sMailingCodeKey = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
                m_bResumeNextYear = DornenoGlobal.ConvertNullToBool(Parameters[3]);
                m_dtStartDate = DornenoGlobal.StringToDate(DornenoGlobal.ConvertNullAndTrim(Parameters[4]));
                m_dtEndDate = DornenoGlobal.StringToDate(DornenoGlobal.ConvertNullAndTrim(Parameters[5]));
                m_iNumberOfDeliveries = DornenoGlobal.ConvertNullToInt32(Parameters[6]);
                m_iStartNumber = DornenoGlobal.ConvertNullToInt32(Parameters[7]);
                m_iStartYear = DornenoGlobal.ConvertNullToInt32(Parameters[8]);
                m_sFrequency = DornenoGlobal.ConvertNullAndTrim(Parameters[9]);
                m_iQuantity = DornenoGlobal.ConvertNullToInt32(Parameters[10]);
                m_iWeekDay = DornenoGlobal.ConvertNullToInt32(Parameters[11]);
 
                if (m_sTargetBook.Length == 0)
                    return false;
                if (m_sLBCatalogItem.Length == 0)
                    return false;
                if (m_dtStartDate == DateTime.MinValue)
                    return false;
                // The pipes around the frequency make this an exact match against the list.
                if ("|NOOFWEEK|NOOFDAYS|NOOFMONTHS|NOOFYEAR|".IndexOf("|" + m_sFrequency + "|") >= 0)
                {
                    if (m_iQuantity <= 0)
                        return false;
                }
                else if (string.Compare(m_sFrequency, "WEEKDAY") == 0)
                {
                    if (m_iWeekDay < 0)
                        return false;
                }
                else
                {
                    // For any other frequency a year of 0 defaults to the start date's year; the
                    // counted and weekday frequencies get it from the first delivery date.
                    if (m_iStartYear == 0)
                        m_iStartYear = m_dtStartDate.Year;
                }
 
                return true;
            }
            return false;
        }
        /// <summary>
        /// Moves m_dtStartDate by the frequency. bFirstItem matters only for the two workday
        /// frequencies: true lines a start up onto a valid day, and false steps to the next valid
        /// day. Days are added first, then months, then years. An exception, such as going past
        /// DateTime.MaxValue, is traced and leaves the date with whatever steps succeeded before
        /// it.
        /// </summary>
        private void CalculateDays(string sFrequency, bool bFirstItem)
        {
            int iDays = 0;
            int iMonths = 0;
            int iYear = 0;
 
            try
            {
                switch (sFrequency)
                {
                    case "WORKDAY":
                        if (bFirstItem)
                        {
                            if (m_dtStartDate.DayOfWeek == DayOfWeek.Saturday)
                                iDays = 2;
                            else if (m_dtStartDate.DayOfWeek == DayOfWeek.Sunday)
                                iDays = 1;
                    
                            else
                                iDays = 0;					
                        }
                        else
                        {
                            // Step to the next workday: Friday +3 and Saturday +2 both land on
                            // Monday, and any other day gets +1.
                            if (m_dtStartDate.DayOfWeek == DayOfWeek.Friday)
                                iDays = 3;
                            else if (m_dtStartDate.DayOfWeek == DayOfWeek.Saturday)
                                iDays = 2;
                            else
                                iDays = 1;
                        }
                        break;
                    case "WORKDAYANDSATURDAY":
                        if (bFirstItem)
                        {
                            if (m_dtStartDate.DayOfWeek == DayOfWeek.Sunday)
                                iDays = 1;
                            else
                                iDays = 0;					
                        }
                        else
                        {
                            // Saturday +2 skips Sunday and lands on Monday; every other day gets
                            // +1.
                            if (m_dtStartDate.DayOfWeek == DayOfWeek.Saturday)
                                iDays = 2;
                            else
                                iDays = 1;
                        }
                        break;
                    case "DAILY":
                        iDays = 1;
                        break;
                    case "WEEKLY":
                        iDays = 7;
                        break;
                    // AddMonths keeps the day of the month where it can and clamps it otherwise,
                    // so 31 January becomes the last day of February, and later steps keep that
                    // smaller day.
                    case "MONTHLY":
                        iMonths = 1;
                        break;
                    case "QUARTER":
                        iMonths = 3;
                        break;
                    case "NOOFDAYS":
                        iDays = m_iQuantity;
                        break;
                    case "NOOFWEEK":
                        iDays = m_iQuantity * 7;
                        break;
                    case "NOOFMONTHS":
                        iMonths = m_iQuantity;
                        break;
                    case "NOOFYEAR":
                        // Quantity is deliveries per year. 1 steps a whole year, and a divisor of
                        // 12 steps 12/q months (4 gives 3 months). Any other count steps 365/q
                        // whole days: 5 gives 73, 52 gives 7, and more than 365 gives 0.
                        switch (m_iQuantity)
                        {
                            case 1:
                                iYear = 1;
                                break;
                            case 2:
                            case 3:
                            case 4:
                            case 6:
                            case 12:
                                iMonths = 12 / m_iQuantity;
                                break;
                            case 0:
                                break;
                            default:
                                iDays = 365 / m_iQuantity;
                                break;
                        }
                        break;
                }
                m_dtStartDate = m_dtStartDate.AddDays(iDays);
                m_dtStartDate = m_dtStartDate.AddMonths(iMonths);
                m_dtStartDate = m_dtStartDate.AddYears(iYear);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
 
        /// <summary>
        /// Returns three field names in the order date, year, number, taken from form fields whose
        /// default is the DELIVERY_DATE(), DELIVERY_YEAR() or DELIVERY_NUMBER() macro; slots left
        /// empty fall back to global variables with the defaults DOCUMENT_DATE, NUM1 and NUM2.
        /// </summary>
        private string[] GetTargetFieldsToUpdate(GaltaNia.GaltaNia di)
        {
            string[] sTargetfields = new string[3];
            string sMacro = string.Empty;
            int iCounter = 3;
 
            
            try
            {
                foreach (DornenoField dField in di.FormFields)
                {
                    // iCounter drops on each match, so the scan ends after three matches even when
                    // a macro repeats and a slot is overwritten.
                    if (iCounter == 0)
                        break;
 
                    if (dField.DefaultIsMacro)
                    {
                        sMacro = dField.DefaultValue;
 
                        if (string.Compare(sMacro, "DELIVERY_DATE()") == 0)
                        {
                            sTargetfields[0] = dField.Field;
                            iCounter--;
                        }
                        else if (string.Compare(sMacro, "DELIVERY_YEAR()") == 0)
                        {
                            sTargetfields[1] = dField.Field;
                            iCounter--;
                        }
                        else if (string.Compare(sMacro, "DELIVERY_NUMBER()") == 0)
                        {
                            sTargetfields[2] = dField.Field;
                            iCounter--;
                        }
                    }
                }
 
                if (sTargetfields[0] == null || sTargetfields[0].Length == 0)
                    sTargetfields[0] = Application.Config.GetGlobalVar("DELIVERY_DATE_FIELD", "DOCUMENT_DATE");
                if (sTargetfields[1] == null || sTargetfields[1].Length == 0)
                    sTargetfields[1] = Application.Config.GetGlobalVar("DELIVERY_YEAR_FIELD", "NUM1");
                if (sTargetfields[2] == null || sTargetfields[2].Length == 0)
                    sTargetfields[2] = Application.Config.GetGlobalVar("DELIVERY_NUMBER_FIELD", "NUM2");
            }
            catch(Exception ex)
            {
                // An exception during the scan skips the fallbacks, so unfilled slots stay null.
                Trace.WriteLine(ex);
            }
            return sTargetfields;
        }
        #endregion
    }
}
