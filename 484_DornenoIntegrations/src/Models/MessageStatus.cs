/*
 * Stored on MessageLog as its int value, with Processing as 0 and each next member one more, so
 * reordering members changes what saved numbers mean.
 */
namespace Dorneno.Integrations.Models
{
    public enum MessageStatus
    {
        Processing,
        Processed,
        Retrying,
        Invalid,
        Failed,
        Removing,
        Pulled,
        InProgress,
        Success,
        Acknowledged,
        Error,
        Initiated,
        Pending,
        Logged,
        Succeeded,
        BrFailed,
        ChildCreated,
        ReadyForReProcess,
        ResponseSend
    }
}
