/*
 * Handles a mail request given as JSON in Parameters. Work builds a fresh app for the user,
 * deserializes the request and passes it by its Method to an Email helper, which is disposed after
 * the Save or Remove call.
 */
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.Office.AddIn.Graph;
using Dorneno.Office.AddIn.Model;
using Newtonsoft.Json;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for processing a MailRequest
    /// </summary>
    internal class DornenoBackgroundProcessMailRequest : DornenoBackgroundProcess
    {
        public override string GetName()
        {
            return "PROCESSMAILREQUEST";
        }

        /// <summary>
        /// Implements the "Save" and "Remove" methods
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);

                MailRequest mailRequest = JsonConvert.DeserializeObject<MailRequest>(Parameters);
                // Method is matched case-sensitively; any other value does nothing.
                switch (mailRequest.Method)
                {
                    case "Save":
                        using (Email email = new Email(m_App))
                        {
                            email.SaveEmailMessage(mailRequest);
                        }
                        break;
                    case "Remove":
                        Trace.WriteLine(string.Format("Received remove request: \r\nId: {0}", mailRequest.Id));
                        using (Email email = new Email(m_App))
                        {
                            email.RemoveJoinItem(mailRequest);
                        }
                        break;
                }

            }
            catch (Exception e)
            {
                // Failures, including unparsable JSON, are only traced.
                Trace.Write(e);
            }
            finally
            {
                GC.Collect(); // cleanup the app
            }
            // Set after the finally block, so it is reached after any caught failure too.
            Done = true;
        }
    }
}
