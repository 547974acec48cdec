/*
 * Data contract for the action set on a workflow link: a free description, a key chosen in a
 * drop-down editor, and hidden ActionCode and Supported values. GridMetaData builds
 * property-editor metadata from the runtime type on its first read, but only while Supported is
 * true; otherwise it returns null.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dorneno.Workflow.Designer
{
  /// <summary>
  /// Class for the action/action description on a link
  /// </summary>
  [DataContract]
  public class WFLinkAction
  {
    ObservableCollection<PropertyEditorInfo> m_PropMetaData;

    #region Properties

    [DataMember]
    [PropertyOrder(1)]
    public String ActionDescription { get; set; }

    [DataMember]
    [PropertyOrder(2)]
    [PropertyEditor(EditorType.DropDownEditor, new String[2] { "ACTION", "ActionCode" })]
    public String ActionCodeKey { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public String ActionCode { get; set; }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Boolean Supported { get; set; }

    /// <summary>
    /// An ObservableCollection with PropertyEditor information for the Editor of a link
    /// </summary>
    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public ObservableCollection<PropertyEditorInfo> GridMetaData
    {
      get
      {
        if (m_PropMetaData == null && Supported)
        {
            m_PropMetaData = PropertyEditorInfo.GetCollectionFromType(GetType());
        }
        // The cached collection is kept while Supported is false, so switching Supported back on
        // returns it without rebuilding.
        if (!Supported)
        {
          return null;
        }
        return m_PropMetaData;
      }
      set { m_PropMetaData = value; }
    }
    #endregion
  }
}
