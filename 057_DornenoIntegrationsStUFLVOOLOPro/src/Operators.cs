/*
 * Declares the Operators class, which has no members at all.
 */
namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    public class Operators
    {
    }
}
