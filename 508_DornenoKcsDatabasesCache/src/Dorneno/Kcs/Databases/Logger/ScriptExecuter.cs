/*
 * Runs a delegate if it is not null, catching and discarding any exception so callers continue.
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
