/*
 * Data contract for a link's forwarding settings, a forward type and whether the main item may be
 * edited, ordered for the property editor by PropertyOrder. GridMetaData creates editor metadata
 * lazily on its first read while Supported is true, and returns null whenever Supported is false.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dorneno.Workflow.Designer
{
  /// <summary>
  /// Class holding forwarding info for a link
  /// </summary>
  [DataContract]
  public class WFLinkForwarding
  {
    #region Members
    ObservableCollection<PropertyEditorInfo> m_PropMetaData;

    #endregion

    #region Properties
    [DataMember]
    [PropertyOrder(2)]
    public WFLinkForwardTypes ForwardType { get; set; }

    [DataMember]
    [PropertyOrder(1)]
    public Boolean MayEditMainItem { get; set; }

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
        if (!Supported)
        {
          return null;
        }
        return m_PropMetaData; 
      }
      // While Supported is true, an assigned collection is returned as is; it is rebuilt only
      // after it has been set to null.
      set { m_PropMetaData = value; }
    }

    [DataMember]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Boolean Supported { get; set; }

    #endregion

  }
}
