/*
 * Declares ReplyProperty in the model namespace; it has no members.
 */
namespace Dorneno.ActionableMessages.Model
{
    public class ReplyProperty
    {
    }
}
