/*
 * Levels numbered in declaration order: Application 0, Integration 1, Product 2.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum EFormLevel
    {
        Application,
        Integration,
        Product
    }
}
