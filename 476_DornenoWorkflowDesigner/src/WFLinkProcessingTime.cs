using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;

namespace Dorneno.Workflow.Designer
{
  /// <summary>
  /// Class used to store information about the processingtime
  /// </summary>
  [DataContract]
  public class WFLinkProcessingTime
  {
    #region Members
    ObservableCollection<PropertyEditorInfo> m_PropMetaData;
    #endregion

    #region Properties

    [DataMember]
    [PropertyOrder(1)]
    public int Days { get; set; }

    [DataMember]
    [PropertyOrder(2)]
    public int Hours { get; set; }

    [DataMember]
    [PropertyOrder(3)]
    public Boolean CountInWorkDays { get; set; }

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
        if (!Supported)
        {
          return null;
        }
        return m_PropMetaData;
      }
      set { m_PropMetaData = value; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Sets the processing time from a double in which every hour counts as 0.04
    /// </summary>
    /// <param name="dTime">the stored processing time</param>
    public void SetProcessingTime(Double dTime)
    {
      try
      {
        Hours = 0;
        Days = 0;
        //Get a full hour
        double dHours = (double)Math.Floor((decimal)dTime / 0.04m);
        //Calculate the hours and days..
        Hours = Convert.ToInt32(dHours % 24); ;
        Days = Convert.ToInt32((dHours - Hours) / 24);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Gets the procesingtime (every hour counts as 0.04, every day as 0.96)
    /// </summary>
    /// <returns>the stored processing time</returns>
    public double GetProcessingTime()
    {
      double dProcTime = 0d;
      try
      {
        dProcTime = Days * 0.96 + Hours * 0.04;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return dProcTime;
    }
    #endregion
  }
}
