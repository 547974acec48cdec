/*
 * Editor description holding a FieldType, a field name, a table flag and a field context for a
 * dependent property. New instances start as FieldTypeText with an empty field and AllowTable
 * true; Context stays null.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Collections.ObjectModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class MultiTypeEditor : DefaultEditor
  {
    [DataMember]
    public FieldType Type { get; set; }

    [DataMember]
    public string Field { get; set; }

    [DataMember]
    public bool AllowTable { get; set; }

    [DataMember]
    public ObservableCollection<FieldInfo> Context { get; set; }

    public MultiTypeEditor(string sDepPropertyName)
    {
      this.DependentPropertyName = sDepPropertyName;
      this.EditorToUse = EditorType.MultiTypeEditor;
      this.Type = FieldType.FieldTypeText;
      this.Field = string.Empty;
      this.AllowTable = true;
    }
  }
}
