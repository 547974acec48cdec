/*
 * Actions a rule can apply, with fixed values 0 to 5.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum RuleActionType
    {
        Required = 0,
        Visible =1,
        Filter =2,
        Employee=3,
        Department=4,
        Mailbox=5

    }
}
