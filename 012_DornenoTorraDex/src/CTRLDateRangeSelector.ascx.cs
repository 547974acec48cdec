/*
 * Lets the user choose a date range either by typing or picking start and end dates in
 * calendar-extended text boxes, or by selecting a node in a tree of years, quarters, months and
 * weeks. Every tree node's value holds its range as yyyyMMdd-yyyyMMdd. SelectedStartDate and
 * SelectedEndDate turn the text boxes, when CheckBoxSpecificTime is checked, or else the selected
 * node's depth, text and value, into dates. Page_Init builds the tree once, on the first request,
 * through FillDateTree, PopulateQuarters, PopulateMonths, getMonthsToAdd and PopulateWeeks.
 * Page_Load runs on every request to link each node to client script, restore the client-side
 * selection after a postback and show either the text boxes or the tree.
 */
using System;
using System.Security;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using AjaxControlToolkit;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorneno.TorraDex
{
    public class DateRangeSelector : System.Web.UI.UserControl
    {
        /// <summary>
        /// Year of the current-year root in FillDateTree, taken from the clock when the control is
        /// created; PopulateWeeks lowers it by one when a month's year node reads next year.
        /// </summary>
        int m_iYear = DateTime.Now.Year;
        private App m_App = Common.DornenoApp;
        /// <summary>
        /// Maps keys of ClientID, "n" and an index to nodes; only CheckChildren fills it, and
        /// Dictionary.Add throws if the same key is added twice.
        /// </summary>
        Dictionary<string, TreeNode> lChecklist = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Runs only on the first request: both date pickers get the user's date format and today's
        /// date, the labels get their resource strings and the tree is built, so none of this is
        /// redone on postbacks.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                cexStartDatePicker.Format = GetDefaultDateFormat();
                cexEndDatePicker.Format = GetDefaultDateFormat();

                cexStartDatePicker.SelectedDate = DateTime.Today;
                cexEndDatePicker.SelectedDate = DateTime.Today;
                lblEndDate.Text = m_App.LoadString("LBLENDDATE");
                lblStartDate.Text = m_App.LoadString("LBLSTARTDATE");
                CheckBoxSpecificTime.Text = m_App.LoadString("CHECKBOXSPECIFICTIME");
                FillDateTree();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            int iPosition = 0;
            
            // Each node's link passes its value and an id made of ClientID, n and its pre-order
            // position across all roots. The first root is n0, its first quarter n1 and that
            // quarter's first month n2, and the second root gets the number of nodes in the first
            // root's subtree.
            foreach (TreeNode t in DateTree.Nodes)
            {
                t.NavigateUrl = "javascript:TreeView_SelectNode('" + t.Value + "' ," + DateTree.ClientID + "n" + iPosition.ToString() + ");";
                setNavigateUrlForChildren(t, ref iPosition);
            }
            
            if (IsPostBack)
            {
                // A missing field becomes empty, and the value is only written into the startup
                // script when it has nothing but letters, digits, underscores and dollar signs; an
                // empty value still matches, giving SetNodeAfterPostback().
                string sNodeId = hidDateRangeTreeNodeId.Value ?? string.Empty;
                if (Regex.IsMatch(sNodeId, @"^[A-Za-z0-9_$]*$"))
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "NodeSelectedscript", "SetNodeAfterPostback(" + sNodeId + ");", true);
                }
            }

            // The checkbox decides which input is visible on every request, the same test that
            // SelectedStartDate and SelectedEndDate use to choose their source.
            if (CheckBoxSpecificTime.Checked)
            {
                Calendar.Style.Add("display", "block");
                DateTree.Style.Add("display", "none");
            }
            else
            {
                Calendar.Style.Add("display", "none");
                DateTree.Style.Add("display", "block");
            }
         }

        /// <summary>
        /// Increments i before visiting the children, so the first child gets its parent's number
        /// plus one. Because i is passed by reference, each recursive call leaves it one past the
        /// last node it numbered, which keeps sibling subtrees in pre-order sequence.
        /// </summary>
        void setNavigateUrlForChildren(TreeNode t, ref int i)
        {
            i++;
            foreach (TreeNode tn in t.ChildNodes)
            {
                tn.NavigateUrl = "javascript:TreeView_SelectNode('" + tn.Value + "' ," + DateTree.ClientID + "n" + i.ToString() + ");";
                setNavigateUrlForChildren(tn, ref i);
            }
        }

        /// <summary>
        /// Uses the same numbering as setNavigateUrlForChildren but records only the descendants of
        /// t, not t itself, under keys equal to their link ids.
        /// </summary>
        void CheckChildren(TreeNode t, ref int i)
        {
            i++;
            foreach (TreeNode tn in t.ChildNodes)
            {
                lChecklist.Add(DateTree.ClientID + "n" + i.ToString(), tn);
                CheckChildren(tn, ref i);
            }

        }

        /// <summary>
        /// Picks the calendar format from the user's language, compared case-insensitively: EN with
        /// the US-locale setting gives MMM dd yyyy, other EN or FR gives dd-MMM-yyyy, NL gives dd
        /// MMM yyyy, DE gives dd.MMM.yyyy, and any other language gets String.Empty.
        /// </summary>
        string GetDefaultDateFormat()
        {
            string m_sDateFormat = String.Empty;
            //default locale for user is us
            if (m_App.Config.USLocale && String.Compare(m_App.User.Language, "EN", true) == 0)
                m_sDateFormat = "MMM dd yyyy";
            else if (String.Compare(m_App.User.Language, "EN", true) == 0 || String.Compare(m_App.User.Language, "FR", true) == 0)
                m_sDateFormat = "dd-MMM-yyyy";
            else if (String.Compare(m_App.User.Language, "NL", true) == 0) 
                m_sDateFormat = "dd MMM yyyy";
            else if (String.Compare(m_App.User.Language, "DE", true) == 0)
                m_sDateFormat = "dd.MMM.yyyy";
            return m_sDateFormat;
        }


        /// <summary>
        /// Start of the chosen range: the parsed start text box when CheckBoxSpecificTime is
        /// checked, otherwise the first day of the selected tree node's period.
        /// </summary>
        public DateTime SelectedStartDate
        {
            get
            {
                if (CheckBoxSpecificTime.Checked)
                {
                    return DornenoDate.StringToDate(txtExpectedStartDate.Text);
                }
                else
                {
                    DateTime thisDate = DateTime.Now;
                    TreeNode currNode = DateTree.SelectedNode;

                    // With no node selected the start is DateTime.MinValue, whereas
                    // SelectedEndDate falls back to DateTime.Now.
                    if (null == currNode)
                    {
                        return DateTime.MinValue;
                    }

                    // Depth 0 is a year, 1 a quarter, 2 a month and 3 a week; the year is always
                    // read from the Text of the year ancestor, and any other depth returns the
                    // current time.
                    switch (currNode.Depth)
                    {
                        case 0:
                            string sYear = currNode.Text;
                            // Year nodes carry the year in their text, while month and week nodes
                            // carry date ranges in their values.
                            return (new DateTime(int.Parse(sYear), 01, 01));

                        case 1:

                            // Characters 4 and 5 of a quarter's value are its first month, 01, 04,
                            // 07 or 10, and (month + 2) / 3 maps them to 1 through 4; for 07, (7 +
                            // 2) / 3 = 3.
                            string sQuarter = "Quarter" + ((int.Parse(currNode.Value.Substring(4, 2)) + 2) / 3);
                            if (sQuarter == "Quarter1")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 01, 01));
                            }
                            else if (sQuarter == "Quarter2")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 04, 01));
                            }
                            else if (sQuarter == "Quarter3")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 07, 01));
                            }
                            else if (sQuarter == "Quarter4")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 10, 01));
                            }
                            // Reached only if the quarter number falls outside 1 to 4, and then
                            // the current time is returned below.
                            break;

                        case 2:
                            string sMonth = currNode.Value.Substring(4, 2);
                            return (new DateTime(int.Parse(currNode.Parent.Parent.Text), int.Parse(sMonth), 01));

                        case 3:
                            int iMonth = int.Parse(currNode.Parent.Value.Substring(4, 2));
                            int iYear = int.Parse(currNode.Parent.Parent.Parent.Text);
                            // For week value yyyy0108-yyyy0114 under a month valued
                            // yyyy0101-yyyy0131, the start is the 1st plus 8 - 1 days, which is
                            // the 8th.
                            DateTime dtDate = new DateTime(iYear, iMonth, 1);
                            // Week node values are date ranges and the month is read from the
                            // parent month's range.
                            return dtDate.AddDays(int.Parse(currNode.Value.Substring(6, 2)) - 1);

                    }
                    return thisDate;
                }
                
            }
        }

        /// <summary>
        /// End of the chosen range, built the same way as SelectedStartDate but from the end text
        /// box or the last day of the selected node's period.
        /// </summary>
        public DateTime SelectedEndDate
        {
            get
            {
                if (CheckBoxSpecificTime.Checked)
                    return DornenoDate.StringToDate(txtExpectedEndDate.Text);
                else
                {
                    DateTime thisDate = DateTime.Now;
                    TreeNode currNode = DateTree.SelectedNode;

                    if (null == currNode)
                    {
                        return DateTime.Now;
                    }

                    switch (currNode.Depth)
                    {
                        case 0:
                            string sYear = currNode.Text;
                            return (new DateTime(int.Parse(sYear), 12, 31));

                        case 1:

                            string sQuarter = "Quarter" + ((int.Parse(currNode.Value.Substring(4, 2)) + 2) / 3);
                            if (sQuarter == "Quarter1")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 03, 31));
                            }
                            else if (sQuarter == "Quarter2")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 06, 30));
                            }
                            else if (sQuarter == "Quarter3")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 09, 30));
                            }
                            else if (sQuarter == "Quarter4")
                            {
                                return (new DateTime(int.Parse(currNode.Parent.Text), 12, 31));
                            }
                            break;

                        case 2:
                            //if month is selected...
                            int iYearMonth = int.Parse(currNode.Parent.Parent.Text);
                            int iMonth = int.Parse(currNode.Value.Substring(4, 2));
                            // DaysInMonth accounts for leap years, so a leap-year February ends on
                            // the 29th.
                            return (new DateTime(iYearMonth, iMonth, DateTime.DaysInMonth(iYearMonth, iMonth)));

                        case 3:
                            int iSelMonth = int.Parse(currNode.Parent.Value.Substring(4, 2));
                            int iSelYear = int.Parse(currNode.Parent.Parent.Parent.Text);
                            DateTime dtDate = new DateTime(iSelYear, iSelMonth, 1);
                            // Characters 15 and 16 are the range's end day; for yyyy0108-yyyy0114
                            // they are 14, giving the 14th of the parent month.
                            return dtDate.AddDays(int.Parse(currNode.Value.Substring(15, 2)) - 1);
                    }
                    return thisDate;
                }
            }
        }

        /// <summary>
        /// Finds the week-th Monday of dt's month, counting from 1. It returns that Monday when
        /// start is true and the Monday seven days later otherwise, or DateTime.Now if the month
        /// has fewer Mondays than week. In a January that starts on a Monday, week 2 gives the 8th
        /// as start and the 15th as end.
        /// </summary>
        public DateTime getStartOrEndDate(bool start, int week, DateTime dt)
        {
            int iNumOfWeeks = 0;
            int iMonth = dt.Month;
            int iYear = dt.Year;
            int iDays = DateTime.DaysInMonth(iYear, iMonth);
            DateTime thisMonth = new DateTime(iYear, iMonth, 1);

            if (start)
            {
                for (int d = 0; d < iDays; d++)
                {
                    if (thisMonth.AddDays(d).DayOfWeek == DayOfWeek.Monday)
                    {
                        iNumOfWeeks++;
                        if (iNumOfWeeks == week)
                        {
                            return thisMonth.AddDays(d);
                        }
                    }
                }
                return DateTime.Now;
            }
            else
            {
                for (int d = 0; d < iDays; d++)
                {
                    if (thisMonth.AddDays(d).DayOfWeek == DayOfWeek.Monday)
                    {
                        iNumOfWeeks++;
                        if (iNumOfWeeks == week)
                        {
                            return thisMonth.AddDays(d + 7);
                        }
                    }
                }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch with roots for this year, last year and, outside
        /// December, the year before that, newest first. The month counts passed to
        /// PopulateQuarters always add up to 24, so the tree covers a rolling two years ending in
        /// the current month.
        /// </summary>
        protected void FillDateTree()
        {
            
            DateTree.Nodes.Clear();
            string thisYear = m_iYear.ToString();
            
            string year = ((m_iYear) - 1).ToString();
            string yearTwo = ((m_iYear) - 2).ToString();

            
            TreeNode yearTwoBack = CreateNewTreeNode(yearTwo, yearTwo + "0101-" + yearTwo + "1231");
            TreeNode yearOneBack = CreateNewTreeNode(year, year + "0101-" + year + "1231");
            TreeNode treeNode = CreateNewTreeNode(thisYear, thisYear + "0101-" + thisYear + "1231");

        
            DateTree.PopulateNodesFromClient = false;
            
            // In May the current year gets 5 months, last year all 12 and the year two back 7,
            // which getMonthsToAdd turns into June to December; in December the two-back count
            // would be 0, so that root is left out.
            if (DateTime.Today.Month != 12)
            {
                DateTree.Nodes.Add(treeNode);              
                DateTree.Nodes.Add(yearOneBack);
                DateTree.Nodes.Add(yearTwoBack);
                                
                // The current year must be populated first, because that call sets
                // m_iQuartersInCurrentYear and the two-back call reads it to choose its first
                // quarter.
                PopulateQuarters(treeNode, DateTime.Today.Month);
                PopulateQuarters(yearOneBack, 12);
                PopulateQuarters(yearTwoBack, 12 - DateTime.Today.Month);
            }
            else
            {
                DateTree.Nodes.Add(treeNode);
                DateTree.Nodes.Add(yearOneBack);
                
                PopulateQuarters(treeNode, 12);
                PopulateQuarters(yearOneBack, 12);
            }
        }

        /// <summary>
        /// Adds a Week child under a month node for each week start from StartDateRanges that is
        /// not after today, with each range clipped to the month.
        /// </summary>
        void PopulateWeeks(TreeNode node, DateTime dt)
        {
            string sInsertedYear = node.Parent.Parent.Text;

            // When the month's year node reads next year, both m_iYear and dt are moved back one
            // year before the week starts are computed.
            if (sInsertedYear == DateTime.Now.AddYears(1).Year.ToString())
            {
                m_iYear = (dt.Year) - 1;
                dt = new DateTime(m_iYear, dt.Month, dt.Day);
            }


            List<string> dtDateBegin = new List<string>();

            dtDateBegin = StartDateRanges(dt);

            string sMonth = dt.Month.ToString();
            string sStartDay = string.Empty;
            string sEndDay = string.Empty;
            string sStringToAddStart = string.Empty;
            string sStringToAddEnd = string.Empty;
            int iMonthLength = DateTime.DaysInMonth(dt.Year, dt.Month);

            // For a leap-year February that begins on a Thursday, the starts are January 29 and
            // February 5, 12, 19 and 26. Week 1 is clipped to yyyy0201-yyyy0204, and week 5, which
            // ends on March 3, becomes yyyy0226-yyyy0229.
            for (int i = 1; i <= dtDateBegin.Count; i++)
            {
                // The starts were stored as strings in the current culture's default format and
                // are parsed back here under the same culture.
                DateTime dateInsert = DateTime.Parse(dtDateBegin[i - 1]);
                // Weeks starting after today are skipped; since the starts ascend, only trailing
                // weeks drop out, so the Week numbers stay contiguous.
                if (DateTime.Today >= dateInsert)
                {
                    sStartDay = FormatMonthOrDay(dateInsert, false);
                    sMonth = FormatMonthOrDay(dt, true);
                    sStringToAddStart = dt.Year + sMonth + sStartDay;

                    if (dateInsert.Month != dt.Month || dateInsert.Year != dt.Year)//for week1 if starting day is prev year or month
                    {
                        sStartDay = "01";//day always 1 
                        sStringToAddStart = dt.Year +  sMonth + sStartDay;//start at 1-month of present year if we have prev month
                    }

                    DateTime weekEndDate = dateInsert.AddDays(6);
                    sEndDay = FormatMonthOrDay(weekEndDate, false);

                    if (weekEndDate.Month != dt.Month || weekEndDate.Year != dt.Year)//for week4 if end date is prev year or month
                    {
                        sEndDay = iMonthLength.ToString();//return last day of this month...
                    }

                    sStringToAddEnd = dt.Year + sMonth + sEndDay;

                    TreeNode tempNode = CreateNewTreeNode("Week " + i.ToString(), sStringToAddStart + "-" + sStringToAddEnd);
                    node.ChildNodes.Add(tempNode);
                }
            }
            node.Expanded = false;
        }

        //format day or month...return in 00 format.
        private string FormatMonthOrDay(DateTime dt, bool bMonth)
        {
            if (bMonth)
            {
                return dt.Month.ToString("00");    
            }
            return dt.Day.ToString("00");
        }

        /// <summary>
        /// Every node is created with SelectAction set to Expand, so selecting it toggles its
        /// expansion.
        /// </summary>
        private TreeNode CreateNewTreeNode(string text, string value)
        {
            TreeNode yearTwoBack = new TreeNode(text, value);            
            yearTwoBack.SelectAction = TreeNodeSelectAction.Expand;
            return yearTwoBack;
        }

        /// <summary>
        /// Lists the Monday of each week that touches the month: the Monday on or before the 1st
        /// when the month does not start on a Monday, then every Monday inside the month. On any
        /// exception it writes the exception to the control's trace and returns null.
        /// </summary>
        private List<string> StartDateRanges(DateTime thisMonth)
        {
            try
            {
                List<string> alist = new List<string>();

                int iMonth = thisMonth.Month;
                int iYear = thisMonth.Year;
                int iDays = DateTime.DaysInMonth(iYear, iMonth);
                DateTime dtMonth = new DateTime(iYear, iMonth, 1);

                for (int d = 0; d < iDays; d++)
                {
                    DateTime currDate = dtMonth.AddDays(d);
                    if (currDate.DayOfWeek == DayOfWeek.Monday)
                    {
                        alist.Add((dtMonth.AddDays(d)).Date.ToString());
                    }
                    else if (d == 0)//if month doesn't start with monday
                    {
                        // StartOfWeek steps back from thisMonth to the Monday on or before it;
                        // PopulateWeeks always passes the 1st of a month.
                        DateTime dtStartOfWeek = StartOfWeek(thisMonth, DayOfWeek.Monday);
                        alist.Add((dtStartOfWeek).Date.ToString());
                    }
                }

                return alist;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// DayOfWeek counts Sunday as 0, so the difference is wrapped into 0 to 6: Thursday (4)
        /// minus Monday (1) steps back 3 days, and Sunday gives (7 - 1) % 7 = 6 days back.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = dt.DayOfWeek - startOfWeek;
            diff = (7 + diff) % 7;

            return dt.AddDays(-1 * diff).Date;
        }

        /// <summary>
        /// Picks the month offset 0, 3, 6 or 9 for quarter iQuartNum and lets getMonthsToAdd add
        /// that quarter's months. Only the year two back passes a skip count, so it keeps just its
        /// last iMonths months.
        /// </summary>
        private void PopulateMonths(TreeNode node, int iQuartNum, int iMonths)
        {
            int iFirstQuarterMonth = 0;
            int iSecondQuarterMonth = 3;
            int iThirdQuarterMonth = 6;
            int iFourthQuarterMonth = 9;
            // With iMonths = 7 for the year two back, 5 months are skipped and June to December
            // remain.
            int iMonthsToSkip = 12 - iMonths;

            //if last month found is (theyearcurrent - 2), skip the months in (theyearcurrent - 1)  
            if (node.Parent.Text == (DateTime.Today.Year - 2).ToString())
            {
                if (iQuartNum == 1)
                {
                    getMonthsToAdd(iFirstQuarterMonth, node, iMonths, iMonthsToSkip);
                }
                else if (iQuartNum == 2)
                {
                    getMonthsToAdd(iSecondQuarterMonth, node, iMonths, iMonthsToSkip);
                }
                else if (iQuartNum == 3)
                {
                    getMonthsToAdd(iThirdQuarterMonth, node, iMonths, iMonthsToSkip);
                }
                else if (iQuartNum == 4)
                {
                    getMonthsToAdd(iFourthQuarterMonth, node, iMonths, iMonthsToSkip);
                }
            }
            else//otherwise 
            {
                if (iQuartNum == 1)
                {
                    getMonthsToAdd(iFirstQuarterMonth, node, iMonths, 0);
                }
                else if (iQuartNum == 2)
                {
                    getMonthsToAdd(iSecondQuarterMonth, node, iMonths, 0);
                }
                else if (iQuartNum == 3)
                {
                    getMonthsToAdd(iThirdQuarterMonth, node, iMonths, 0);
                }
                else if (iQuartNum == 4)
                {
                    getMonthsToAdd(iFourthQuarterMonth, node, iMonths, 0);
                }
            }
        }

        /// <summary>
        /// Adds up to three month nodes, each with its weeks, for the quarter that starts
        /// iNumMonths months after January of the quarter's year. For years other than two back,
        /// months after month iMonths are left out; for that year, months numbered MonthsToSkip or
        /// lower are left out.
        /// </summary>
        private void getMonthsToAdd(int iNumMonths, TreeNode node, int iMonths, int MonthsToSkip)
        {
            DateTime dt = new DateTime(int.Parse(node.Parent.Text), 1, 1);
            dt = dt.AddMonths(iNumMonths);
            int iMonthNo = dt.Month;

            for (int j = 1; j <= 3; j++)
            {
                //check if any months exist in current quarter, if year is current year.
                if ((iMonths < iMonthNo) && (node.Parent.Text != (DateTime.Today.Year - 2).ToString()))
                {
                    // Neither iMonthNo nor dt advances on this path, so once one month is past
                    // iMonths every remaining iteration also skips.
                    continue;
                }
                else
                {
                    
                    // A MonthsToSkip of 0 keeps every month; with 5, only months 6 and later pass.
                    if ((MonthsToSkip == 0) || (iMonthNo > MonthsToSkip))
                    {
                        // A format of four or more M characters gives the full month name.
                        string sShortName = dt.ToString("MMMMMMMMMMMM");
                        DateTime firstDayOfMonth = dt.AddMonths(1);
                        string sMonth = string.Empty;
                        if (iMonthNo < 10)
                        {
                            sMonth = "0" + iMonthNo.ToString();
                        }
                        else
                        {
                            sMonth = iMonthNo.ToString();
                        }
                        
                        // The range runs from the 1st to the day before the next month's 1st, so a
                        // leap-year February gives yyyy0201-yyyy0229.
                        TreeNode tempNode = CreateNewTreeNode(sShortName, node.Parent.Text + sMonth + "01-" + node.Parent.Text + sMonth + firstDayOfMonth.AddDays(-1).Day.ToString());
                        node.ChildNodes.Add(tempNode);
                        PopulateWeeks(tempNode, new DateTime(int.Parse(node.Parent.Text), int.Parse(sMonth), 1));
                        iMonthNo = iMonthNo + 1;
                    }
                    else
                    {
                        // we need to to inc 
                        iMonthNo = iMonthNo + 1;
                    }
                }
                dt = dt.AddMonths(1);
            }

            node.Expanded = false;
        }

        /// <summary>
        /// Adds one quarter node per three months of iMonths, each filled with its months. For the
        /// year two back, the first pass moves the starting quarter so its quarters follow on from
        /// the current year's. With today in May, the current year has 2 quarters and the two-back
        /// year, with 7 months, starts at quarter 2; in June it has 6 months, starts at quarter 3
        /// and gets quarters 3 and 4.
        /// </summary>
        private void PopulateQuarters(TreeNode node, int iMonths)
        {           
            int iQuarters = getNumberOfQuartersNeeded(iMonths);

            // Records the current year's quarter count for the later two-back call.
            if (node.Text == DateTime.Today.Year.ToString())//this year
            {
                m_iQuartersInCurrentYear = iQuarters;
            }

            bool firstTime = true;
            for (int i = 1; i <= iQuarters; i++)
            {
                if ((node.Text == (DateTime.Today.Year - 2).ToString()) && firstTime)
                {
                    if (iQuarters == 4)
                    {
                        i = 1;
                    }
                    else if (StartOfQuarter(iMonths))
                    {
                        i = 1 + m_iQuartersInCurrentYear;
                        iQuarters = 4;
                    }
                    else
                    {
                        i = m_iQuartersInCurrentYear;
                        iQuarters = 4;
                    }
                    firstTime = false;
                }

                TreeNode tempNode = CreateNewTreeNode(m_App.LoadString("QUARTER") + " " + i.ToString(), GetQuarterString(i, int.Parse(node.Text)));
                node.Expanded = true;
                node.ChildNodes.Add(tempNode);
                PopulateMonths(tempNode, i, iMonths);          
            }
        }

        /// <summary>
        /// True only for 3, 6 and 9, the counts at which the two-back year's remaining months start
        /// exactly on a quarter boundary.
        /// </summary>
        public bool StartOfQuarter(int MonthNumber)
        {
            switch (MonthNumber)
            {
                case 3:
                case 6:
                case 9:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rounds a month count up to quarters, so 7 gives 3; any count of 3 or less, including 0,
        /// gives 1, and counts above 12 give 0.
        /// </summary>
        private int getNumberOfQuartersNeeded(int iMonths)
        {
            if (iMonths <= 3)
            {
                return 1;
            }
            else if (iMonths <= 6)
            {
                return 2;
            }
            else if (iMonths <= 9)
            {
                return 3;
            }
            else if (iMonths <= 12)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// Fixed calendar-quarter ranges for the given year; a quarter outside 1 to 4 gives null.
        /// </summary>
        private string GetQuarterString(int iQuarter, int year)
        {
            if (iQuarter == 1)
            {
                return year.ToString() + "0101-" + year.ToString() + "0331";
            }
            else if (iQuarter == 2)
            {
                return year.ToString() + "0401-" + year.ToString() + "0630";
            }
            else if (iQuarter == 3)
            {
                return year.ToString() + "0701-" + year.ToString() + "0930";
            }
            else if (iQuarter == 4)
            {
                return year.ToString() + "1001-" + year.ToString() + "1231";
            }
            return null;
        }

        protected System.Web.UI.WebControls.CheckBox CheckBoxSpecificTime;
        protected System.Web.UI.WebControls.Label label;
        protected HtmlGenericControl Calendar;
        protected Label lblStartDate;
        protected TextBox txtExpectedStartDate;
        protected Button btnSelectStartdate;
        protected CalendarExtender cexStartDatePicker;
        protected Label lblEndDate;
        protected TextBox txtExpectedEndDate;
        protected Button btnSelectEndDate;
        protected CalendarExtender cexEndDatePicker;
        /// <summary>
        /// Holds the client-side id of the selected node, which Page_Load passes to
        /// SetNodeAfterPostback after a postback.
        /// </summary>
        protected HiddenField hidDateRangeTreeNodeId;
        protected HiddenField hidTreeValue;
        protected TreeView DateTree;
        /// <summary>
        /// Set by PopulateQuarters for the current year and read when the year two back is
        /// populated.
        /// </summary>
        private int m_iQuartersInCurrentYear;
    }
}
