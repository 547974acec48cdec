
/*
 * Groups four public string fields into a value type with no behavior.
 */
namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// A default instance leaves every field null, since strings are references.
    /// </summary>
    public struct TemplateInfo
    {
        public string ItemKey;
        public string TemplateName;
        public string FileName;
        public string Type;
    }
}
