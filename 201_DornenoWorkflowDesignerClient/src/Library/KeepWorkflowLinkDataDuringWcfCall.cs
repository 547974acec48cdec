using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Dorneno.Workflow.Designer.Client.WFDesignerService;

namespace Dorneno.Workflow.Designer.Client.Library
{
  // * Keep track of the WorkflowLink properties that are not supposed to go back and forth to the database or cannot be send to it.
  // * Make them readily available when required then restore them to their original state.
  // * Also remove a property problematical to save.
  public class KeepWorkflowLinkDataDuringWcfCall
  {
    public WorkflowLink Link;
    ObservableCollection<WFLinkPath> m_SaveWorkflowLinkPaths;
    PropertyInfo m_piGridMetaData = null;
    ObservableCollection<PropertyEditorInfo> m_SaveGridMetaData;

    // Should be only used once, before making any Wcf SaveState call about a worklinkflow.
    public static KeepWorkflowLinkDataDuringWcfCall ClearWorkflowLinkPropertiesBeforeWcfCall(WorkflowLink link)
    {
      KeepWorkflowLinkDataDuringWcfCall klink = new KeepWorkflowLinkDataDuringWcfCall() { Link = link , m_SaveWorkflowLinkPaths = link.LinkedPaths };
      // The paths must be null during the call so they are not sent; the saved reference is put
      // back on restore.
      link.LinkedPaths = null;
      klink.ClearGridMetaDataBeforeWcfCall(link);
      return klink;
    }
    // Should be only used once, when making any Wcf SaveState call about a worklinkflow is done.
    // If the link is not the one we are supposed to handle, return the "this" pointer.
    public KeepWorkflowLinkDataDuringWcfCall RestoreWorkflowLinkPropertiesAfterWcfCall(WorkflowLink link, ObservableCollection<AutomaticCondition> conditions = null)
    {
      try
      {
        if (link == Link)
        {
          RestoreGridMetaDataAfterSaving(link);

          // If AutomaticCondition have been edited, then update the LinkPaths metadata.
          if (m_SaveWorkflowLinkPaths != null)
          {
            link.LinkedPaths = m_SaveWorkflowLinkPaths;
            if (conditions != null && link.LinkType == LinkTypes.AutomaticDecision)
            {
              Common.UpdateAutomaticConditions(conditions, null);
              foreach (WFLinkPath path in link.LinkedPaths)
              {
                // The condition we are using is going to match either the Itemsequence or the description (name)
                AutomaticCondition condition = conditions.Where(x => x.Sequence == path.SequenceNo).FirstOrDefault();
                // A sequence match wins; the outcome-name match is tried only for paths with a
                // non-negative sequence number, so negative ones stay unmatched.
                if (condition == null && path.SequenceNo >= 0)
                  condition = conditions.Where(x => Common.StringsAreEqual(x.GroupHeader, path.Outcome)).FirstOrDefault();
                if (condition != null)
                  path.StatusValueItemkey = condition.Itemkey;
              }
            }
          }
          // Null tells the caller this keeper has restored its link and can be dropped; any other
          // link, or an exception, returns this so the keeper is kept.
          return null;
        }
      }
      catch (Exception ex)
      {
        Common.SendLogToServer(ex);
      }
      return this;
    }

    // Remove the problematic grid meta data. Save it for future restoration.
    private void ClearGridMetaDataBeforeWcfCall(WorkflowLink link)
    {
      try
      {
        // GridMetaData is non-public, so it is reached by reflection; if the property is absent
        // nothing is cleared and restore does nothing.
        m_piGridMetaData = link.GetType().GetProperty("GridMetaData", BindingFlags.NonPublic | BindingFlags.Instance);
        if (m_piGridMetaData != null)
        {
          m_SaveGridMetaData = m_piGridMetaData.GetValue(link, null) as ObservableCollection<PropertyEditorInfo>;
          // It is cleared only when it holds a collection, so restore never writes back a value
          // that was not removed.
          if (m_SaveGridMetaData != null)
            m_piGridMetaData.SetValue(link, null, null);
        }
      }
      catch (Exception ex)
      {
        Common.SendLogToServer(ex);
      }
    }

    // Restore the grid meta data once the wcf call is done.
    private void RestoreGridMetaDataAfterSaving(WorkflowLink link)
    {
      try
      {
        if (m_SaveGridMetaData != null && m_piGridMetaData != null)
        {
          m_piGridMetaData.SetValue(link, m_SaveGridMetaData, null);
          // Both fields are reset so a second restore cannot apply stale data.
          m_SaveGridMetaData = null;
          m_piGridMetaData = null;
        }
      }
      catch (Exception ex)
      {
        Common.SendLogToServer(ex);
      }
    }
  }
}
