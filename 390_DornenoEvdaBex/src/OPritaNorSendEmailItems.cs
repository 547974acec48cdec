/*
 * Emails a selection of report records as one message. ExecuteAction reads five positional
 * parameters, loads the report and builds a single SendEmailParameter from the mail XML and body
 * text. For each selected key it appends that record's content to the body and, depending on
 * SendFileAs, attaches the record's files. The mail is sent only once, after the loop. Which
 * record field goes into the body comes from MailData, which GetIncludeFieldType maps to an
 * IncludeItemFieldType. BulkProgressData holds the index of the next key, so a later run resumes
 * where an earlier one stopped.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Dorneno.EvdaBex
{
	internal class OPritaNorSendEmailItems : OPritaNor, IPritaNor
	{
		private string m_sItemKeyXml = string.Empty;
		private string m_sReportKey = string.Empty;
		private string m_sMailXml = string.Empty;
		private string m_sMailBodyText = string.Empty;
		/// <summary>
		/// Holds the raw inclusion option text from parameter 2; GetIncludeFieldType parses it as
		/// an integer.
		/// </summary>
		private string MailData
		{
			get 
			{ 
				return m_sMailData;
			}
			set 
			{ 
				m_sMailData = value;
			}
		}

		private const string  ERROR_CODE = "ERROR";

		#region CONSTRUCTOR
		public OPritaNorSendEmailItems()
				: base()
		{ }
		#endregion

		#region OVERRIDES METHODS
		public override void ExecuteAction()
		{
			try
			{
				if (GetParameters())
				{
					Status = Application.LoadString("BULK_ACTION_EMAILRECORDS");
					SetProgressChanged(0, Status);
					if (Report.FromKey(m_sReportKey))
					{
						// The argument 1 refers to the same parameter slot, the item key XML, that
						// GetParameters reads into SelectedItemKeys.
						string[] itemKeys = GetSelectedItemKeysAndUpdateParameter(1);
						if (itemKeys.Length > 0)
						{
							float fProgress = 1;
							Dorneno.DornenoApp.Email.SendEmailParameter oEmailParam;
							oEmailParam = Application.Email.SetEmailParametersFromXml(m_sMailXml, m_sMailBodyText);
							oEmailParam.BulkEmailOverview = true;

							Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType ftReturn;
							ftReturn = GetIncludeFieldType();
							
							Dorneno.GaltaNia.IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(this.Report.Query.ItemType);
							diItem.Application = this.Application;

							// iStartIndex counts processed keys for the percentage, starting at
							// the resume point; with 4 keys on a fresh run, the first record
							// reports (0+1)/4*100 = 25.
							int iStartIndex = this.BulkProgressData.NextKeyIndex;
							this.BulkProgressData.TotalKeys = itemKeys.Length;

							// The index advances after the try/catch, so a failing record is
							// counted and skipped rather than retried; UpdateBulkProgress(i)
							// stores the next index to resume from, and ShouldAbort is checked
							// before each record.
							for (int i = this.BulkProgressData.NextKeyIndex; (i < itemKeys.Length) && !ShouldAbort; )
							{
								string sKey = itemKeys[i];

								try
								{
									// Calculate progress
									fProgress = (((float)iStartIndex + 1) / (float)itemKeys.Length * 100);
									SetProgressChanged(System.Convert.ToInt32(fProgress), Status);
									iStartIndex++;

									diItem.ItemKey = sKey;

									// AppendMailBody returns the parameter object, which is
									// reassigned so each later record builds on the body gathered
									// so far.
									oEmailParam = diItem.AppendMailBody(oEmailParam, ftReturn);

									switch (oEmailParam.SendFileAs)
									{
										case "1":
											//Attach
											oEmailParam = Application.Email.SetAttachments(oEmailParam, oEmailParam.SelectedFiles, oEmailParam.ChangedFileName, diItem);
											break;
										case "2":
											//"ShortCut"
											oEmailParam.SendAttachmentAsShortcut = true;
											oEmailParam = Application.Email.SetAttachments(oEmailParam, oEmailParam.SelectedFiles, oEmailParam.ChangedFileName, diItem);
											break;
										// Any other SendFileAs value adds no attachments.
										default :	//Link
											break;
									}

									Succeeded++;
								}
								catch (Exception error)
								{
									Trace.WriteLine(error);
									FailedValidation++;
								}

								// Report the current state
								i++;
								this.UpdateBulkProgress(i);
							}

							// Sent once for all records, also when the loop ended through
							// ShouldAbort or every record failed, with whatever content was
							// gathered.
							Application.Email.AddEmailDataUserVar(oEmailParam, oEmailParam.SendFileAs, oEmailParam.DataOption);
							Application.Email.SendEmail(oEmailParam);
						}
					}
				}
			}
			catch (Exception errProcess)
			{
				Status = OPritaNorSendEmailItems.ERROR_CODE;
				Trace.WriteLine(errProcess);
			}

			// Runs on every path, including errors and unread parameters, so callers always end at
			// 100.
			SetProgressChanged(100, Status);
		}
		#endregion

		#region PROPERTIES
		public override string BulkActionResult
		{
			get
			{
				string sResult = String.Empty;
				try
				{
					sResult = GetCommonBulkResult("EMAILRECORDS");
				}
				catch (Exception errMe)
				{
					Trace.WriteLine(errMe);
				}
				return sResult;
			}
		}
		#endregion

		#region PRIVATE METHODS
		private void SendMail(string sItemKey, Dorneno.DornenoApp.Email.SendEmailParameter eParam, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType ftReturn)
		{
			if (sItemKey.Length > 0)
				{
					Dorneno.GaltaNia.IGaltaNia diMail = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application);
					try
					{
						eParam.ItemKey = sItemKey;
						diMail.SendAsEmail(eParam, ftReturn);
						Application.Email.AddEmailDataUserVar(eParam, eParam.SendFileAs, eParam.DataOption);
						Succeeded += 1;
					}
					catch (Exception errMe)
					{
						Trace.WriteLine(errMe);
					}
				}
				else
					FailedValidation += 1;
		}

		private Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType GetIncludeFieldType()
		{
			// A MailData value other than 0, 1 or 2, or a failed conversion, leaves this at the
			// enum value 0.
			Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType ftReturn = 0;
			try
			{
				int iData = DornenoGlobal.ConvertNullToInt32(this.MailData);
				switch (iData)
				{
						//Onderwerp
					case 0:
						ftReturn = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.SUBJECTFIELD;
						break;
						//Text
					case 1:
						ftReturn = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.TEXT;
						break;
						//Teksten
					case 2:
						ftReturn = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.TEXTS;
						break;
				}
			}
			catch (Exception errMe)
			{
				Trace.WriteLine(errMe);
			}
			return ftReturn;
		}

		private bool GetParameters()
		{
			try
			{
				if (Parameters != null)
				{
					// Positional layout: 0 report key, 1 item key XML, 2 mail data option, 3 mail
					// XML, 4 body text.
					m_sReportKey   = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
					m_sItemKeyXml  = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
					MailData      = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
					m_sMailXml     = DornenoGlobal.ConvertNullAndTrim(Parameters[3]);
					m_sMailBodyText = DornenoGlobal.ConvertNullAndTrim(Parameters[4]);
					SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);
					return true;
				}
			}
			catch (Exception errMe)
			{
				Trace.WriteLine(errMe);
			}
			finally
			{
				// Runs whether the parameters were read or not.
				GC.Collect();
			}

			return false;
		}
		#endregion

		#region FIELDS
		private string m_sMailData = string.Empty;
		#endregion
	}
}
