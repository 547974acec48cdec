/*
 * Reply outcomes are numbered from 1, so an unset 0 matches no member.
 */
namespace Dorneno.ActionableMessages.Model
{
    public enum HandleState
    {
        Handled = 1,
        HandleLater = 2,
        NotForMe = 3
    }
}
