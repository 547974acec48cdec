/*
 * Checks spelling and gets suggestions through Hunspell, loading "<culture>.aff" and
 * "<culture>.dic" from dictionaryPath anew on every call and disposing them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using NHunspell;

namespace Dorneno.Kcs.Core.Global
{
	public static class Spellchecker
	{

		private static ILog logger = LogManager.GetLogger(typeof(Spellchecker));
		public static bool Spell(string query, string culture, string dictionaryPath)
		{
			bool isCorrect = true;
			try
			{
				using (var hunspell = new Hunspell(
					Path.Combine(dictionaryPath, culture + ".aff"),
					Path.Combine(dictionaryPath, culture + ".dic")))
				{
					isCorrect = hunspell.Spell(query);
				}
			}
			catch(Exception ex)
			{
				// Missing dictionary files or any other error are logged, and the word is then
				// reported as correctly spelled.
				logger.Error(ex);
			}
			
			return isCorrect;
		}

		public static List<string> Suggest(string query, string culture, string dictionaryPath)
		{
			List<string> suggestions = new List<string>();
			try
			{
				using (var hunspell = new Hunspell(
					Path.Combine(dictionaryPath, culture + ".aff"),
					Path.Combine(dictionaryPath, culture + ".dic")))
				{
					suggestions = hunspell.Suggest(query);
				}
			}
			catch(Exception ex)
			{
				// On error the empty list created above is returned.
				logger.Error(ex);
			}
			
			return suggestions;
		}
	}
}
