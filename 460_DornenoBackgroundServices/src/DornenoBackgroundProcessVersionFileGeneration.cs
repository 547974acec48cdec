/*
 * Creates a version file in the background from a pipe-separated parameter string holding path,
 * file name, web-friendly PDF flag and all-pages flag. Work converts both paths to full form
 * before calling CreateVersionFile. ToString adds the first parameter to the process description
 * for display.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
	/// <summary>
	/// Summary description for DornenoBackgroundProcessVersionFileGeneration.
	/// </summary>
	internal class DornenoBackgroundProcessVersionFileGeneration : DornenoBackgroundProcess
	{
        private string [] m_sArrParameters = null;
		private string m_sProcessDescription = string.Empty;

		public DornenoBackgroundProcessVersionFileGeneration() : base(false)
		{
		}

		public override void Work()
		{
			string sPath, sFilename;
			bool bConvertToWebFriendlyPdf;
			bool bAllPages;

			try
			{
				m_App = this.CreateDornenoApp(GetName());
				//Load user records
				m_App.User.LoadUserData(User);
				//Set the administration depending on the parameter passed.
				m_App.IsAdminApp = false;

				if(this.Parameters.Length > 0)
				{
					//parameters:
					//0: original DOS path of the PDF/doc file
					//1: original DOS path of image directory
                    m_sArrParameters = this.Parameters.Split(new char[]{'|'});
					// With fewer than four fields nothing is created, yet the job still ends with
					// DONE.
					if(m_sArrParameters.Length >= 4)
					{
						sPath = DornenoGlobal.ConvertNullAndTrim(m_sArrParameters[0]);
						sFilename = DornenoGlobal.ConvertNullAndTrim(m_sArrParameters[1]);
						// Both values are converted in place, by ref, to full paths.
						m_App.Config.ToFullDornenoPath(ref sPath, false);
						m_App.Config.ToFullDornenoPath(ref sFilename, false);
						bConvertToWebFriendlyPdf = DornenoGlobal.ConvertNullToBool(m_sArrParameters[2]);
						bAllPages = DornenoGlobal.ConvertNullToBool(m_sArrParameters[3]);
						DornenoGlobal.CreateVersionFile(sPath, sFilename, bConvertToWebFriendlyPdf, bAllPages);
					}
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				this.StatusText = ex.Message;
				// The finally block still runs after this return, so percentage and Done are set
				// on failure too, but StatusText keeps the exception message instead of DONE.
				return;
			}
			finally
			{
				this.StatusPercentage = 100;
				this.Done = true;
			}
			this.StatusText = "DONE";
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_VERSIONFILEGENERATION");
		}

		public override string ToString()
		{
            string[] sParams;

            try
			{
				// The description is built once and cached. Split always yields at least one
				// element, so sParams[0] is the whole string when there is no pipe.
				if(m_sProcessDescription.Length == 0)
				{
					sParams = Parameters.Split(new char[]{'|'});
					if(sParams.Length >= 0)
					{
						//sParams[0] contains original DOS path of file
                        m_sProcessDescription = base.ToString() + " [file " + sParams[0] + "]";
					}
				}
				if(m_sProcessDescription.Length > 0)
				{
					return(m_sProcessDescription);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			// Reached when building the description throws.
			return(base.ToString());
		}
	}
}
