/*
 * Stores one connection between two workflow links and persists it as item relations. Commit
 * resolves source and target from the held objects or from their keys. With no Outcome and no
 * StatusValueItemkey it links the source item to the target with WFNEXTLINK; otherwise, for the
 * four decision link types, it picks or creates a decision item and links that to the target with
 * DECISIONTARGET. Load works the other way: GetDecisionKey finds the decision item between the two
 * links, and its memo yields Outcome, StatusValueItemkey and, for the other-cases marker,
 * SequenceNo -1. Commit's automatic-decision branch reads the SequenceNo and StatusValueItemkey
 * values that Load sets.
 */
using System;
using System.Runtime.Serialization;
using Dorneno.Workflow.Designer.Interfaces;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Dorneno.DornenoApp;
using GaltaNiaWFLink = Dorneno.GaltaNias.OGaltaNiaWFLink;


namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Class used to store a link-path
    /// A source Workflowlink and a target Workflowlink are both required
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(WorkflowLink))]
    public class WFLinkPath
  {
    /// <summary>
    /// With these defaults a new path has an empty Outcome and StatusValueItemkey, so Commit stores
    /// it as a plain WFNEXTLINK connection.
    /// </summary>
    private string m_sOutcome = string.Empty;
    private WorkflowLink m_WLSource;
    private WorkflowLink m_WLTarget;
    /// <summary>
    /// SequenceNo -1 marks the other-cases outcome; Load sets it and Commit tests for it.
    /// </summary>
    private int m_iSequenceNo = 0;
    /// <summary>
    /// Holds a decision or condition item key, or the EVDABEX_ALL_OTHER_CASES marker set by Load.
    /// </summary>
    private string m_sStatusValueItemkey = string.Empty;
    #region Properties
    /// <summary>
    /// The unique SourceLinkKey of the source workflowlink
    /// </summary>
    [DataMember]
    public String SourceLinkKey { get; set; }

    /// <summary>
    /// The unique TargetLinkKey of the target workflowlink
    /// </summary>
    [DataMember]
    public String TargetLinkKey { get; set; }

    /// <summary>
    /// The source link itself
    /// </summary>
    [DataMember(IsRequired=false)]
    public WorkflowLink Source
    {
      get
      { return m_WLSource; }
      set
      { m_WLSource = value; }
    }

    /// <summary>
    /// The target link itself
    /// </summary>
    [DataMember(IsRequired = false)]
    public WorkflowLink Target
    {
      get
      { return m_WLTarget; }
      set
      { m_WLTarget = value; }
    }

    [DataMember]
    public String Outcome
    {
      get
      { return m_sOutcome; }
      set { m_sOutcome = value; }
    }

    [DataMember]
    public int SequenceNo
    {
      get { return m_iSequenceNo; }
      set { m_iSequenceNo = value; }
    }

    [DataMember]
    public string StatusValueItemkey
    {
      get { return m_sStatusValueItemkey; }
      set { m_sStatusValueItemkey = value; }
    }
    
    #endregion

    #region Methods

    /// <summary>
    /// This commits the linkpath (needs a real workflowlink!!!)
    /// </summary>
    /// <returns>succes or failure..</returns>
    public bool Commit()
    {
      #region Initialization
      // Commit returns true once the link has been made; failures return false and are only
      // written to the trace.
      Boolean bCommit = false;
      WorkflowLink wlSource=null;
      WorkflowLink wlTarget = null; 
      #endregion
      //Link the source to the correct target...
      try
      {
        //Determine the target...
        if (Target == null && !String.IsNullOrEmpty(TargetLinkKey))
          wlTarget = WorkflowLink.GetWorkflowLinkFromKey(TargetLinkKey, false) as WorkflowLink;
        else if (Target != null)
          wlTarget = Target;
        //Determine the source..
        if (Source == null && !String.IsNullOrEmpty(SourceLinkKey))
          wlSource = WorkflowLink.GetWorkflowLinkFromKey(SourceLinkKey, false) as WorkflowLink;
        else
          wlSource = Source;
        //Link the links together..
        if (wlTarget != null && wlSource != null)
        {
          string sKey=string.Empty;
          string sRelType = string.Empty;
          // idiWFLink starts as the source's link item and is replaced by a condition or decision
          // item in the decision branches; whichever item it ends as receives the final relation.
          IGaltaNia idiWFLink = wlSource.LinkItem;
          //Determine what has to happen, if we have the "next link" connection..
          if (String.IsNullOrEmpty(Outcome) && String.IsNullOrEmpty(StatusValueItemkey))
          {
            // For a plain next-link connection, the source item points straight at the target's
            // item key.
            sKey = wlTarget.ItemKey;
            sRelType = "WFNEXTLINK";
          }
          else if (wlSource.LinkItem != null)
          {
            //To determine if the link is inserted correctly, get the, based on the type, proper item
            if (wlSource.LinkType == LinkTypes.AutomaticDecision
               || wlSource.LinkType == LinkTypes.ManualDecision
               || wlSource.LinkType == LinkTypes.SubWorkflowDecision
               || wlSource.LinkType == LinkTypes.ChecklistDecision )
            {
              //Regular decision items, these aren't items in the Dorneno document/workflow concept
              //The items are renamed, therefore first items have to be gotten..
              if (wlSource.LinkType == LinkTypes.AutomaticDecision)
              {
                //If we have an automatic dec.link...check....
                WorkflowAutomaticDecisionLink walLink = wlSource as WorkflowAutomaticDecisionLink;
                // For the other-cases path of an automatic decision, the wanted DECISION child is
                // the one whose key belongs to none of the conditions, so those keys become a NOT
                // IN filter.
                if (SequenceNo == -1 )
                {
                  string sKeys=string.Empty;
                  foreach (AutomaticCondition ac in ((WorkflowLink)wlSource as WorkflowAutomaticDecisionLink).Conditions)
                  {
                    DornenoGlobal.AddStringToList(ref sKeys, QuanoBexGlobal.Application.DataConn.SqlEncode(ac.Itemkey), ",");
                  }
                  //Small fix to make some concept properly..when there is no condition
                  if(sKeys.Length>0)
                  {
                    sKeys = " I.ITEM_KEY NOT IN (" + sKeys + ")";
                    string[] sItemKeys =idiWFLink.GetRelItemKeys("DECISION", "WFLINKDECISION", true, sKeys);
                    // The first matching key wins; when nothing matches, idiWFLink stays the
                    // source's link item.
                    if(sItemKeys != null && sItemKeys.Length>0)
                    {
                      idiWFLink = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKeys[0], QuanoBexGlobal.Application);
                    }
                   }
                }
                else
                {                    
                    // Null here means not found yet; the two searches below try to fill it.
                    idiWFLink = null;
                    string sFriendly = string.Empty;
                    // Outcome with all spaces removed, compared case-insensitively with the
                    // running condition text.
                    string sOutcome=Outcome.Replace(" ",string.Empty);
                    foreach (AutomaticCondition ac in walLink.Conditions)
                    {
                       // Each condition adds its field, operator, value and, when it is chained,
                       // the composite name, with spaces removed. Example: a condition Amount > 10
                       // with a composite named And, followed by State = Open with None, builds
                       // Amount>10And and then Amount>10AndState=Open. An Outcome of Amount > 10
                       // And State = Open therefore selects the second condition's item.
                       string sFieldOperator = ac.FieldDescription + ac.OperatorString + ac.Value;

                        if(ac.Composite != CompositeOperator.None)
                        {
                            sFieldOperator = sFieldOperator + ac.Composite.ToString();
                        }

                        sFriendly = sFriendly + sFieldOperator.Replace(" ", string.Empty);

                        if(string.Compare(sFriendly, sOutcome, true) == 0)
                        {
                            idiWFLink = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ac.Itemkey, QuanoBexGlobal.Application);
                            break;
                        }

                        // After an unchained condition the text restarts, so each chain is matched
                        // as a whole and identified by its last condition's item.
                        if(ac.Composite == CompositeOperator.None)
                        {
                            sFriendly = string.Empty;
                        }
                    }

                    // When no text matched, the fallback takes the first condition whose item key
                    // equals StatusValueItemkey.
                    if(idiWFLink == null)
                    {
                        IEnumerable<AutomaticCondition> aic = 
                            from x in walLink.Conditions
                            where x.Itemkey == StatusValueItemkey
                            select x;

                        if(aic != null && aic.Count() > 0)
                        {
                            idiWFLink = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(aic.ElementAt(0).Itemkey, QuanoBexGlobal.Application);
                        }

                    }

                }          
              }
              else
              {
                // The non-automatic decision types always get a new DECISION item, created as a
                // child of the source's link item; that parent is what the IT_PARENT_KEY filter in
                // GetDecisionKey later matches.
                IGaltaNiaWFLink idiDecision = new GaltaNiaWFLink(string.Empty, QuanoBexGlobal.Application);
                WorkflowStorageContext.OptimizeItemObjectForWorkflowStorage(idiDecision);
                // If NewItem fails, idiWFLink stays the source's link item and the DECISIONTARGET
                // relation is made from it.
                if (idiDecision.NewItem(wlSource.LinkItem.ItemKey, "DECISION"))
                {
                  // The "other cases" outcome, by name or by SequenceNo -1, is stored as the fixed
                  // EVDABEX_ALL_OTHER_CASES marker that Load recognises.
                  if (string.Compare(Outcome, "Other cases", true) == 0 || SequenceNo == -1)
                  {
                     idiDecision.Memo = "<decision><actionResult><is>EVDABEX_ALL_OTHER_CASES</is></actionResult></decision>";
                  }
                  else
                  {
                    // XmlEncode keeps the outcome text from breaking the memo XML, which Load
                    // reads back from //decision//actionResult//is.
                    idiDecision.Memo = "<decision><actionResult><is>" + DornenoGlobal.XmlEncode(Outcome) + "</is></actionResult></decision>";
                  }
                  idiDecision.Commit();
                  idiWFLink = idiDecision;
                }
              }
              //Something has changed
                WorkflowStorageContext.OptimizeItemObjectForWorkflowStorage(idiWFLink);

              //Set the target settings...
                sKey = wlTarget.LinkItem.ItemKey;
                // The decision side targets the target's link item key, while the next-link case
                // uses wlTarget.ItemKey.
                sRelType = "DECISIONTARGET";
              
            }          
          }
          // This is reached only when both links were resolved; any exception before here leaves
          // bCommit false.
          idiWFLink.LinkItemByKey(sKey, sRelType, false);
          bCommit = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bCommit;
    }

    /// <summary>
    /// Finds the DECISION item that has a DECISIONTARGET relation to the target and whose parent
    /// item is the source, ignoring deleted relations and items. Returns an empty string when
    /// either key is empty, no row matches or the query throws.
    /// </summary>
    private String GetDecisionKey(String sTargetWFLinkKey, String sSourceWFLinkKey)
    {
      String sDecisionKey = String.Empty;
      try
      {
        if (sTargetWFLinkKey.Length > 0 && sSourceWFLinkKey.Length > 0)
        {
          //Retrieve the decision from the database with a self build SQL statement..
          String sSQL = "SELECT PARENT_KEY FROM ITEMREL R, ITEM I " +
                        "WHERE R.CHILD_KEY=" + QuanoBexGlobal.Application.DataConn.SqlEncode(sTargetWFLinkKey) +
                        " AND R.PARENT_TYPE='DECISION' " +
                        "AND R.RELTYPE_KEY='DECISIONTARGET' " +
                        "AND R.ITEMREL_DELETED IS NULL " +
                        "AND R.PARENT_KEY = I.ITEM_KEY " +
                        "AND I.IT_PARENT_KEY =" + QuanoBexGlobal.Application.DataConn.SqlEncode(sSourceWFLinkKey) +
                        " AND I.ITEM_DELETED IS NULL";

          sDecisionKey = QuanoBexGlobal.Application.DataConn.SqlFirstString(sSQL, Dorneno.DornenoApp.Db.Index.R_ITEMREL_PK, "R");
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sDecisionKey;
    }

    /// <summary>
    /// Reads the outcome back from the decision item that Commit created or matched. Only decision
    /// sources are read; for any other source, Outcome, SequenceNo and StatusValueItemkey keep
    /// their values.
    /// </summary>
    public void Load()
    {
      try
      {
        String sFriendlyOutcome = String.Empty;
        try
        {
          WorkflowLink wlTarget=null;
          WorkflowLink wlSource = null;
          //Determine the target
          if (Target == null && !String.IsNullOrEmpty(TargetLinkKey))
            wlTarget = WorkflowLink.GetWorkflowLinkFromKey(TargetLinkKey, false) as WorkflowLink;
          else if (Target != null)
            wlTarget = Target;
          //Determine the source
          if (Source == null && !String.IsNullOrEmpty(SourceLinkKey))
            wlSource = WorkflowLink.GetWorkflowLinkFromKey(SourceLinkKey, false) as WorkflowLink;
          else
            wlSource = Source;
          // A source that cannot be resolved throws and is only traced.
          if (wlSource.IsDecision)
          {
            // Both keys are link item keys, matching the parent and target that Commit used; an
            // unresolved target throws here and is only traced.
            String sDecisionKey = GetDecisionKey(((WorkflowLink)wlTarget).LinkItem.ItemKey, ((WorkflowLink)wlSource).LinkItem.ItemKey);
            // When no decision item is found, all properties stay unchanged.
            if (sDecisionKey.Length > 0)
            {
              //Get the decision out!..
              String sDecisionMemo = QuanoBexGlobal.Application.Item.GetItemMemo(sDecisionKey);
              if (!String.IsNullOrEmpty(sDecisionMemo))
              {
                XmlDocument xdMemo = new XmlDocument();
                xdMemo.LoadXml(sDecisionMemo);
                // Manual, checklist and subworkflow decisions store the outcome text under
                // actionResult/is, as written by Commit.
                if (wlSource.LinkType == LinkTypes.ManualDecision || wlSource.LinkType == LinkTypes.ChecklistDecision || wlSource.LinkType == LinkTypes.SubWorkflowDecision)
                {
                  sFriendlyOutcome = DornenoGlobal.GetXmlNodeValue(xdMemo, "//decision//actionResult//is");
                }
                else if (wlSource.LinkType == LinkTypes.AutomaticDecision)
                {
                  sFriendlyOutcome = DornenoGlobal.GetXmlNodeValue(xdMemo, "//decision//friendly");
                  if (sFriendlyOutcome.Length > 0)
                  {
                    // Automatic decisions prefer the friendly text, with || turned into spaces and
                    // the FRIENDLYSTRINGSEP marker removed; without it, the raw sql node is used.
                    sFriendlyOutcome = sFriendlyOutcome.Replace("||", " ").Replace(WorkflowAutomaticDecisionLink.FRIENDLYSTRINGSEP,"");
                  }
                  else
                  {
                    sFriendlyOutcome = DornenoGlobal.GetXmlNodeValue(xdMemo, "//decision//sql");
                  }
                }

                // The marker is matched without regard to case; the displayed Outcome becomes the
                // localized string for it, while StatusValueItemkey keeps the raw marker.
                if (string.Compare(sFriendlyOutcome, "EVDABEX_ALL_OTHER_CASES", true) == 0)
                {
                  Outcome = QuanoBexGlobal.Application.LoadString("EVDABEX_ALL_OTHER_CASES");
                  SequenceNo = -1;
                  StatusValueItemkey = sFriendlyOutcome;
                } 
                else if (sFriendlyOutcome.Length > 0)
                {
                  // Ordinary outcomes are trimmed, and the decision item key is kept in
                  // StatusValueItemkey, which Commit's fallback search compares with condition
                  // item keys.
                  Outcome = sFriendlyOutcome.Trim();
                  StatusValueItemkey = sDecisionKey;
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
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }
    #endregion
  }
}
