using System.Runtime.Serialization;

namespace Dorneno.Workflow.Designer
{
  /// <summary>
  /// Class for storing positions of links
  /// </summary>
  [DataContract]
  public struct WFLinkPosition
  {
    #region Properties

    /// <summary>
    /// Designer canvas coordinates of a link.
    /// </summary>
    [DataMember]
    public int X { get; set; }

    [DataMember]
    public int Y { get; set; }

    #endregion
  }
}
