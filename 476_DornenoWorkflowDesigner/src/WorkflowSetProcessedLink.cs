/*
 * A workflow link of the SetProcessed type that keeps a chosen result table value in the link
 * item's DEPARTMENT field. Commit first runs Commit(false), then writes ResultValueItemkey to
 * DEPARTMENT and commits the link item. Load runs the base load, reads ResultTableValueKey and
 * looks up that table item's SUBJECT1 as ResultValue, which DesignerSubDescription shows when no
 * sub description is set.
 */
using System;
using Dorneno.Workflow.Designer.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ComponentModel;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;

namespace Dorneno.Workflow.Designer
{
  [DataContract]
  public class WorkflowSetProcessedLink : WorkflowLink, IWorkflowSetProcessedLink
  {
    String m_sResultValueItemkey = String.Empty;
    String m_sResultValue = String.Empty;

    public WorkflowSetProcessedLink()
    {
      // The overridden LinkType setter ignores its value, so this assignment always stores
      // SetProcessed.
      LinkType = LinkTypes.SetProcessed;
    }

    public WorkflowSetProcessedLink(IGaltaNiaWFLink diWFLink)
      : base(diWFLink)
    {
    }

    #region Properties

    /// <summary>
    /// Overridden only to mark the action as never browsable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override WFLinkAction LinkAction 
    { 
      get{return base.LinkAction;}
      set { base.LinkAction = value; }
    }

    [DataMember]
    [PropertyEditor(EditorType.DropDownEditor, new string[2] { "TABLEVALUES", "DesignerSubDescription" })]
    [Category("DEFAULTCATEGORY")]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public String ResultValueItemkey
    {
      get { return m_sResultValueItemkey; }
      set { m_sResultValueItemkey = value; }
    }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public String ResultValue
    {
      get { return m_sResultValue; }
      // The private setter means only Load assigns ResultValue, from the table item's SUBJECT1.
      private set { m_sResultValue = value; }
    }

    public override string DesignerDescription
    {
      get
      {
        return base.DesignerDescription;
      }
      set
      {
        base.DesignerDescription = value;
      }
    }

    public override string DesignerSubDescription
    {
      get
      {
        // Fall back to the result value when no sub description is set.
        if (String.IsNullOrEmpty(base.DesignerSubDescription)
          && !String.IsNullOrEmpty(ResultValueItemkey))
        {
          // The fallback is written through the setter, so once set it stays in the base; an empty
          // ResultValue lets the fallback run again on later reads.
          DesignerSubDescription = ResultValue;
        }
        return base.DesignerSubDescription;
      }
      set
      {
        base.DesignerSubDescription = value;
      }
    }

    public override LinkTypes LinkType
    {
      // The getter returns SetProcessed whatever was stored.
      get { return LinkTypes.SetProcessed; }
      set { base.LinkType = LinkTypes.SetProcessed; }
    }

    #endregion

    #region Methods

    public override bool Commit()
    {
      bool bCommit = false;
      try
      {
        // DEPARTMENT is written only after Commit(false) succeeds and the link item exists;
        // otherwise false is returned.
        if (Commit(false) && LinkItem != null && LinkItem.Exists)
        {
          //if we have no department, we cannot set the result value...
          if (DornenoGlobal.ConvertNullAndTrim(LinkItem.Workflow.ItemDataRow["DEPARTMENT"]).Length == 0)
          {
            // Example: when the workflow's DEPARTMENT is blank or whitespace, any chosen result
            // value is cleared and the link item's DEPARTMENT is set to an empty string.
            ResultValueItemkey = String.Empty;
          }
          else
          {
            ResultValueItemkey = DornenoGlobal.ConvertNullAndTrim(ResultValueItemkey);
          }
          LinkItem.ItemDataRow["DEPARTMENT"] = ResultValueItemkey;
          LinkItem.Commit();
          bCommit = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        bCommit = false;
      }
      return bCommit;
    }

    public override void Load()
    {
      try
      {
        base.Load();
        if (LinkItem != null && LinkItem.Exists)
        {
          //Retrieve the value of the result value...
          ResultValueItemkey = LinkItem.ResultTableValueKey;
          // Without a result key, ResultValue keeps its previous value.
          if (!String.IsNullOrEmpty(ResultValueItemkey))
          {
            IGaltaNiaTable idiTable = new GaltaNiaTable(ResultValueItemkey, QuanoBexGlobal.Application);
            ResultValue = DornenoGlobal.ConvertNullAndTrim(idiTable.ItemDataRow["SUBJECT1"]);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }
    #endregion
  }
}
