/*
 * Tracks which handlers have reported for a search, in a dictionary keyed by lowercased handler
 * name, and reports the search finished or not after an optional delay. A handler's first report
 * adds its key with a null value, and its second sets the value to "1". The search matches once
 * every value is non-null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;

namespace Dorneno.Kcs.Core.Global
{
	public static class SearchEventTracker
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchEventTracker));
		public delegate void FinishSearch(bool completed);

		public static void ProcessSearch(Dictionary<string, string> searchStatus, string handler)
		{
			ProcessSearchEvent(searchStatus, handler.ToLowerInvariant());
		}

		/// <summary>
		/// Example: handler "A" gives {"a": null}, which does not match; "a" again gives {"a":
		/// "1"}, which matches.
		/// </summary>
		private static void ProcessSearchEvent(Dictionary<string, string> searchStatus, string handler)
		{
			if (searchStatus.ContainsKey(handler.ToLowerInvariant()))
			{
				searchStatus[handler.ToLowerInvariant()] = "1";
			}
			else
			{
				searchStatus.Add(handler.ToLowerInvariant(), null);
			}
		}

		public static bool SearchEventsMatch(Dictionary<string, string> searchStatus)
		{
			// A null or empty dictionary counts as matched.
			return searchStatus == null || searchStatus.Values.All(value => value != null);
		}

		public static void CompleteSearchIfPossible(Dictionary<string, string> searchStatus, FinishSearch finishSearchFunction)
		{
			CompleteSearchIfPossible(searchStatus, finishSearchFunction, 0);
		}

		public static void CompleteSearchIfPossible(Dictionary<string, string> searchStatus, FinishSearch finishSearchFunction, int sleepTimeout)
		{
			Logger.Debug("Going to sleep...");
			Thread.Sleep(sleepTimeout);
			Logger.Debug("Woke up...");
			// Unlike SearchEventsMatch, a null dictionary here leads to false.
			if (searchStatus != null && SearchEventsMatch(searchStatus))
			{
				Logger.Debug("Search events still match and same count, so finishing search.");
				finishSearchFunction?.Invoke(true);
			}
			else
			{
				finishSearchFunction?.Invoke(false);
			}
		}
	}
}
