/*
 * Base data contract for property editor descriptions, with a factory that builds the subclass for
 * an EditorType. KnownType lets DataContractSerializer accept any of the six subclasses wherever a
 * DefaultEditor is declared; EditorToUse is not a data member, so it isn't serialized.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Runtime.Serialization;

  [KnownType(typeof(DropDownEditor))]
  [KnownType(typeof(DecisionGridEditor))]
  [KnownType(typeof(ComputerActionEditor))]
  [KnownType(typeof(MultiTypeEditor))]
  [KnownType(typeof(WaitingPointActionEditor))]
  [KnownType(typeof(TreeViewEditor))]
  [DataContract]
  public class DefaultEditor
  {
    protected EditorType EditorToUse { get; set; }

    [DataMember]
    public string DependentPropertyName { get; set; }

    /// <summary>
    /// Returns null for an EditorType with no case here. Arguments go through ToString. The first
    /// is the item type for a drop-down, the parent key for a tree view and the dependent property
    /// for a multi-type editor. It is required for the first two, so an empty array throws there. A
    /// second argument, when present, becomes their dependent property name; otherwise that name
    /// stays empty.
    /// </summary>
    public static DefaultEditor GetEditor(EditorType editorType, params object[] arguments)
    {
      DefaultEditor editor = null;

      string arg = string.Empty;
      string arg1 = string.Empty;

      switch (editorType)
      {
        case EditorType.Default:
          editor = new DefaultEditor();
          break;

        case EditorType.DropDownEditor:
          if (arguments.Length > 1)
          {
            arg = arguments[1].ToString();
          }

          editor = new DropDownEditor(arguments[0].ToString(), arg);
          break;

        case EditorType.DecisionGridEditor:
          editor = new DecisionGridEditor();
          break;

        case EditorType.ComputerActionEditor:
          editor = new ComputerActionEditor();
          break;

        case EditorType.WaitingPointActionEditor:
          editor = new WaitingPointActionEditor();
          break;

        case EditorType.MultiTypeEditor:
          if (arguments.Length > 0)
          {
            arg1 = arguments[0].ToString();
          }

          editor = new MultiTypeEditor(arg1);
          break;

        case EditorType.TreeViewEditor:
          if (arguments.Length > 1)
          {
            arg = arguments[1].ToString();
          }

          editor = new TreeViewEditor(arguments[0].ToString(), arg);
          break;
      }

      return editor;
    }
  }
}
