namespace Dorneno.Kcs.Reports.Dtos
{
   /// <summary>
   /// Values are explicit, so they can be stored numerically; keep them fixed.
   /// </summary>
   public enum CallbackNoteStatus
   {
      None = 0,
      Unhandled = 1,
      Forwarded = 2,
      ReturnedToKcs = 3,
      Handled = 4,
      BulkHandled = 5,
      HandledByReply = 6
   }
}
