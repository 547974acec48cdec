using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;

using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
	/// <summary>
	/// A background process that generates overviews that are due.
	/// </summary>
	public class ReportGenerationProcess : DornenoContinuousBackgroundProcess
	{
		private bool m_bServiceIsStopping;
		
		private TimeSpan m_tsTotalExecutionTime = TimeSpan.Zero;
		private TimeSpan m_tsTimePerOverviewMax = TimeSpan.Zero;

		private SortedDictionary<string, string> m_ProcessData;
		private int m_iNumScheduledOverviews;
		private int m_iNumGeneratedOverviews;
		private int m_iNumEmailOverviews;
		private int m_iNumPublicationOverviews;
		private int m_iNumMgmtOverviews;

		// DornenoOnline fields
		private String m_sFirstDornenoOnlineCustomer;
		private Boolean m_bDornenoOnlineReportsToExecute;
		private StringBuilder m_sbCustomersProcessed;
		private StringBuilder m_sbCustomersNotProcessed;

		/// <summary>
		/// Prepares an instance of the ReportGenerationProcess class.
		/// </summary>
		public ReportGenerationProcess()
		{
			// the interval should correspond with the smallest time span
			// that we need to be able to support (which is 15 minutes)
			this.Interval = 15;
		}

		#region DornenoContinuousBackgroundProcess Members

		/// <summary>
		/// Initializes the background process.
		/// </summary>
		public override void Initialize()
		{
		}

		/// <summary>
		/// A method that is called when the service is stopped.
		/// </summary>
		public override void OnServiceStop()
		{
			this.m_bServiceIsStopping = true;
      
			base.OnServiceStop ();
		}

		/// <summary>
		/// Performs the actual background task. If a piece of work can be further subdivided this method
		/// should be called for each sub item.
		/// </summary>
		public override void Work()
		{
			try
			{
				if (SharedDornenoOnlineService)
				{
					if (m_sbCustomersProcessed == null)
						m_sbCustomersProcessed = new StringBuilder();
					if (m_sbCustomersNotProcessed == null)
						m_sbCustomersNotProcessed = new StringBuilder();

					if (string.Compare(DornenoOnlineCustomer, m_sFirstDornenoOnlineCustomer) == 0)
					{
						// end of iteration, write information summary
						Trace.WriteLine("Iteration summary:\r\n Reports executed for customers: " +
							m_sbCustomersProcessed.ToString() + "\r\n Customers checked but no reports executed: " +
							m_sbCustomersNotProcessed.ToString());

						// clear accumulators for processed/not processed customers
						m_sbCustomersProcessed.Clear();
						m_sbCustomersNotProcessed.Clear();
					}
				}

				SortedList<DateTime, Report> slReports = new SortedList<DateTime, Report>();
				// Only reports due within one interval of now are worth waiting for. The return
				// value is the earliest NextGen among scheduled reports, or DateTime.MaxValue when
				// none were loaded, which makes the check below exit early.
				DateTime dtNextGenAt = LoadReports(ref slReports);
				m_iNumScheduledOverviews = slReports.Count;

				// copy the items from the sorted list to a queue
				Queue<Report> qReports = new Queue<Report>(slReports.Values);

				// remove the sortedlist with reports
				slReports = null;

				// the earliest report will be executed on or before the next timer event
				if (DateTime.Now.AddMinutes(this.Interval) < dtNextGenAt)
				{
					WriteToProfiler("No reports need to be executed in this iteration, exit process", "Work");
					foreach (Report r in qReports) r.Dispose();
					return;
				}

				WriteToProfiler("Waiting for earliest report generation date: " + dtNextGenAt.ToString(), "Work");

				// Wait for the next report.
				while (m_bServiceIsStopping == false && DateTime.Now < dtNextGenAt)
				{
					System.Threading.Thread.Sleep(1000);
				}

				if (m_bServiceIsStopping)
				{
					foreach (Report r in qReports) r.Dispose();
					return;
				}

				try 
				{ 
					// The loop runs once per report queued before it started, and each pass takes
					// the next report from the shared queue under a lock. The queue is in NextGen
					// order, so earlier reports tend to start first, though the parallel passes
					// may finish in any order.
					System.Threading.Tasks.Parallel.For(0, qReports.Count, (i, state) => {
						Report nextReport;
						lock (qReports)
						{
							nextReport = qReports.Count > 0 ? qReports.Dequeue() : null;
						}
						// A null report is disposed without error. The report is disposed at the
						// end of every pass, including when the service is stopping.
						using (Report report = nextReport)
						{
							try 
							{
								if (report != null)
								{
									if (m_bServiceIsStopping)
									{
										// Stop keeps new passes from starting, but passes already
										// running still finish their reports.
										state.Stop();
										return;
									}
									// Each pass keeps its own copy of the date. It is read right
									// after being assigned here, and is only used for the
									// comparison and the profiler message.
									DateTime dtPassNextGen = report.NextGen;
									if (dtPassNextGen < DateTime.Now)
									{
										// only execute if the time is right
										Trace.WriteLine("Generating report " + report.ToString());

										// execute the report
										DateTime dtStart = DateTime.Now;
										bool bSuccess = report.Execute(true);
										DateTime dtEnd = DateTime.Now;

										if (bSuccess)
										{
											// track overviews counts by type
											System.Threading.Interlocked.Increment(ref m_iNumGeneratedOverviews);
											switch (report.ReportType)
											{
												case DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Overview:
												case DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Frame:
												case DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Static:
													System.Threading.Interlocked.Increment(ref m_iNumPublicationOverviews);
													break;
												case DornenoRpt.DornenoRptLayout.DornenoLayoutType.EmailDocument:
													System.Threading.Interlocked.Increment(ref m_iNumEmailOverviews);
													break;
												case DornenoRpt.DornenoRptLayout.DornenoLayoutType.ManagementReport:
													System.Threading.Interlocked.Increment(ref m_iNumMgmtOverviews);
													break;
												default:
													break;
											}
										}

										TimeSpan nextTiming = dtEnd - dtStart;
										lock (qReports)
										{
											if (nextTiming > m_tsTimePerOverviewMax)
												m_tsTimePerOverviewMax = nextTiming;
											m_tsTotalExecutionTime = m_tsTotalExecutionTime + nextTiming;
										}

										// get the next generation date after execution
										DateTime dtNextGenDate = DateTime.MaxValue;
										if (report.NextGenDateType == Report.NextGenSources.ByLayout)
										{
											// use a schedule to get the next date
											dtNextGenDate = report.DornenoRptObject.Layout.RecurInfo.NextGenerationDate(DateTime.Now);
										}
										else if (report.NextGenDateType == Report.NextGenSources.BySchedule)
										{
											// use the report schedule to get the next date
											dtNextGenDate = report.GetNextScheduledDate();
										}

										// MinValue or MaxValue means no usable next date was
										// produced. This also covers ByDate reports, which keep
										// the MaxValue default. A 7-day delay keeps such a report
										// from running again on every iteration.
										if (DateTime.Compare(dtNextGenDate, DateTime.MinValue) == 0 || 
											DateTime.Compare(dtNextGenDate, DateTime.MaxValue) == 0)
										{
											// this is a problem situation. We'll postpone execution for at least 7 days.
											Trace.WriteLine("Invalid next generation date for report " + report.ToString() + "; postpone execution for next 7 days");
											dtNextGenDate = DateTime.Now.AddDays(7);
										}

										// The new next-generation date is written even when
										// Execute returned false, so a failed report is not
										// retried until its next date.
										report.UpdateNextGenDate(dtNextGenDate);
									}
									else
									{
										// the report wasn't due yet
										WriteToProfiler("Next gen for report " + report.ToString() + ": " + dtPassNextGen.ToString(), "Work");
									}
								}
							} 
							catch (Exception ex) 
							{ 
								Trace.WriteLine(ex); 
							}
							// A generation-0 collection runs after every report, to limit memory
							// in this 32-bit process.
							App.GCCollect(0, true, false, false);
						}
					});
				} catch (Exception ex) 
				{ 
					Trace.WriteLine(ex); 
				}
				// Reports left in the queue when the loop stopped early are disposed too.
				foreach (Report r in qReports) r.Dispose();
				WriteToProfiler("Processed the last item", "Work");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		#region Loading reports

		/// <summary>
		/// Returns a sorted list with reports that are to be executed, containing IReport.NextGenDateTime - IReport containing reports to execute. 
		/// </summary>
		private DateTime LoadReports(ref SortedList<DateTime, Report> slReports)
		{
			DateTime dtInSequence = DateTime.MaxValue;
			try
			{
				DataSet ds = GetReports();
				if (ds != null && ds.Tables.Count > 0)
				{
					WriteToProfiler("Reports found: " + ds.Tables[0].Rows.Count.ToString(), "LoadReports");

					// Despite the name, this cutoff is now plus Interval minutes: with the default
					// interval of 15, it is 15 minutes ahead.
					DateTime dtNow1Hour = DateTime.Now.AddMinutes(this.Interval);

					// walk through the datatable, adding DataRows with a source to list
					// SortedList on NextGenDateTime
					foreach (DataRow row in ds.Tables[0].Rows)
					{
						try
						{
							// E-mail overviews are skipped before a Report is built, so they count
							// neither as scheduled nor toward the earliest date.
							if (Application.Config.EmailServiceIsDisabled && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(row["NUM2"]) == (int)DornenoRpt.DornenoRptLayout.DornenoLayoutType.EmailDocument)
							{
								Trace.WriteLine(string.Format("Email overview [{0} - {1}] can not be generated as email service is disabled in config editor", Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(row["TEXT1"]), Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"])), "WARNING");
								continue;
							}

							bool bSendEmailForMgmtOverview = false;
							Report report = new Report(Application, row);
							report.Parent = this;
							bool bScheduled = report.DornenoRptObject.Layout.IsScheduled;
							DateTime reportNextGen = report.NextGen;

							if (report.DornenoRptObject.Layout.LayoutType == DornenoRpt.DornenoRptLayout.DornenoLayoutType.ManagementReport)
							{
								if (bScheduled)
								{
									// this report has been scheduled the traditional way - see if it has any recipients and add it.
									if (report.DornenoRptObject.Layout.RecurInfo.Recipients.Length == 0)
										Trace.WriteLine("Report \"" + report.DornenoRptObject.ReportName + "\" does not have any recipients");
									else
										bSendEmailForMgmtOverview = true;
								}

								if (!bSendEmailForMgmtOverview)
								{
									// Only configurations where ManagementOverviewScheduledDays is
									// longer than one character get these unscheduled management
									// reports.
									if (Application.Config.ManagementOverviewScheduledDays.Length > 1)
									{
										// A management report without recipients, or one not
										// scheduled, is still generated when due within the
										// interval, but it is not e-mailed. If the process has no
										// user, the configured web-part user is used.
										if (!report.EmailManagementOverview && reportNextGen < dtNow1Hour)
										{
											if (report.Parent.User.Length == 0)
											{
												report.Parent.User = Application.Config.WebPart_ManagementReportUser;
											}
											bScheduled = true;
											report.DoNotEmailReport = true;
										}
									}
								}
							}

							if (bScheduled)
							{
								if (reportNextGen > DateTime.MinValue)
								{

									// A lapsed run that falls earlier today is moved to now when
									// RunLapsed is set, so it runs in this iteration. A run from
									// before today keeps its old date, but it still sorts first
									// and is still due.
									if (reportNextGen > DateTime.Today	// scheduled for *after* today at midnight and 
										&& reportNextGen < DateTime.Now	// it has already passed
										&& report.DornenoRptObject.Layout.RecurInfo.RunLapsed)
									{
										reportNextGen = DateTime.Now;
									}

									// A NextGen of DateTime.MinValue is left out of the earliest
									// date, but the report is still added to the list below.
									if (reportNextGen < dtInSequence)
									{
										// remember the date/time of an unexecuted schedule
										dtInSequence = reportNextGen;
									}
								}

								// add it to the list
								AddReportToList(reportNextGen, report, ref slReports);

								if (bSendEmailForMgmtOverview)
								{
									// also add the management overview that sends the email
									Report mgmtReport = new Report(Application, row);
									mgmtReport.EmailManagementOverview = true;
									mgmtReport.Parent											= this;
									mgmtReport.NextGenDateType										= Report.NextGenSources.ByDate;
									mgmtReport.DoNotEmailReport										= report.DoNotEmailReport;
									reportNextGen =  mgmtReport.NextGen;
									if (reportNextGen < dtInSequence && reportNextGen > DateTime.MinValue) {
										dtInSequence = reportNextGen;
									}
									// Both objects come from the same row, so the keys are
									// expected to match and the e-mail report is added only when
									// the keys differ and the dates differ as well.
									if (mgmtReport.ReportKey != report.ReportKey && mgmtReport.NextGen != report.NextGen) // different
									{
										AddReportToList(reportNextGen, mgmtReport, ref slReports);
									}
								}
							}
							else
							{
								// hints for service log
								if (App.Config.IsProfiling)
								{
									Trace.WriteLine(String.Format("Not scheduled: report {0} [{1}]", report.ReportKey, report.DornenoRptObject.ReportName), "VERBOSE");
								}
							}
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex);
						}
					}
				}
				else
				{
					Trace.WriteLine("No reports found");
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return dtInSequence;
		}

		/// <summary>
		/// Adds an IReport object to a sorted list with a unique DateTime key. As many other reports may want to run at precisely the same time, 
		/// adding a unique timestamp test to avoid duplicate keys through incrementing the seconds.
		/// </summary>
		private void AddReportToList(DateTime dtExec, Report rpt, ref SortedList<DateTime, Report> slReports)
		{
			try
			{
				// Reports sharing a time are spread one second apart. For example, three reports
				// at 10:00:00 get the keys 10:00:00, 10:00:01 and 10:00:02, which keeps their load
				// order.
				while (slReports.ContainsKey(dtExec))
				{
					// increment first
					dtExec = dtExec.AddSeconds(1);
				}
				slReports.Add(dtExec, rpt);
				// hints for service log
				if (App.Config.IsProfiling)
				{
					Trace.WriteLine(String.Format("Scheduled for {0}: report {1} [{2}]", dtExec, rpt.ReportKey, rpt.DornenoRptObject.ReportName), "VERBOSE");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}


		#endregion 

		#region Process properties

		/// <summary>
		/// Gets the process name for display.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				return "Overview Generator";
			}
		}

		/// <summary>
		/// Gets the constant name for these properties; display can be changed without breaking the product
		/// </summary>
		/// <returns>The name, e.g. CONTINUOUSBACKGROUNDSERVICE_MAIN.</returns>
		public override string GetName()
		{
			return "CONTINUOUSBACKGROUNDSERVICE_RPTGEN";
		}

		/// <summary>
		/// Overriden to force the process to run in a standalone 32-bit process
		/// </summary>
		public override bool Requires32Bit
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns details on the process.
		/// </summary>
		public override SortedDictionary<string, string> ProcessData
		{
			get
			{
				try
				{
					// The dictionary is rebuilt on every read. The breakdown and timings are added
					// only after at least one generation, which avoids dividing by zero below.
					m_ProcessData = new SortedDictionary<string, string>();
					m_ProcessData.Add("RPTGEN_00SCHEDULED", m_iNumScheduledOverviews.ToString());
					m_ProcessData.Add("RPTGEN_01GENERATED", m_iNumGeneratedOverviews.ToString());
					if (m_iNumGeneratedOverviews > 0)
					{
						m_ProcessData.Add("RPTGEN_02EMAIL", m_iNumEmailOverviews.ToString());
						m_ProcessData.Add("RPTGEN_03PUBLICATION", m_iNumPublicationOverviews.ToString());
						m_ProcessData.Add("RPTGEN_04MGMT", m_iNumMgmtOverviews.ToString());

						m_ProcessData.Add("RPTGEN_05TIMEMAX", m_tsTimePerOverviewMax.ToString());
						// The cast applies before the division, so the result is whole
						// milliseconds. For example, 10,500 ms over 4 reports gives 2,625 ms. The
						// cast overflows after about 24.8 days of total execution time.
						int iMilliseconds = (int)m_tsTotalExecutionTime.TotalMilliseconds / m_iNumGeneratedOverviews;
						TimeSpan ts = new TimeSpan(0, 0, 0, 0, iMilliseconds);
						m_ProcessData.Add("RPTGEN_06TIMEAVG", ts.ToString());
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return m_ProcessData;
			}
		}

		#endregion

		#region Database

		private DataSet GetReports()
		{
			int miVersion = 0; 

			// NUM2 holds the layout type, and the enum's numeric values are written into the
			// query. The parenthesis opened here is closed at line 487, after the e-mail branch.
			string sqlQuery = "SELECT I.ITEM_KEY, I.NUM3, I.NUM2, I.DATE3, I.DATE4, I.DATE5, I.TEXT1 " +
				"FROM ITEM I " +
				"WHERE I.IT_PARENT_KEY = 'RPTGLOBAL' " +
				"AND I.ITEMTYPE_KEY = 'REPORT' " +
				"AND I.ITEM_DELETED IS NULL " +
				"AND ((I.NUM2 = " + DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Overview.ToString("d") + 
				" OR I.NUM2 = " + DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Frame.ToString("d") + 
				" OR I.NUM2 = " + DornenoRpt.DornenoRptLayout.DornenoLayoutType.Publication_Static.ToString("d") + 
				" OR I.NUM2 = " + DornenoRpt.DornenoRptLayout.DornenoLayoutType.ManagementReport.ToString("d") + " )";
			/*
			 * For overviews that send email, make sure the last execution is done *before* the NextGenDate.
			 * Else it may email, repair the error by fixing a recipient, and then email again. 
			 */
			if (miVersion == 0)
			{
				// An e-mail document is picked up only when its next date (DATE4) is within one
				// hour or unset.
				sqlQuery += " OR (I.NUM2 = " + DornenoRpt.DornenoRptLayout.DornenoLayoutType.EmailDocument.ToString("d") +
					" AND (I.DATE4 <= "+Application.DataConn.DateToSql(DateTime.Now.AddHours(1), true)+"  OR I.DATE4 IS NULL)) ";

				//only pick up reports that are scheduled....
				sqlQuery += " AND I.BOL3='1' ";
			}
			
			sqlQuery = sqlQuery + " ) ";
			
			// Rows are ordered by descending type and then by DATE4. The final order comes from
			// the SortedList keyed on NextGen in LoadReports.
			sqlQuery = sqlQuery + " AND I.ITEM_DELETED IS NULL ORDER BY I.NUM2 DESC, I.DATE4";

			DataSet dsReports = new DataSet();
			WriteToProfiler("Executing SQL Query: " + sqlQuery, "GetReports");
			Application.DataConn.SqlQuery(sqlQuery, dsReports, "REPORTS", DornenoApp.Db.Index.REPGLOBAL_REPORTGENERATIONPROCESS, "I");
			return dsReports;
		}

		#endregion

		#endregion

		#region IDisposable Members

		public override void Dispose()
		{
			try
			{
				base.Dispose();
				m_ProcessData = null;
			}
			catch
			{
			}
		}

		#endregion
	}
}
