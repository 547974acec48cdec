/*
 * Holds an automatic decision link of the workflow designer as a list of conditions, each a field,
 * an operator and a value, which the link's decision items store both as SQL text and as a display
 * form. Load reads the item profile key and filter type from the link item and then calls
 * LoadDecisions, which parses each related decision memo back into AutomaticCondition objects by
 * pairing every friendly piece with the SQL piece at the same position. Commit saves the link row
 * and then calls CommitDecisions, which writes each run of conditions joined by And or Or into one
 * decision item and then adds an item for all other cases.
 */
using System;
using System.Xml;
using System.ComponentModel;

using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.Workflow.Designer.Interfaces;

using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics;
using GaltaNiaWFLink = Dorneno.GaltaNias.OGaltaNiaWFLink;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Designer link of type AutomaticDecision; Conditions is the in-memory form of the DECISION
    /// items related to its link item, rebuilt by LoadDecisions and written back by
    /// CommitDecisions.
    /// </summary>
    [DataContractAttribute]
    public class WorkflowAutomaticDecisionLink : WorkflowDecisionLink, IWorkflowAutomaticDecisionLink
    {
        /// <summary>
        /// Separates one condition's friendly text from the next inside a decision memo;
        /// CommitDecisions writes it between conditions and LoadDecisions splits on it.
        /// </summary>
        public static readonly string FRIENDLYSTRINGSEP = @"/\\\^&";
        /// <summary>
        /// Older separator form that can occur in stored friendly text; LoadDecisions replaces
        /// every occurrence with FRIENDLYSTRINGSEP before splitting, so both forms parse the same
        /// way.
        /// </summary>
        public static readonly string D51FRIENDLYSTRINGSEP = @"/\^&";

        /// <summary>
        /// Set by Load from the item profile key; Commit does not write it and stores only the key.
        /// </summary>
        private AutomaticDecisionFilterTypes m_sFilterType;
        /// <summary>
        /// Stored in the TEXT5 column; Load reads it back and derives FilterType from it.
        /// </summary>
        private String m_sItemProfileKey = String.Empty;
        /// <summary>
        /// Replaced by a new collection at the start of each LoadDecisions run that has an item key
        /// and a link item; CommitDecisions may append a default condition to it.
        /// </summary>
        private ObservableCollection<AutomaticCondition> m_Conditions = new ObservableCollection<AutomaticCondition>();

        /// <summary>
        /// The assignment goes through the LinkType override below, which always stores
        /// AutomaticDecision.
        /// </summary>
        public WorkflowAutomaticDecisionLink()
        {
            LinkType = LinkTypes.AutomaticDecision;            
        }

        public WorkflowAutomaticDecisionLink(IGaltaNiaWFLink diWFLink): base(diWFLink)
        {
        }

         /// <summary>
         /// The getter always reports AutomaticDecision and the setter ignores the value passed, so
         /// the type of this link cannot be changed.
         /// </summary>
         public override LinkTypes LinkType
        {
            get
            {
                return LinkTypes.AutomaticDecision;
            }
            set
            {
                base.LinkType = LinkTypes.AutomaticDecision;
            }
        }

        [DataMemberAttribute]
        [Category("AUTOMATICDECISION")]
        [CategoryOrder(2)]
        public AutomaticDecisionFilterTypes FilterType
        {
            get
            {
                return m_sFilterType ;
            }
            set
            {
                m_sFilterType = value;
            }
        }

        [DataMemberAttribute]
        [PropertyEditor(EditorType.DropDownEditor, new string[] { "ITEMPROFILES"})]
        [Category("AUTOMATICDECISION")]
        [CategoryOrder(2)]
        public String ItemProfileKey
        {
            get
            {
                return m_sItemProfileKey;
            }
            set
            {
                m_sItemProfileKey = value;
            }
        }

        /// <summary>
        /// Edited in the designer's decision grid; because the setter is private, other code can
        /// change the items but cannot swap the collection.
        /// </summary>
        [DataMemberAttribute]
        [Category("AUTOMATICDECISION")]
        [CategoryOrder(2)]
        [PropertyEditor(EditorType.DecisionGridEditor,new string[]{})]        
        public ObservableCollection<AutomaticCondition> Conditions
        {
            get
            {
                return m_Conditions;
            }
            private set
            {
                m_Conditions = value;
            }
        }

        /// <summary>
        /// Forwards to the base link action unchanged; the attribute only hides the member from
        /// code editors.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override WFLinkAction LinkAction
        {
            get
            {
                return base.LinkAction;
            }
            set
            {
                base.LinkAction = value;
            }
        }

        /// <summary>
        /// Rebuilds Conditions from the memos of the decision items related to the link item; it
        /// does nothing when ItemKey is empty or LinkItem is null, and any failure is only traced.
        /// </summary>
        public void LoadDecisions()
        {
            try
            {
                if (!String.IsNullOrEmpty(ItemKey) && LinkItem != null)
                {
                    // The old conditions are dropped even when no decision item is found, so a
                    // link without decisions loads an empty list.
                    m_Conditions = new ObservableCollection<AutomaticCondition>();                    
                    // Keys of the DECISION items related through WFLINKDECISION; their order sets
                    // the sequence numbers given below.
                    String[] sItemKeys = LinkItem.GetRelItemKeys("DECISION", "WFLINKDECISION", true);
                    if (sItemKeys != null && sItemKeys.Length > 0)
                    {
                        // One document is reused for every memo, and each LoadXml call replaces
                        // its previous content.
                        XmlDocument xmlDocument = new XmlDocument();

                        XmlNode xmlSql = null;
                        XmlNode xmlFriendly = null;

                        AutomaticCondition pCondition = null;
                        AutomaticCondition pPreviousCondition = null;

                        String[] sSQL = null;
                        // Sequence number shared by all conditions of the same decision item; it
                        // starts at 1 and advances only for memos that hold both a friendly and an
                        // sql node.
                        int iCount = 1;

                        String[] words =null;
                        foreach (String sItemKey in sItemKeys)
                        {
                            String sMemo = QuanoBexGlobal.Application.Item.GetItemMemo(sItemKey);
                            if (!String.IsNullOrEmpty(sMemo))
                            {
                                // A memo that fails to parse is traced and skipped, and the
                                // remaining decision items still load.
                                try
                                {
                                    xmlDocument.LoadXml(sMemo);

                                    xmlFriendly = xmlDocument.SelectSingleNode("//decision/friendly");
                                    xmlSql = xmlDocument.SelectSingleNode("//decision/sql");

                                    // Memos without a friendly node are skipped, including the
                                    // all-other-cases item that CommitDecisions writes with only
                                    // an sql node, so no default condition is rebuilt here.
                                    if (xmlFriendly != null && xmlSql != null)
                                    {
                                        String tmpValue = xmlFriendly.InnerText;
                                        
                                        // Convert the previous friendly separator format.
                                        tmpValue = tmpValue.Replace(D51FRIENDLYSTRINGSEP, FRIENDLYSTRINGSEP);
                                        int index = tmpValue.IndexOf(FRIENDLYSTRINGSEP);

                                        String[] strfriendly = null;

                                        // Counts the pieces: the first search starts at 0 and each
                                        // later search starts just past the previous separator, so
                                        // counter ends as the number of separators found plus one.
                                        // For "x SEP y SEP z" two positive positions are found,
                                        // the third search returns -1, and counter is 3.
                                        int iFriendlyIndex = -FRIENDLYSTRINGSEP.Length;
                                        int counter = 0;                                        
                                        do
                                        {
                                            iFriendlyIndex = tmpValue.IndexOf(FRIENDLYSTRINGSEP, iFriendlyIndex + FRIENDLYSTRINGSEP.Length);
                                            counter++;
                                        }while(iFriendlyIndex >0);

                                        strfriendly = new string[counter];

                                        // Cuts the text at each separator in turn; once no
                                        // separator remains, the rest of the text fills the
                                        // remaining slot.
                                        for (int i = 0; i < counter; i++)
                                        {  
                                            if (index > -1)
                                            {
                                                strfriendly[i] = tmpValue.Substring(0, index);
                                                tmpValue = tmpValue.Substring(index + FRIENDLYSTRINGSEP.Length);        
                                                index = tmpValue.IndexOf(FRIENDLYSTRINGSEP);
                                            }
                                            else
                                            {
                                                strfriendly[i] = tmpValue;
                                            }
                                        }


                                        String[] strSQL = null;

                                        // The SQL text holds the same conditions joined by AND or
                                        // OR; it is split below so that entry i matches friendly
                                        // entry i.
                                        String sSQLData = DornenoGlobal.ConvertNullAndTrim(xmlSql.InnerText);

                                        if (sSQLData.Length > 0)
                                        {
                                            strSQL = SplitSqlConditions(sSQLData);
                                        }
                                        // Friendly and SQL pieces are paired by position, so both
                                        // texts must hold the conditions in the same order and
                                        // number.
                                        for (int i = 0; i < strfriendly.Length; i++)
                                        {
                                            if (!String.IsNullOrEmpty(strfriendly[i]))
                                            {    
                                                // A friendly piece looks like "AND
                                                // ||Name||equals||Bob". Doubled pipes become single
                                                // ones, and the split then gives the joining word,
                                                // the field description, the operator text and the
                                                // value. The first piece of a memo has no joining
                                                // word, so its words[0] is blank.
                                                words = strfriendly[i].Replace("||","|").Split('|');

                                                String sOperator = strSQL[i];
                                                // Only the part before the first quote is examined,
                                                // so operator characters inside the value are not
                                                // matched; for "STATUS = 'A>B'" the text examined is
                                                // "STATUS = ".
                                                int iQuote = sOperator.IndexOf('\'');
                                                if (iQuote > 0) sOperator = sOperator.Substring(0, iQuote);

                                                OperatorTypes iOperatorType = OperatorTypes.IsAlike;

                                                // Two-character operators are tested before the
                                                // single characters they contain, so "<>", ">=" and
                                                // "<=" are not read as "<", ">" or "=". Each match
                                                // is replaced by a pipe so that the text before it
                                                // is the field name, and if nothing matches the
                                                // operator stays IsAlike.
                                                if (sOperator.IndexOf(@"<>") > 0)
                                                {
                                                    sOperator = sOperator.Replace("<>", "|");
                                                    iOperatorType = OperatorTypes.DoesNotEqualsTo;
                                                }
                                                else if (sOperator.IndexOf(@">=") > 0)
                                                {
                                                    sOperator = sOperator.Replace(@">=", "|");
                                                    iOperatorType = OperatorTypes.GreaterOrEqualTo;
                                                }
                                                else if (sOperator.IndexOf(@">") > 0)
                                                {
                                                    sOperator = sOperator.Replace(">", "|");
                                                    iOperatorType = OperatorTypes.GreaterThan;
                                                }
                                                else if (sOperator.IndexOf(@"<=") > 0)
                                                {
                                                    sOperator = sOperator.Replace(@"<=", "|");
                                                    iOperatorType = OperatorTypes.LessOrEqualTo;
                                                }
                                                else if (sOperator.IndexOf(@"<") > 0)
                                                {
                                                    sOperator = sOperator.Replace("<", "|");
                                                    iOperatorType = OperatorTypes.LessThan;
                                                }
                                                else if (sOperator.IndexOf(@"=") > 0)
                                                {
                                                    sOperator = sOperator.Replace("=", "|");
                                                    iOperatorType = OperatorTypes.Equals;
                                                }
                                                else if (sOperator.IndexOf(@"IS NULL") > 0)
                                                {
                                                    sOperator = sOperator.Replace("IS NULL", "|");
                                                    iOperatorType = OperatorTypes.IsEmpty;
                                                }
                                                else if (sOperator.IndexOf(@" IS NOT NULL") > 0)
                                                {
                                                    sOperator = sOperator.Replace(" IS NOT NULL", "|");
                                                    iOperatorType = OperatorTypes.IsNotEmpty;
                                                }
                                                else if (sOperator.IndexOf(@"LIKE") > 0)
                                                {
                                                    sOperator = sOperator.Replace("LIKE", "|");
                                                    iOperatorType = OperatorTypes.IsAlike;
                                                }

                                                // For "STATUS | " the split gives "STATUS " first,
                                                // which becomes the trimmed, upper-cased field name.
                                                sSQL = sOperator.Split('|');

                                                String sFieldName = String.Empty;
                                                
                                                if (sSQL.Length > 0)
                                                {
                                                    sFieldName = DornenoGlobal.ConvertNullAndTrim(sSQL[0]).ToUpper() ;
                                                }

                                                // Pieces with fewer than four parts are skipped and
                                                // add no condition.
                                                if (words != null && words.Length > 3)
                                                {
                                                    pCondition = new AutomaticCondition()
                                                    {
                                                        Sequence = iCount,
                                                        Itemkey = sItemKey,
                                                        FieldDescription = words[1],
                                                        Operator = iOperatorType,
                                                        OperatorString = words[2],
                                                        FieldName = sFieldName,                                                        
                                                        Value = words[3].TrimEnd(),
                                                        State = ConditionState.Unchanged
                                                    };

                                                    // The joining word in front of a condition tells how
                                                    // it links to the one before, so it is stored on the
                                                    // previous condition's Composite, and anything other
                                                    // than AND or OR gives None. The previous condition
                                                    // carries over between decision items, so the blank
                                                    // first piece of a later item sets the last
                                                    // condition of the earlier item to None.
                                                    if (pPreviousCondition != null)
                                                    {
                                                        switch (words[0].Trim().ToUpper())
                                                        {
                                                            case "AND":
                                                                pPreviousCondition.Composite = CompositeOperator.And;
                                                                break;
                                                            case "OR":
                                                                pPreviousCondition.Composite = CompositeOperator.Or;
                                                                break;
                                                            default:
                                                                pPreviousCondition.Composite = CompositeOperator.None;
                                                                break;
                                                        }
                                                    }

                                                    m_Conditions.Add(pCondition);
                                                    pPreviousCondition = pCondition;
                                                }
                                            }
                                          }
                                        iCount++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Does nothing unless the link item exists. TEXT5 holds the item profile key. The key
        /// "OBLERIXSCHEMA" switches the filter to XSD schema, and any other value, including
        /// empty, means item profile.
        /// </summary>
        public override void Load()
        {
            try
            {
                if (LinkItem != null && LinkItem.Exists)
                {
                    // The base fields are loaded before the link's own values are read.
                    base.Load();

                    ItemProfileKey = DornenoGlobal.ConvertNullAndTrim(LinkItem.ItemDataRow["TEXT5"]);

                    if (String.Compare(ItemProfileKey, "OBLERIXSCHEMA", true) == 0)
                    {
                        FilterType = AutomaticDecisionFilterTypes.XSDSchema;
                    }
                    else
                    {
                        FilterType = AutomaticDecisionFilterTypes.ItemProfile;
                    }
                    // Runs only when the link item exists, after both filter values are set.
                    LoadDecisions();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Commits the link through the flag overload, then writes its own columns, then its
        /// decisions. It returns true whenever that overload succeeds, even when the link item is
        /// missing and nothing else is written, and because CommitDecisions traces its own errors,
        /// they do not change the result.
        /// </summary>
        public override bool Commit()
        {
            bool bResult = false;
            try
            {
                if (Commit(false))
                {
                    if (LinkItem != null && LinkItem.Exists)
                    {
                        // BOL1 is always written as 0 for this link type, and TEXT5 and TEXT7 take
                        // the profile key and the designer description.
                        LinkItem.ItemDataRow["BOL1"] = "0";
                        LinkItem.ItemDataRow["TEXT5"] = DornenoGlobal.ConvertNullAndTrim(ItemProfileKey);                        
                        LinkItem.ItemDataRow["TEXT7"] = DesignerDescription;
                        // The link row is committed before the decisions, which are created under
                        // its ItemKey.
                        LinkItem.Commit();
                        CommitDecisions();
                    }
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                bResult = false;
            }
            return bResult; 
        }

        /// <summary>
        /// Writes Conditions out as DECISION items. A run of conditions joined by And or Or goes
        /// into one item, a condition whose Composite is None closes its item, and a final item
        /// holds the all-other-cases SQL. For A(And), B(None), C(None) it writes "A AND B", then
        /// "C", then the default item, and nothing is written when Conditions is empty.
        /// </summary>
        public void CommitDecisions()
        {
            try
            {                
                if (Conditions != null && Conditions.Count > 0)
                {
                    // One link object is reused for every item: after each successful NewItem, its
                    // ItemKey is read as the key of the decision just created.
                    IGaltaNiaWFLink diDecision = new GaltaNiaWFLink(String.Empty, QuanoBexGlobal.Application);
                    WorkflowStorageContext.OptimizeItemObjectForWorkflowStorage(diDecision);
                    
                    String sComposite = String.Empty;
                    String sSql = String.Empty;
                    String sFriendly = String.Empty;

                    // True when the next condition must start a new decision item; it starts true
                    // so that the first condition opens one.
                    Boolean bCommitDecison = true;
                    AutomaticCondition pDefaultCondition = null;
                    
                    foreach (AutomaticCondition pCondition in Conditions)
                    {
                        // The default condition, marked by Sequence -1, is held back and attached
                        // to the final all-other-cases item.
                        if (pCondition.Sequence == -1)
                        {   
                            pDefaultCondition = pCondition;
                            continue;
                        }

                        if (bCommitDecison)
                        {
                            // Commits the group collected so far; on the first pass both strings
                            // are empty, so CommitDecision writes nothing.
                            CommitDecision(diDecision,sSql,sFriendly);

                            if (diDecision.NewItem(LinkItem.ItemKey, "DECISION") )
                            {
                                sComposite = String.Empty;
                                sSql = String.Empty;
                                sFriendly = String.Empty;

                            }
                        }

                        // Each condition records the key of the decision item it is saved into.
                        pCondition.Itemkey = diDecision.ItemKey;

                        // sComposite holds the previous condition's joining word and is passed as
                        // the joining text, giving SQL such as "A = '1' AND B = '2'". The friendly
                        // form also passes FRIENDLYSTRINGSEP, which LoadDecisions splits on.
                        DornenoGlobal.AddStringToList(ref sSql, " " + pCondition.ToSql(), " " + sComposite);
                        DornenoGlobal.AddStringToList(ref sFriendly, " " + pCondition.ToFriendly(), " " + FRIENDLYSTRINGSEP + " " + sComposite);

                        // A None composite closes the current item, while And or Or keeps the next
                        // condition in it and becomes the word joining the two.
                        switch (pCondition.Composite)
                        {
                            case CompositeOperator.None:
                                bCommitDecison = true;
                                break;
                            default:
                                bCommitDecison = false;
                                sComposite = pCondition.Composite.ToString().ToUpper();
                                break;
                        }
                    
                    }

                    // Writes the last open group, then opens the item that catches all other
                    // cases.
                    CommitDecision(diDecision,sSql,sFriendly);                    
                    if (diDecision.NewItem(LinkItem.ItemKey, "DECISION"))
                    {
                        diDecision.Memo = "<decision><sql>EVDABEX_ALL_OTHER_CASES</sql></decision>";
                        diDecision.Commit();
                        
                        // When no default condition was loaded or added earlier, one is created so
                        // that the default item is represented in Conditions.
                        if (pDefaultCondition == null)
                        {
                            pDefaultCondition = new AutomaticCondition();
                            Conditions.Add(pDefaultCondition);
                        }
                        pDefaultCondition.Itemkey = diDecision.ItemKey;
                        pDefaultCondition.Sequence = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Stores one group as a memo with sql and friendly nodes, the layout that LoadDecisions
        /// reads back. Both texts are XML-encoded, and nothing is committed unless both are
        /// non-empty.
        /// </summary>
        private static void CommitDecision(IGaltaNiaWFLink diDecision, String sSql, String sFriendly)
        {
            if (!String.IsNullOrEmpty(sSql) && !String.IsNullOrEmpty(sFriendly))
            {
                diDecision.Memo = "<decision><sql>" + sSql.XmlEncode() + "</sql><friendly>" + sFriendly.XmlEncode() + "</friendly></decision>";
                diDecision.Commit();
            }
        }

        /// <summary>
        /// Splits SQL text at " AND " and " OR " outside single-quoted values; the match is
        /// case-sensitive and needs the surrounding spaces. "A = 'x AND y' AND B = '1'" gives "A =
        /// 'x AND y'" and "B = '1'". A doubled quote toggles the quote state twice and so leaves it
        /// unchanged, and text with no separator returns a single entry.
        /// </summary>
        private static String[] SplitSqlConditions(String sSQLData)
        {
            List<String> parts = new List<String>();
            String[] seps = new String[] { " AND ", " OR " };
            bool bInQuote = false;
            int start = 0;
            for (int i = 0; i < sSQLData.Length; i++)
            {
                if (sSQLData[i] == '\'')
                {
                    bInQuote = !bInQuote;
                    continue;
                }
                if (bInQuote) continue;
                foreach (String sep in seps)
                {
                    if (String.CompareOrdinal(sSQLData, i, sep, 0, sep.Length) == 0)
                    {
                        parts.Add(sSQLData.Substring(start, i - start));
                        start = i + sep.Length;
                        // The loop's increment moves i to start, so scanning resumes just after
                        // the separator.
                        i = start - 1;
                        break;
                    }
                }
            }
            parts.Add(sSQLData.Substring(start));
            return parts.ToArray();
        }
    }

    /// <summary>
    /// One row of an automatic decision: a field, an operator and a value, plus how it links to the
    /// next row and which decision item stores it.
    /// </summary>
    [DataContractAttribute]
    public class AutomaticCondition
    {
        /// <summary>
        /// Number of the decision item the row was loaded from, starting at 1; -1 marks the
        /// all-other-cases row, which CommitDecisions saves last.
        /// </summary>
        [DataMemberAttribute]
        public int Sequence
        {
            get;
            set;
        }

        [DataMemberAttribute]
        public String FieldName
        {
            get;
            set;
        }

        [DataMemberAttribute]
        public String FieldDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Drives the SQL text, while OperatorString is only the display text stored in the
        /// friendly form.
        /// </summary>
        [DataMemberAttribute]
        public OperatorTypes Operator
        {
            get;
            set;
        }

        [DataMemberAttribute]
        public String OperatorString
        {
            get;
            set;
        }

        [DataMemberAttribute]
        public String Value
        {
            get;
            set;
        }

        /// <summary>
        /// How this row links to the next one; None ends its decision item in CommitDecisions.
        /// </summary>
        [DataMemberAttribute]
        public CompositeOperator Composite
        {
            get;
            set;
        }

        [DataMemberAttribute]
        public String GroupHeader
        {
            get;
            set;
        }

        /// <summary>
        /// Key of the DECISION item that holds the row, set both when loading and when committing.
        /// </summary>
        [DataMemberAttribute]
        public String Itemkey
        {
            get;
            set;
        }

        /// <summary>
        /// LoadDecisions sets Unchanged for every row it loads.
        /// </summary>
        [DataMemberAttribute]        
        public ConditionState State
        {
            get;
            set;
        }

        /// <summary>
        /// Builds "FIELD OP VALUE" for one row. An unknown operator gives an empty string, which
        /// adds nothing usable when the group is committed. The value is quoted and single quotes
        /// are doubled, so O'Neil becomes 'O''Neil', for every field type: the database converts
        /// the quoted value to the field's number, date or flag.
        /// </summary>
        public String ToSql()
        {
            String sSql = String.Empty;
            try
            {
                String sOperator = String.Empty;

                switch (Operator)
                {
                    case OperatorTypes.Equals:
                        sOperator = "=";
                        break;
                    case OperatorTypes.DoesNotEqualsTo:
                        sOperator = "<>";
                        break;
                    case OperatorTypes.IsAlike:
                        sOperator = "LIKE";
                        break;
                    case OperatorTypes.IsEmpty:
                        sOperator = "IS NULL";
                        break;
                    case OperatorTypes.IsNotEmpty:
                        sOperator = "IS NOT NULL";
                        break;
                    case OperatorTypes.GreaterThan:
                        sOperator = ">";
                        break;
                    case OperatorTypes.GreaterOrEqualTo:
                        sOperator = ">=";
                        break;
                    case OperatorTypes.LessThan:
                        sOperator = "<";
                        break;
                    case OperatorTypes.LessOrEqualTo:
                        sOperator = "<=";
                        break;
                    default:                        
                        break;
                }

                if (!String.IsNullOrEmpty(sOperator))
                {
                    String sValue = @"'" + (Value ?? String.Empty).Replace("'", "''") + @"'";
                    // IS NULL and IS NOT NULL take no value, so the quoted value is left out for
                    // them, as in "CODE IS NULL".
                    sSql = FieldName + " " + sOperator + (Operator == OperatorTypes.IsEmpty || Operator == OperatorTypes.IsNotEmpty ? String.Empty : " " + sValue);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sSql;
        }

        /// <summary>
        /// Builds the "||description||operator||value" piece that LoadDecisions splits on pipes; a
        /// null part becomes empty text in the concatenation.
        /// </summary>
        public String ToFriendly()
        {
            String sFriendly = String.Empty;
            try
            {
                sFriendly = @"||" + FieldDescription + @"||" + OperatorString + @"||" + Value;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sFriendly;
        }
    }
}
