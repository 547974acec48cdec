/*
 * Default search sources valued 0 to 11 explicitly; an unset value reads as None.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum DEFAULTSEARCHTYPEOPTION
    {
        None = 0,
        Products = 1,
        Questionanswers = 2,
        Persons = 3,
        Organizations = 4,
        Caseentity = 5,
        Documents = 6,
        Fileentity = 7,
        Themes = 8,
        Links = 9,
        Locations = 10,
        AllSources = 11,
    }
}
