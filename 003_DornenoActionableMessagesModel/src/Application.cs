/*
 * Application kinds are numbered from 1, so a default 0 matches none.
 */
namespace Dorneno.ActionableMessages.Model
{
    public enum Application
    {
        Kcs = 1,
        Dorritia = 2,
        Html = 3
    }
}
