/*
 * Maps a DTO type name to a new BaseDto whose ObjectSource is the matching EntityFqdn member name.
 * The match ignores case, and an unknown or failing type name still yields a BaseDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Prefill
{
    /// <summary>
    /// Helper
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// Creates a BaseDto with the object source for the given object type
        /// </summary>
        /// <param name="objectType">objectType</param>
        /// <returns>BaseDto</returns>
        internal static BaseDto CreateBaseDtoObject(string objectType)
        {
            BaseDto baseDto = new BaseDto();
            try
            {
                // Upper-casing makes the match case-insensitive, so "PersonDto" and "PERSONDTO"
                // both set ObjectSource to "Person". A null objectType throws here and the empty
                // catch absorbs it. That case, and an unlisted name, return the DTO with
                // ObjectSource left at its default.
                switch (objectType.ToUpperInvariant())
                {
                    case "ADDRESSABLEOBJECTMARKDTO":
                        baseDto.ObjectSource = EntityFqdn.Address.ToString();
                        break;
                    case "CASEENTITYDTO":
                        baseDto.ObjectSource = EntityFqdn.Case.ToString();
                        break;
                    case "CASETYPEDTO":
                        baseDto.ObjectSource = EntityFqdn.CaseType.ToString();
                        break;
                    case "DOCUMENTDTO":
                        baseDto.ObjectSource = EntityFqdn.Document.ToString();
                        break;
                    case "ORGANIZATIONDTO":
                        baseDto.ObjectSource = EntityFqdn.Organization.ToString();
                        break;
                    case "PERSONDTO":
                        // Enum ToString gives the member name, so StartContentHandler finds
                        // "person" in it after lower-casing. "Organization" and "Case" follow the
                        // same pattern, and "CaseType" also matches its "case" test.
                        baseDto.ObjectSource = EntityFqdn.Person.ToString();
                        break;
                    case "PRODUCTDTO":
                        baseDto.ObjectSource = EntityFqdn.Product.ToString();
                        break;
                }
            }
            catch
            {
            }
            return baseDto;
        }
    }
}
