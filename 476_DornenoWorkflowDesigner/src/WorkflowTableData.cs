/*
 * Serializable data contract carrying a workflow key, a sender id and a list of drop-down values.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Dorneno.Workflow.Designer
{
  [DataContract]
  public class WorkflowTableData
  {
    [DataMember]
    public string WorkflowKey;
    [DataMember]
    public ObservableCollection<DropDownItem> TableValues;
    [DataMember]
    public string SenderId;
  }
}
