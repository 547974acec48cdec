/*
 * Answers polling from a progress popup with plain-text KEY=value pairs joined by '|'. The TYPE
 * query value picks either the status of an external file generation, looked up by template, blob
 * and request id, or the raw text of an item's status file. A missing or unknown TYPE, or any
 * exception from the chosen branch, ends in one ERROR=1 line carrying the encoded message.
 */
using System;
using System.Web;
using System.Diagnostics;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
	public class DornenoProgressWindowStatus : System.Web.IHttpHandler 
	{
		public void ProcessRequest(HttpContext context) 
		{
			context.Response.ContentType = "text/plain" ;

			// Set by an unknown TYPE, a missing TYPE or an exception, and checked once at the end,
			// so at most one error line is written.
			bool bHasError = false ;
			string sErrorMess = string.Empty ;

			try
			{
				System.Collections.Specialized.NameValueCollection vRequestParams = context.Request.QueryString ;
				string sRequestType = vRequestParams["TYPE"] ;
					
				if ( sRequestType != null )
				{
					if ( sRequestType.ToUpper() == "EXTFILEGEN" )
					{
						ReturnExternalFileGenerationStatus( context ) ;
					}
					else if ( sRequestType.ToUpper() == "STATUSFILE" )
					{
						ReturnStatusFile( context ) ;
					}
					else
					{
						bHasError = true ;
						sErrorMess = "Unknown request type" ;
					}
				}
				else
				{
					// A missing TYPE reports an error with an empty message.
					bHasError = true ;
				}
			}
			catch ( System.Exception ex )
			{
				Trace.Write( ex ) ;
				bHasError = true ;
				sErrorMess = ex.Message ;
			}

			if ( bHasError )
			{
				// Only errors are written here; success output comes from the branch methods,
				// which may also write nothing at all.
				context.Response.Write( "ERROR=1|STATUSMESSAGE=" + DornenoGlobal.JSEncode( sErrorMess ) ) ;
			}
		}

		/// <summary>
		/// This function is used to return the external file generation status from the C# code
		/// STATUSPERCENTAGE = <- The percentage of the file that is generated
		/// STATUSMESSAGE = <- Message from the c# code about the file generation
		/// CLOSEME = <- 1 if the popup should close automatically
		/// </summary>
		private void ReturnExternalFileGenerationStatus( HttpContext context )
		{
			try
			{
				string sFileBlobKey = context.Request.QueryString["I"] ;
				string sTemplateKey = context.Request.QueryString["T"] ;
				string sRequestID = context.Request.QueryString["R"] ;

				// All three of I, T and R must be present; otherwise the response stays empty.
				if ( ! string.IsNullOrEmpty( sFileBlobKey ) &&
					 ! string.IsNullOrEmpty( sTemplateKey ) &&
					 ! string.IsNullOrEmpty( sRequestID ) )
				{
					GaltaNia.IGaltaNiaTemplate vGaltaNiaTemplate = GaltaNia.GaltaNia.GetIGaltaNiaFromKey( sTemplateKey, Dorneno.TorraDex.Common.DornenoApp, "TEMPLATE" ) as GaltaNia.IGaltaNiaTemplate ;
					// The blob may come back null; it only decides whether the completed answer
					// carries a URL to open.
					GaltaNia.IGaltaNiaBlob vGaltaNiaBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey( sFileBlobKey, Dorneno.TorraDex.Common.DornenoApp, "BLOB" ) as IGaltaNiaBlob ;

					if ( vGaltaNiaTemplate != null )
					{
						IDornenoFileGenerator vFileGenerator = vGaltaNiaTemplate.CreateExternalFileGenerator() ;
						if ( vFileGenerator != null )
						{
							Status vDornenoStatus = vFileGenerator.FileGenerationStatus( sRequestID ) ;
							if ( vDornenoStatus != null )
							{
								FileGenerationStatusValue eFileGenStatus = vDornenoStatus.FileGenerationStatus ;
								string sDescription = vDornenoStatus.Description ;

								// Each of these statuses gets one answer shape; any other status
								// value writes nothing.
								if ( eFileGenStatus == FileGenerationStatusValue.Completed )
								{
									if ( vGaltaNiaBlob == null )
									{
										context.Response.Write( string.Format( "STATUSPERCENTAGE=100|STATUSMESSAGE={0}|CLOSEME=1|", sDescription ) ) ;
									}
									else
									{
										// With a blob, the completed answer adds OPENURLWITHDDC
										// and a file name built from the blob's item key with the
										// OPEN action.
										string sDocCopyURL = DornenoDC.GetDDCFileName( ((Dorneno.GaltaNia.IGaltaNia)vGaltaNiaBlob).ItemKey, "OPEN");
										context.Response.Write( string.Format( "STATUSPERCENTAGE=100|STATUSMESSAGE={0}|CLOSEME=1|OUTPUTACTION=OPENURLWITHDDC|OUTPUTURL={1}", sDescription, sDocCopyURL) ) ;
									}
								}
								else if ( eFileGenStatus == FileGenerationStatusValue.InProgress )
								{
									int iPercentageCompleted = 0;
									// A description like "45|Merging" carries the percentage
									// before the first '|', giving STATUSPERCENTAGE=45 and
									// STATUSMESSAGE=Merging; with "45|a|b" only "a" is kept. With
									// no '|' after the first character, or a prefix that is not an
									// integer, the percentage is 0 and the full description is
									// sent.
									if (sDescription.IndexOf('|') > 0)
									{
										string[] vParts = sDescription.Split(new char[] { '|' });
										if (int.TryParse(vParts[0], out iPercentageCompleted))
											sDescription = vParts[1];
									}

									context.Response.Write( string.Format( "STATUSPERCENTAGE={0}|STATUSMESSAGE={1}", iPercentageCompleted.ToString(), sDescription ) ) ;
								}
								else if ( eFileGenStatus == FileGenerationStatusValue.UnknownRequestID || 
										  eFileGenStatus == FileGenerationStatusValue.UnknownTemplate )
								{
									// An unknown request id or template is traced and answered
									// like a finished job, closing the popup with the status
									// description.
									Trace.Write( "Merge generation for file : " + sFileBlobKey + " is " + eFileGenStatus.ToString() );
									context.Response.Write( string.Format( "STATUSPERCENTAGE=100|STATUSMESSAGE={0}|CLOSEME=1|", vDornenoStatus.Description ) ) ;
								}
							}
						}
					}
				}
			}
			catch ( System.Exception ex )
			{
				Trace.WriteLine( ex ) ;
				// Rethrows so that ProcessRequest turns the failure into an ERROR=1 line.
				throw ;
			}
		}

		/// <summary>
		/// The status file of a background job on the item I (Item.GetStatusFilePath), as the job writes it
		/// (STATUSMESSAGE=...|STATUSPERCENTAGE=...|...), for a signed-in user; nothing while there is none.
		/// </summary>
		private void ReturnStatusFile( HttpContext context )
		{
			Dorneno.DornenoApp.App app = Dorneno.TorraDex.Common.DornenoApp ;
			string sItemKey = context.Request.QueryString["I"] ;
			// Caching is turned off so every poll reads the current file content.
			CommonWeb.DontCache( context.Response ) ;
			// Needs a signed-in user and an item key the config accepts as a sub path; otherwise
			// nothing is written and no error is reported.
			if ( context.User.Identity.IsAuthenticated && app.Config.IsAllowedSubPath( sItemKey ) )
			{
				string sStatusFile = app.Item.GetStatusFilePath( sItemKey ) ;
				// FileShare.ReadWrite lets the file be read while the job still holds it open for
				// writing.
				if ( System.IO.File.Exists( sStatusFile ) )
					using ( var vReader = new System.IO.StreamReader( new System.IO.FileStream( sStatusFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite ) ) )
						context.Response.Write( vReader.ReadToEnd() ) ;
			}
		}

		public bool IsReusable
		{
			get
			{
				return false ;
			}
		}
	}
}
