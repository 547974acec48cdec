/*
 * Runs a parameterless delegate, skipping a null one, and catches and discards every exception it
 * throws, so callers continue with their next step.
 */
using System;

namespace Dorneno.Kcs.Databases.Logger
{
    public delegate void ExecuteScript();
    public static class ScriptExecuter
    {
        public static void Try(ExecuteScript executeScript)
        {
            try
            {
                if (executeScript!=null)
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
