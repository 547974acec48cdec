/*
 * Property attribute that builds its editor description through DefaultEditor.GetEditor, so an
 * unknown editor type leaves Editor null.
 */
namespace Dorneno.Workflow.Designer
{
  using System;

  [AttributeUsage(AttributeTargets.Property)]
  public class PropertyEditor : Attribute
  {
    public DefaultEditor Editor { get; set; }

    public PropertyEditor(EditorType editorType, params string[] editorArguments)
    {
      this.Editor = DefaultEditor.GetEditor(editorType, editorArguments);
    }
  }
}
