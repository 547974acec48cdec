using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Request message for Delete Theme operation.
    /// </summary>
    public partial class DeleteThemeRequest: Message
    {
        /// <summary>
        /// ThemeDto is declared in another part of this partial class, not here.
        /// </summary>
        public DeleteThemeRequest()
        {
        }

        /// <summary>
        /// The dto is stored as given; a null value is not rejected.
        /// </summary>
        public DeleteThemeRequest(ThemeDto themeDto)
        {
            ThemeDto = themeDto;
        }
    }
}
