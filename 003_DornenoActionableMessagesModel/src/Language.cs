/*
 * Message languages; En is 0, so an unset Language reads as En.
 */
namespace Dorneno.ActionableMessages.Model
{
    public enum Language
    {
        En,
        Nl
    }
}
