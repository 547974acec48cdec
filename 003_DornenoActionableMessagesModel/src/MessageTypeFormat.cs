/*
 * Two formats, with Html first, so Html is the default value 0.
 */
namespace Dorneno.ActionableMessages.Model
{
    public enum MessageTypeFormat
    {
        Html,
        Json
    }
}
