/*
 * Exchange server versions, oldest first, numbered 0 to 4 by order.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013
    }
}
