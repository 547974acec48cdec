using System;
using System.Web;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// The controls write to their page's trace as to System.Diagnostics.Trace: WriteLine(value[, category]) and Write(exception).
	/// </summary>
	public static class TraceContextExtensions
	{
		public static void WriteLine(this TraceContext trace, object value)
		{
			WriteLine(trace, value, null);
		}

		public static void WriteLine(this TraceContext trace, object value, string category)
		{
			string message = Convert.ToString(value);
			if (value is Exception)
				trace.Warn(category ?? string.Empty, message);
			else
				trace.Write(category ?? string.Empty, message);
			System.Diagnostics.Trace.WriteLine(message, category);
		}

		public static void Write(this TraceContext trace, Exception exception)
		{
			WriteLine(trace, exception, null);
		}
	}
}
