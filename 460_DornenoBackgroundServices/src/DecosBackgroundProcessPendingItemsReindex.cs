/*
 * Writes a REINDEXPENDINGITEMS audit record, then runs five workflow recalculations in a fixed
 * order. A status text key is set before each step, and a fixed percentage (5, 25, 45, 55, 100)
 * after it.
 */
using System;
using System.Diagnostics;

namespace Dorneno.BackgroundServices
{
    public class DecosBackgroundProcessPendingItemsReindex : DornenoBackgroundProcess
    {
        public override void Work()
        {
            try
            {
                this.SetStartTime();

                m_App = this.CreateDornenoApp(this.GetName());
                m_App.User.LoadUserData(this.User);
                m_App.Audit.Data.WriteAuditRecord(
                    "REINDEXPENDINGITEMS", String.Empty);

                this.StatusText = "BACKGROUNDSERVICE_PENDINGITEMS_ACTIONTYPES";
                m_App.WorkFlow.RecalcActionTypes();

                // The percentages are fixed milestones rather than measured progress; a step that
                // throws leaves the last milestone reached in place.
                this.StatusPercentage = 5;

                this.StatusText = "BACKGROUNDSERVICE_PENDINGITEMS_ACTIVITYACTIONS";
                m_App.WorkFlow.RecalcActivityActions();

                this.StatusPercentage = 25;

                this.StatusText = "BACKGROUNDSERVICE_PENDINGITEMS_ACTIVITYHANDLERS";
                m_App.WorkFlow.RecalcActivityHandlers();

                this.StatusPercentage = 45;

                this.StatusText = "BACKGROUNDSERVICE_PENDINGITEMS_ITEMREF";
                m_App.WorkFlow.RecalcItemReferences();

                this.StatusPercentage = 55;

                this.StatusText = "BACKGROUNDSERVICE_PENDINGITEMS_USERANDUSERROLESACTIVITIES";
                m_App.WorkFlow.RecalAndReindexPendingItemActivityForUserAndUserRoles();

                this.StatusPercentage = 100;
                this.Done = true;
                this.StatusText = "DONE";
            }
            catch (Exception ex)
            {
                // A failing step stops all remaining ones; the job is marked done with the
                // exception message as its status.
                Trace.WriteLine(ex);
                this.Done = true;
                this.StatusText = ex.Message;
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_PENDINGITEMS";
        }
    }
}
