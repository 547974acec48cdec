/*
 * Serializable 32-bit enum of two company kinds, numbered from one, so zero names no member.
 */
using System;

namespace Dorneno.Integrations.StUFDCR.Common
{
    [Serializable]
    public enum CompanyType : Int32
    {
        NNP = 1,
        VES = 2
    }
}
