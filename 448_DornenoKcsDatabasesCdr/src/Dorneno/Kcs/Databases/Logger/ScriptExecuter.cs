using System;

namespace Dorneno.Kcs.Databases.Logger
{
    /// <summary>
    /// Represents the delegation of executing script logic.
    /// </summary>
    public delegate void ExecuteScript();

    /// <summary>
    /// This executes the specified scripting content and do not pass any exceptions.
    /// </summary>
    public static class ScriptExecuter
    {
        /// <summary>
        /// Do not pass any exceptions, just know it will be failed, maybe the field has bee reduce the size.
        /// </summary>
        /// <param name="executeScript">The execute script.</param>
        public static void Try(ExecuteScript executeScript)
        {
            try
            {
                // A null delegate does nothing instead of throwing.
                if (executeScript != null)
                {
                    executeScript();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
