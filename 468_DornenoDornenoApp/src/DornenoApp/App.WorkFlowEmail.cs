// The parts of the application's workflow (App.WorkFlow) and e-mail (App.Email) helpers that the object model
// (304) and the mailbox item read and that can be told from their callers: the SMTP settings, kept as the global
// variables SMTPSERVER, SMTPUSER and SMTPPASSWORD that the mailbox item writes, and the computer actions' path
// (the setting COMPUTERACTIONPATH).
using System;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private WorkFlow.AppWorkFlow m_wfWorkFlow;
		private Email.AppEmail m_emEmail;

		public WorkFlow.AppWorkFlow WorkFlow
		{
			get { return m_wfWorkFlow ?? (m_wfWorkFlow = new WorkFlow.AppWorkFlow(this)); }
		}

		public Email.AppEmail Email
		{
			get { return m_emEmail ?? (m_emEmail = new Email.AppEmail(this)); }
		}
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	/// <summary>To whom a workflow link forwards: a role, a user in a role, or as the handler chooses.</summary>
	public enum ForwardType
	{
		Role,
		UserInRole,
		ForwardManual,
		ForwardCompleteManual
	}

	public class AppWorkFlow
	{
		private readonly App m_App;

		public AppWorkFlow(App app)
		{
			m_App = app;
		}

		/// <summary>Where the computer actions are served; empty when none are set up.</summary>
		public string ComputerActionPath
		{
			get { return m_App.Config.S("COMPUTERACTIONPATH"); }
		}
	}
}

namespace Dorneno.DornenoApp.Email
{
	public class AppEmail
	{
		private readonly App m_App;

		public AppEmail(App app)
		{
			m_App = app;
		}

		/// <summary>The SMTP server every mailbox sends through.</summary>
		public string SMTPServer()
		{
			return m_App.Config.GetGlobalVar("SMTPSERVER");
		}

		public string SMTPUser
		{
			get { return m_App.Config.GetGlobalVar("SMTPUSER"); }
		}

		public string SMTPPassword
		{
			get { return m_App.Config.GetGlobalVar("SMTPPASSWORD"); }
		}
	}
}
