/*
 * Callback note states with explicit values; 7 to 10 are unnamed, so casting those numbers gives a
 * value that matches no member.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum CallbackNoteStatus
   {
      None = 0,
      Unhandled = 1,
      Forwarded = 2,
      ReturnedToKcs = 3,
      Handled = 4,
      BulkHandled = 5,
      HandledByReply = 6,
      OUTBOUND_NEGATIVE = 11,
      OUTBOUND_NOT_REACHABLE = 12,
      OUTBOUND_POSITIVE = 13
   }
}
