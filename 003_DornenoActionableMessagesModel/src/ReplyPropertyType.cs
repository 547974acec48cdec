/*
 * Three reply property kinds numbered from 0, so Multichoice is the default value.
 */
namespace Dorneno.ActionableMessages.Model
{
    public enum ReplyPropertyType
    {
        Multichoice,
        YesOrNo,
        NoChoices
    }
}
