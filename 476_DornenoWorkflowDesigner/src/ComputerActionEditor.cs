/*
 * Serializable editor description whose only setting is its editor type, ComputerActionEditor.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Runtime.Serialization;

  [DataContract]
  public class ComputerActionEditor : DefaultEditor
  {
    public ComputerActionEditor()
    {
      this.EditorToUse = EditorType.ComputerActionEditor;
    }
  }
}
