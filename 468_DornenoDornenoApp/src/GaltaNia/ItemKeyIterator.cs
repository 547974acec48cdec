// The key-range iterator of the background indexers (286's DocRootCrawler, 460's SearchIndexer), declared nowhere in the
// first commit: written from its callers. Item keys are hexadecimal; the keys are walked in 256 ranges by their first
// two digits (the first range also takes the keys below "01", the last those from "FF" on), one range an iteration,
// going on where the last run stopped (the iteration kept in a global variable).
using System;
using System.Globalization;
using System.Threading;
using Dorneno.DornenoApp;

namespace Dorneno.GaltaNia
{
	public class ItemKeyIterator
	{
		private const int RANGES = 256;
		private readonly App m_App;
		private readonly string m_sProcessName;
		private readonly string m_sLastIterationVar;
		private readonly int m_iRetries;
		private readonly int m_iRetryWaitMs;
		private bool m_bStarted;

		/// <summary>The iterator of the process, keeping its iteration in the global variable named; saving it is tried
		/// iRetries times, iRetryWaitMs apart.</summary>
		public ItemKeyIterator(App app, string sProcessName, string sLastIterationVar, int iRetries, int iRetryWaitMs)
		{
			m_App = app;
			m_sProcessName = sProcessName;
			m_sLastIterationVar = sLastIterationVar;
			m_iRetries = Math.Max(1, iRetries);
			m_iRetryWaitMs = iRetryWaitMs;
			int i;
			Iteration = int.TryParse(app.Config.GetGlobalVar(sLastIterationVar), out i) && i >= 0 && i < RANGES ? i : 0;
		}

		/// <summary>The range being worked on (0-255).</summary>
		public int Iteration { get; private set; }

		/// <summary>The iterations done in this run.</summary>
		public int Iterations { get; private set; }

		public int TotalProcessed { get; set; }
		public int TotalSucceeded { get; set; }
		public int TotalFailed { get; set; }

		/// <summary>How far the walk through the ranges is, in percent.</summary>
		public double ProgressPercentage
		{
			get { return (Iteration + 1) * 100.0 / RANGES; }
		}

		/// <summary>Moves to the next range; false once every range was done in this run.</summary>
		public bool Next()
		{
			if (Iterations >= RANGES)
				return false;
			if (m_bStarted)
				Iteration = (Iteration + 1) % RANGES;
			m_bStarted = true;
			return true;
		}

		/// <summary>Keeps the range being worked on (so that a next run goes on from it); false when it could not be kept.</summary>
		public bool BeginIteration()
		{
			for (int i = 0; i < m_iRetries; i++)
			{
				try
				{
					m_App.Config.SetGlobalVar(m_sLastIterationVar, Iteration.ToString(CultureInfo.InvariantCulture));
					return true;
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(m_sProcessName + ": " + e.Message);
					Thread.Sleep(m_iRetryWaitMs);
				}
			}
			return false;
		}

		public void EndIteration()
		{
			Iterations++;
		}

		/// <summary>The SQL condition on the key column for the current range.</summary>
		public string RangeCond(string sColumn)
		{
			string sFrom = Iteration.ToString("X2"), sTo = (Iteration + 1).ToString("X2");
			if (Iteration == 0)
				return "(" + sColumn + " < '" + sTo + "')";
			if (Iteration == RANGES - 1)
				return "(" + sColumn + " >= '" + sFrom + "')";
			return "(" + sColumn + " >= '" + sFrom + "' AND " + sColumn + " < '" + sTo + "')";
		}
	}
}
