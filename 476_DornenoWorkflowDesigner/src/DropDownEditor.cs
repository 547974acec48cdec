/*
 * Editor description for choosing from a list: item type, parent key, service method and field
 * context. The constructor sets the item type and dependent property and always names
 * GetListDataTable as the service method.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Collections.ObjectModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class DropDownEditor : DefaultEditor
  {
    [DataMember]
    public string ParentKey { get; set; }

    [DataMember]
    public string ItemType { get; set; }

    [DataMember]
    public string ServiceMethod { get; set; }

    [DataMember]
    public ObservableCollection<FieldInfo> Context { get; set; }

    public DropDownEditor(string sListItemType, string sDepPropertyName)
    {
      this.ItemType = sListItemType;
      this.DependentPropertyName = sDepPropertyName;
      this.EditorToUse = EditorType.DropDownEditor;
      this.ServiceMethod = "GetListDataTable";
    }
  }
}
