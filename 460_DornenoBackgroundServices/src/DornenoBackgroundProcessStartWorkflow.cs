using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.GaltaNias;

namespace Dorneno.BackgroundServices
{
	/// <summary>
	/// Summary description for DornenoBackgroundProcessStartWorkflow.
	/// </summary>
	class DornenoBackgroundProcessStartWorkflow : DornenoBackgroundProcess
	{
		private string [] m_sArrParameters = null;
		
		public DornenoBackgroundProcessStartWorkflow() : base(false)
		{
		}

		public override void Work()
		{
			string sItemKey = string.Empty;
			string sWorkflowKey = string.Empty;

            try
			{
				m_App = this.CreateDornenoApp(GetName());
				//Load user records
				m_App.User.LoadUserData(User);
				
				//Do not allow modifying admin information at the client
				m_App.IsAdminApp = false;

				this.StatusText = "BACKGROUNDSERVICE_STARTINGWORKFLOW";
				if(this.Parameters.Length > 0)
				{
					//parameters:
					//[0] = item key on which workflow needs to be started
                    //[1] = workflow nav key
                    //[2] = FromCreateNewItemAndStartWorkflow
					m_sArrParameters = this.Parameters.Split(new char[]{'|'});
					if(m_sArrParameters.Length >= 2)
					{
						sItemKey = m_sArrParameters[0];
						sWorkflowKey = m_sArrParameters[1];

					    if(sItemKey.Length > 0 && sWorkflowKey.Length > 0)
                        {
                            //get the item
                            IGaltaNia idiItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App);

                            if (m_sArrParameters.Length > 2 && m_sArrParameters[2] == "FromCreateNewItemAndStartWorkflow")
                            {
                                //When transition doesn't need another actor then the user should not have update rights to
                                //start the workflow. By this flag we know that we can do this anyway. At the client side the
                                //progress page will be shown anyway.
                                idiItem.DisplayContext["IsFromCreateNewItemAndStartWorkflow"] = true;
                            }

                            if (idiItem.CanLinkWorkflowInBackground())
                            {
                                //create the workflow item
                                OGaltaNiaWorkFlow workflow = new OGaltaNiaWorkFlow(sWorkflowKey, m_App);

                                //Start the workflow
                                WorkflowLinkError enmLinkError = WorkflowLinkError.NoError;
                                workflow.AddInstanceToItem(idiItem, out enmLinkError, DefaultWorklowASyncSettings.Background);

                                string sErrorMessage = OGaltaNiaWorkFlow.GetWorkflowLinkErrorMessage(enmLinkError, idiItem.ItemType, m_App);
                                if(sErrorMessage.Length == 0)
                                {//No error message means that no error occurred.
                                    sErrorMessage = "NoError";
                                }
                                System.Diagnostics.Trace.WriteLine(String.Format("Workflow {0} started on item {1} with outcome {2}", sWorkflowKey, sItemKey, sErrorMessage));

                                idiItem.ClearWorkflowSingleton();
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("Item already has a workflow which does not allow to start a new workflow in parallel");
                            }
                        }
                        else
                        {
							System.Diagnostics.Trace.WriteLine("Invalid parameters " + this.Parameters);
						}
					}
					else
					{
						System.Diagnostics.Trace.WriteLine("Invalid parameters " + this.Parameters);
					}
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			this.StatusPercentage = 100;
			this.StatusText = "DONE";
			this.Done = true;
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_STARTWORKFLOW");
		}
	}
}
