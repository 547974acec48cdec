/*
 * Builds a BaseDto for a DTO type name, setting ObjectSource to the string form of the matching
 * EntityFqdn member. The name is compared case-insensitively, so "PersonDto" and "PERSONDTO" both
 * give Person.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Prefill
{
    internal static class Helper
    {
        internal static BaseDto CreateBaseDtoObject(string objectType)
        {
            BaseDto mydto = new BaseDto();
            try
            {
                // A name not listed leaves ObjectSource as constructed. A null objectType throws
                // here and the empty catch swallows it, so the caller still gets the new BaseDto.
                switch (objectType.ToUpperInvariant())
                {
                    case "ADDRESSABLEOBJECTMARKDTO":
                        mydto.ObjectSource = EntityFqdn.Address.ToString();
                        break;
                    case "CASEENTITYDTO":
                        mydto.ObjectSource = EntityFqdn.Case.ToString();
                        break;
                    case "CASETYPEDTO":
                        mydto.ObjectSource = EntityFqdn.CaseType.ToString();
                        break;
                    case "DOCUMENTDTO":
                        mydto.ObjectSource = EntityFqdn.Document.ToString();
                        break;
                    case "ORGANIZATIONDTO":
                        mydto.ObjectSource = EntityFqdn.Organization.ToString();
                        break;
                    case "PERSONDTO":
                        mydto.ObjectSource = EntityFqdn.Person.ToString();
                        break;
                    case "PRODUCTDTO":
                        mydto.ObjectSource = EntityFqdn.Product.ToString();
                        break;
                }
            }
            catch { }
            return mydto;
        }
    }
}
