using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>The REST API and ZGW host (173) served by the ASP.NET host from its own folder and build output, without the ZGW parts.</summary>
	public class HostStartTests
	{
		private const int Port = 43828;

		[Fact]
		public void TheHostAnswersFromItsOwnBuildOutput()
		{
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "173_SydaFenRestApi"));
			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			string sArgs = "--root \"" + sPart + "\" --port " + Port + " --address 127.0.0.1";
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\" " + sArgs : sArgs) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = sPart };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process host = Process.Start(start))
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
			{
				host.OutputDataReceived += (s, e) => { };
				host.BeginOutputReadLine();
				try
				{
					var watch = Stopwatch.StartNew();
					HttpResponseMessage response;
					while (true)
					{
						try
						{
							response = client.GetAsync("http://127.0.0.1:" + Port + "/api/v1/version").Result;
							break;
						}
						catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !host.HasExited)
						{
							System.Threading.Thread.Sleep(500);
						}
					}
					// The API's own answer to a request without a token (its start used to fail: every request answered 500).
					Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
					Assert.Equal("Bearer", response.Headers.WwwAuthenticate.ToString());
				}
				finally
				{
					host.Kill();
					host.WaitForExit(10000);
				}
			}
		}
	}
}
