using Dorneno.Kcs.Core.Messages;
namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Adds no fields to Message, so it carries only inherited data.
    /// </summary>
    public class SearchRelatedThemeToNative : Message
    {
        public SearchRelatedThemeToNative()
        {
        }
    }
}
