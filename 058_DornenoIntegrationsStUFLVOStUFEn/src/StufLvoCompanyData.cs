/*
 * Pairs a branch's basic data with its KvK number; either may be null.
 */
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    public class StufLvoCompanyData
    {
        public LVOVESbasis vestiging { get; set; }

        public KvKNummere kvkNummer { get; set; }
    }
}
