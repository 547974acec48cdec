/*
 * Lists the kinds of section a theme setting can show.
 */
namespace Dorneno.Kcs.Themes.Dtos
{
    public enum ThemeSectionType
    {
        /// <summary>
        /// Starts at 1, so 0 matches no member; PopularNumber is 10.
        /// </summary>
        Employee = 1,
        FileEntity,
        NoteEntity,
        Organization,
        Product,
        QuestionAnswer,
        Link,
        Theme,
        News,
        PopularNumber
    }
}
