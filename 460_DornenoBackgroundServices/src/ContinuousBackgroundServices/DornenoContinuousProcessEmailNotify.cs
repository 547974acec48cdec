/*
 * Runs the document e-mail notification step as a continuous background task. Initialize registers
 * it only when the outbox directory exists, and each Work call checks that again, sets the IxviDex
 * temp path from configuration and runs one notification round. NotifyLoop builds a Notification
 * for the application, rereads e-mail settings, then calls SendNotification followed by
 * SendNotificationsEmail; any failure is traced and the round ends.
 */
using System;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.IxviDex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
	public class DornenoContinuousProcessEmailNotify : DornenoContinuousBackgroundProcess
    {

        #region IDornenoBackgroundTask Members

        public override void Initialize()
        {
            CanAddService = Application.Config.OutboxDirectoryExists;
            Interval = 30d;
            Trace.WriteLine("Initializing email notify process");
        }

        public override string GetName()
        {
            return "IXVIDEXSERVICE_PROCESSEMAILNOTIFY";
        }

        public override string DisplayName
		{
			get { return "Dorneno Document E-mail Service - notify process"; }
		}

        public override void Work()
        {
            try
            {
                if (Application.Config.OutboxDirectoryExists)
                {
                    Dorneno.IxviDex.IxviDexSettings.TempPath = base.Application.Config.TempPath;
                    NotifyLoop();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
   
        }

      

        private void NotifyLoop()
        {
            try
            {
                Trace.WriteLine("Email notify loop started");
                App tmpApp = base.Application;
                Notification notifier = new Notification(tmpApp);
                tmpApp.Email.ReadSettings();
                notifier.SendNotification();
                notifier.SendNotificationsEmail();
            }
            catch(Exception e)
            {
				// Only the message is traced, under the NotifyLoop category; Work's own catch
				// covers failures before the loop starts.
				Trace.WriteLine("Exception caught: " + e.Message, "NotifyLoop");
            }
        }

        

        public override void OnServiceStop()
        {
            Trace.WriteLine(string.Format("Stopping email notify process at {0}", DateTime.Now));
            base.OnServiceStop();
            Trace.WriteLine(string.Format("Stopped email notify process at {0}", DateTime.Now));
        }

      

        #endregion

        protected override string SingletonTaskId
        {
            get
            {
                // The singleton id is the enum member's name as text.
                return SingletonTask.EmailNotifyTask.ToString();
            }
        }
    }
}
