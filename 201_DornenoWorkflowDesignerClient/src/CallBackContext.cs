namespace Dorneno.Workflow.Designer.Client
{
  /// <summary>
  /// This structure is used to store information that will be send alongside a WCF service call.
  /// It will be returned by the Completed method defined by the async nature of silverlight.
  /// </summary>
  public class CallBackContext
  {
    /// <summary>
    /// The object that made the call, handed back in the Completed handler.
    /// </summary>
    public object Caller;
    public object UserState;
  }
}
