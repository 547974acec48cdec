/*
 * Serializable editor description whose only setting is its editor type, WaitingPointActionEditor.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Runtime.Serialization;

  [DataContract]
  public class WaitingPointActionEditor : DefaultEditor
  {
    public WaitingPointActionEditor()
    {
      this.EditorToUse = EditorType.WaitingPointActionEditor;
    }
  }
}
