/*
 * Removes stop words from a space-separated search query without regard to case, using either a
 * list read from a file and cached in a static field shared by all callers, or a fixed built-in
 * list. Both filters split the query on single spaces and drop each token found in the upper-cased
 * list. They rejoin the rest with one space and trim the result. On error they fall back to the
 * whole query if nothing was built yet.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;

namespace Dorneno.Kcs.Core.Global
{
	public static class StopWordsHelper
	{
		private static ILog logger = LogManager.GetLogger(typeof(StopWordsHelper));
		/// <summary>
		/// Stays null until GetFilteredString gets a non-empty path, and a failed load leaves it
		/// null so the next call retries; once it holds a list, later paths are ignored.
		/// </summary>
		private static List<string> stopWordsList = null;
		private static List<string> GetStopWords(string path)
		{
			List<string> list = new List<string>();
			try
			{
				// A missing directory yields an empty list, which is cached, so the query then
				// always passes through unfiltered.
				if (Directory.Exists(path))
				{
					// Only the first file listed is read; an empty directory throws here, which is
					// logged and returned as null.
					string filePath = Directory.GetFiles(path)[0];
					String wordListText = File.ReadAllText(filePath);
					string[] stopWords = null;
					var delimiterChars = new char[] { ' ', '\r', '\n' };
					// Consecutive delimiters such as "\r\n" produce empty entries, so empty tokens
					// from doubled spaces in a query are dropped too.
					stopWords = wordListText.Split(delimiterChars);
					list.AddRange(stopWords);
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				return null;
			}
			return list;
		}

		/// <summary>
		/// This method splits the passed search query as words and remove the words that are mentioned in the StopWordList.
		/// </summary>
		/// <param name="searchQuery">This is the search string that is passed to main search.</param>
		/// <param name="path">This is the folder path where all the list of stop words are present</param>
		public static string GetFilteredString(string searchQuery, string path)
		{
			var stringBuilder = new StringBuilder();
			try
			{
				if (stopWordsList == null && !string.IsNullOrEmpty(path))
				{
					stopWordsList = GetStopWords(path);
				}

				if (stopWordsList != null && stopWordsList.Count > 0)
				{
					// The cached list is upper-cased in place on every call; after the first time
					// this changes nothing.
					for (int i = 0; i < stopWordsList.Count; i++)
						stopWordsList[i] = stopWordsList[i].ToUpperInvariant();

					if (!string.IsNullOrEmpty(searchQuery))
					{
						// Example: stop words "of" and "the" with query "Bank of the West" leave
						// "Bank West".
						foreach (var word in searchQuery.Split(' '))
						{
							if (!stopWordsList.Contains(word.ToUpperInvariant()))
								stringBuilder.Append(word + " ");
						}
					}
				}
				else
				{
					// With no words loaded the query passes through unchanged, and a null query
					// becomes an empty string.
					stringBuilder.Append(searchQuery);
				}
			}
			catch
			{
				// If the failure came after some words were appended, that partial result is
				// returned.
				if (stringBuilder.Length == 0 && !string.IsNullOrEmpty(searchQuery))
				{
					stringBuilder.Append(searchQuery);
				}
			}
			return stringBuilder.ToString().Trim();
		}

		/// <summary>
		/// Matched only against whole space-separated tokens; repeats are harmless because only
		/// membership is tested.
		/// </summary>
		private static string [] employeeStopWordList =
		{
			"af",
			"aan",
			"bij",
			"de",
			"den",
			"der",
			"d'",
			"het",
			"'t",
			"in",
			"onder",
			"op",
			"over",
			"'s",
			"'t",
			"te",
			"ten",
			"ter",
			"tot",
			"uit",
			"uijt",
			"van",
			"vanden",
			"ver",
			"voor",
			"aan",
			"de",
			"aan",
			"den",
			"aan",
			"der",
			"aan",
			"het",
			"aan",
			"'t",
			"bij",
			"de",
			"bij",
			"den",
			"bij",
			"het",
			"bij",
			"'t",
			"boven",
			"d'",
			"de",
			"die",
			"de",
			"die",
			"le",
			"de",
			"l'",
			"de",
			"la",
			"de",
			"las",
			"de",
			"le",
			"de",
			"van",
			"der",
			"in",
			"de",
			"in",
			"den",
			"in",
			"der",
			"in",
			"het",
			"in",
			"'t",
			"onder",
			"de",
			"onder",
			"den",
			"onder",
			"het",
			"onder",
			"'t",
			"over",
			"de",
			"over",
			"den",
			"over",
			"het",
			"over",
			"'t",
			"op",
			"de",
			"op",
			"den",
			"op",
			"der",
			"op",
			"gen",
			"op",
			"het",
			"op",
			"'t",
			"op",
			"ten",
			"van",
			"de",
			"van",
			"de",
			"l'",
			"van",
			"den",
			"van",
			"der",
			"van",
			"gen",
			"van",
			"het",
			"van",
			"la",
			"van",
			"'t",
			"van",
			"ter",
			"van",
			"van",
			"de",
			"uit",
			"de",
			"uit",
			"den",
			"uit",
			"het",
			"uit",
			"'t",
			"uit",
			"te",
			"de",
			"uit",
			"ten",
			"uijt",
			"de",
			"uijt",
			"den",
			"uijt",
			"het",
			"uijt",
			"'t",
			"uijt",
			"te",
			"de",
			"uijt",
			"ten",
			"voor",
			"de",
			"voor",
			"den",
			"voor",
			"in",
			"'t",
			"a",
			"al",
			"am",
			"auf",
			"aus",
			"ben",
			"bin",
			"da",
			"dal",
			"dalla",
			"das",
			"die",
			"den",
			"der",
			"des",
			"deca",
			"degli",
			"dei",
			"di",
			"do",
			"don",
			"dos",
			"du",
			"el",
			"i",
			"im",
			"L",
			"la",
			"las",
			"le",
			"les",
			"lo",
			"los",
			"tho",
			"thoe",
			"thor",
			"to",
			"toe",
			"unter",
			"vom",
			"von",
			"vor",
			"zu",
			"zum",
			"zur",
			"am",
			"de",
			"auf",
			"dem",
			"auf",
			"den",
			"auf",
			"der",
			"auf",
			"ter",
			"aus",
			"dem",
			"aus",
			"den",
			"aus",
			"der",
			"aus",
			"'m",
			"die",
			"le",
			"von",
			"dem",
			"von",
			"den",
			"von",
			"der",
			"von",
			"'t",
			"vor",
			"der"
		};

		public static string GetFilteredQuery(string searchQuery)
		{
			// A fresh copy on each call, so the upper-casing below never alters the shared array.
			var stopWordsList = employeeStopWordList.ToList();
			var stringBuilder = new StringBuilder();
			try
			{
				if (stopWordsList != null && stopWordsList.Count > 0)
				{
					for (int i = 0; i < stopWordsList.Count; i++)
						stopWordsList[i] = stopWordsList[i].ToUpperInvariant();

					if (!string.IsNullOrEmpty(searchQuery))
					{
						// Example: "Jan van der Berg" loses the listed "van" and "der" and becomes
						// "Jan Berg".
						foreach (var word in searchQuery.Split(' '))
						{
							if (!stopWordsList.Contains(word.ToUpperInvariant()))
								stringBuilder.Append(word + " ");
						}
					}
				}
				else
				{
					stringBuilder.Append(searchQuery);
				}

			}
			catch (Exception ex)
			{
				logger.Error(ex);
				if (stringBuilder.Length == 0 && !string.IsNullOrEmpty(searchQuery))
				{
					stringBuilder.Append(searchQuery);
				}
			}

			return stringBuilder.ToString().Trim();
		}
	}
}
