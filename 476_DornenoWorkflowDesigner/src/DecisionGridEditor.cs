/*
 * Editor description of type DecisionGridEditor that can also carry an optional
 * WorkflowAutomaticDecisionLink in its serialized form.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Runtime.Serialization;

  [DataContract]
  public class DecisionGridEditor : DefaultEditor
  {
    [DataMember(IsRequired = false)]
    public WorkflowAutomaticDecisionLink DecisionLink { get; set; }

    public DecisionGridEditor()
    {
      this.EditorToUse = EditorType.DecisionGridEditor;
    }
  }
}
