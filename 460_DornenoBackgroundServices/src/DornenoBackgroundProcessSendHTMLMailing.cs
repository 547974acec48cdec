using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessSendHTMLMailing : DornenoBackgroundProcess
	{
		/// <summary>
		/// Main item key
		/// </summary>
		private string m_sItemKey = string.Empty;
		/// <summary>
		/// Nav key of HTML mailing
		/// </summary>
		private string m_sMailingKey = string.Empty;
		/// <summary>
		/// Subject of HTML mailing
		/// </summary>
		private string m_sSubject = string.Empty;
		/// <summary>
		/// Reply email address
		/// </summary>
		private string m_sReplyAddress = string.Empty;
		/// <summary>
		/// Reply email name
		/// </summary>
		private string m_sReplyName = string.Empty;
		/// <summary>
		/// Flag indicating wether to link files in the HTML message
		/// </summary>
		private bool m_bLinkFiles;
		/// <summary>
		/// Flag wether to do the actual sending or only create a preview
		/// </summary>
		private bool m_bPreview;

		public DornenoBackgroundProcessSendHTMLMailing() : base(false)
		{
		}

		public override void Work()
		{
			string [] sArrParameters;

			try
			{
				this.SetStartTime();
				m_App = this.CreateDornenoApp(GetName());
				m_App.User.LoadUserData(this.User);

				sArrParameters = null;
				if(this.Parameters.Length > 0)
				{
					//sArrParameters should contain:
					//0: main item key
					//1: mailer item key
					//2: subject
					//3: reply address
					//4: reply name
					//5: link files
					//6: preview
					sArrParameters = this.Parameters.Split(new char[]{'|'});
					this.GenerateHtmlMailing(sArrParameters);
				}

				this.StatusText = "Done";
				this.StatusPercentage = 100;
				this.Done = true;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				this.Done = true;
			}
		}

		private void GenerateHtmlMailing(string [] sParams)
		{
			Dorneno.GaltaNia.IGaltaNia idiMain;
			DornenoHtmlEmailing dhtmlHtmlMailing;

			try
			{
				this.m_sItemKey = DornenoGlobal.ConvertNullAndTrim(sParams[0]);
				this.m_sMailingKey = DornenoGlobal.ConvertNullAndTrim(sParams[1]);
				this.m_sSubject = DornenoGlobal.ConvertNullAndTrim(sParams[2]);
				this.m_sReplyAddress = DornenoGlobal.ConvertNullAndTrim(sParams[3]);
				this.m_sReplyName = DornenoGlobal.ConvertNullAndTrim(sParams[4]);
				this.m_bLinkFiles = DornenoGlobal.ConvertNullToBool(sParams[5]);
				this.m_bPreview = DornenoGlobal.ConvertNullToBool(sParams[6]);

				idiMain = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sItemKey, m_App);
				if(idiMain != null && idiMain.Exists && idiMain.Rights.MayEdit &&
					m_App.FileMainItemTypes.IndexOf("|"+idiMain.ItemType+"|") >= 0)
				{	//Only allow creating of a new HTML mailing on the main item if the item exists and user
					//has write/create rights
					dhtmlHtmlMailing = new DornenoHtmlEmailing(m_App, m_sMailingKey,
						this.m_sReplyName + " <" + this.m_sReplyAddress + ">", this.m_sSubject);
					dhtmlHtmlMailing.IncludeAttachedFile = this.m_bLinkFiles;
					dhtmlHtmlMailing.AddMainItem(idiMain);
					dhtmlHtmlMailing.AddRecipientsFromMainItem();
					dhtmlHtmlMailing.Send(true);
					if(dhtmlHtmlMailing.MailsSent == 0)	//no recipients on main item, try relations.
					{
						dhtmlHtmlMailing.AddRecipientsFromMainItem(true);
						dhtmlHtmlMailing.Send(true);
                    }
                    this.Done = true;
				}
				//Save the status on user level.
				m_App.User.SetUserVar("NOSENDFILESBYDEF", this.m_bLinkFiles ? "1" : "0");
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
				throw;
			}

			return;		
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_SENDHTMLMAILING");
		}
	}
}
