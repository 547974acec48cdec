namespace Dorneno.ActionableMessages.Model
{
    /// <summary>
    /// Represents all possible actionable message types
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Stored in both messages and replies, so numbers must stay fixed; zero is undefined.
        /// </summary>
        CallbackNoteKcs = 1,
        HandleActionKcs = 2,
        ChecklistDorritia = 3,
        DecisionDorritia = 4,
        HandleDorritia = 5,
        HtmlOfActionableMessages = 6,
        // The names the engine's replies job (460) gives the engine's (Dorritia) kinds.
        Handle = HandleDorritia,
        Decision = DecisionDorritia,
        Properties = ChecklistDorritia
    }
}
