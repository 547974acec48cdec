/*
 * Editor description with a parent key, an item type and a boolean flag; the constructor sets only
 * the parent key and the dependent property name.
 */
namespace Dorneno.Workflow.Designer
{
  using System.Runtime.Serialization;

  [DataContract]
  public class TreeViewEditor : DefaultEditor
  {
    [DataMember]
    public string ParentKey { get; set; }

    [DataMember]
    public string ItemType { get; set; }


    [DataMember]
    public bool ExclusiveDocumentFolderBooks { get; set; }

    public TreeViewEditor(string sParentKey, string sDepPropertyName)
    {
      this.ParentKey = sParentKey;
      this.DependentPropertyName = sDepPropertyName;
    }
  }
}
