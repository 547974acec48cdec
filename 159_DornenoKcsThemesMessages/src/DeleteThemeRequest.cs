using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Request message for Delete Theme operation.
    /// </summary>
    public partial class DeleteThemeRequest: Message
    {
        public ThemeDto ThemeDto { get; set; }

        /// <summary>
        /// The theme is stored as given.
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
