/*
 * Recycles the IIS application pools that serve an admin site and its matching aspx site. Work
 * takes the admin site path from the second '|'-separated field of Parameters and derives the aspx
 * path by replacing "/admin" with "/aspx". It looks up each path's pool through IISManager and
 * recycles each distinct pool, pausing after each one. It leaves progress, an output action and
 * output text for the host. With no pool it sets REMOVEPROCESS, and on success CLOSEANDINFORM with
 * a refresh message. On an exception it adds CLOSEME=1 and a failure text.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.Generic;

namespace Dorneno.BackgroundServices
{
    public class DornenoBackgroundProcessApplicationPool : DornenoBackgroundProcess
    {
        public DornenoBackgroundProcessApplicationPool()
            : base(false)
        {
            m_App = CreateDornenoApp(GetName());
        }

        public override void Work()
        {
            try
            {
                SetStartTime();

                Trace.WriteLine("DornenoBackgroundProcessApplicationPool: Started work method.");

                // When the app is missing or Parameters is empty nothing is done, but finally
                // still sets Done.
                if ((m_App != null) && (Parameters.Length > 0))
                {
                    // The user is optional here; user data is only loaded when a name is given.
                    if (User.Length > 0)
                        m_App.User.LoadUserData(User);

                    string[] arrParams = Parameters.Split('|');
                    // Only the second field is used, and any other field is ignored. With fewer
                    // than two fields the method does nothing.
                    if (arrParams.Length >= 2)
                    {
                        string sAdminSiteName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(arrParams[1]);
                        // For example ".../site/admin" becomes ".../site/aspx". A path without
                        // "/admin" stays the same, and GetApplicationPoolNames then drops the
                        // repeated pool.
                        string sAspxSiteName = sAdminSiteName.Replace("/admin", "/aspx");

                        using (IISManager iis = new IISManager())
                        {
                            if (iis != null)
                            {
                                int iNumberOfApplicationPools = 0;
                                string[] sApplicationPoolNames = GetApplicationPoolNames(iis, sAdminSiteName, sAspxSiteName);

                                iNumberOfApplicationPools = sApplicationPoolNames.Length;
                                if (iNumberOfApplicationPools == 0)
                                {
                                    SetProgress(50, "APPLICATIONPOOL_NOPOOL");

                                    //Give treeview the time to update
                                    System.Threading.Thread.Sleep(2 * 1000);
                                    OutputAction = @"REMOVEPROCESS";
                                }
                                else
                                {
                                    // Pool names are read before connecting, and Connect is only
                                    // called when there is something to recycle.
                                    iis.Connect();

                                    // Built once before the loop, so %1 is the original pool count
                                    // and %2 the comma-joined names, e.g. "2" and "PoolA, PoolB".
                                    string sTranslatedMessage = m_App.LoadString("APPLICATIONPOOL_POOL_FOUND").Replace("%1", iNumberOfApplicationPools.ToString()).Replace("%2", string.Join(", ", sApplicationPoolNames));

                                    foreach (string sApplicationPoolName in sApplicationPoolNames)
                                    {
                                        // GetApplicationPoolNames already drops empty names, so
                                        // this is a second guard.
                                        if (sApplicationPoolName.Length > 0)
                                        {
                                            iis.RecycleApplicationPool(sApplicationPoolName);

                                            if (iNumberOfApplicationPools > 0)
                                            {
                                                // SetProgress assigns rather than adds, so the bar
                                                // shows this value itself. With two pools it shows
                                                // 33 (100/3), then 50 (100/2 after the countdown),
                                                // then 100 after the loop.
                                                int iIncrementPerIteration = 100 / (iNumberOfApplicationPools + 1);
                                                SetProgress(iIncrementPerIteration, sTranslatedMessage);
                                                iNumberOfApplicationPools--;
                                            }

                                            Trace.WriteLine("DornenoBackgroundProcessApplicationPool: Recycled " + sApplicationPoolName);

                                            //Sleep for 5 seconds so the the application pool is done recycling
                                            System.Threading.Thread.Sleep(5 * 1000);
                                        }
                                    }

                                    OutputAction = @"CLOSEANDINFORM";
                                    Output = m_App.LoadString("APPLICATIONPOOL_REFRESH");
                                }
                                SetProgress(100, @"DONE");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the status also carries CLOSEME=1, progress jumps to 100 with
                // the translated failure text, and OutputAction keeps whatever value it had.
                StatusAdditionalInfo = @"CLOSEME=1";
                SetProgress(100, m_App.LoadString("APPLICATIONPOOL_FAILED"));
                Trace.WriteLine(ex);
            }
            finally
            {
                Done = true;
                Trace.WriteLine("DornenoBackgroundProcessApplicationPool: End work method.");
            }
        }

        public override string GetName() { return @"BACKGROUNDSERVICE_APPLICATIONPOOL"; }

        /// <summary>
        /// Sets an absolute percentage and the status text; nothing accumulates between calls.
        /// </summary>
        private void SetProgress(int iProgress, string sStatus)
        {
            this.StatusPercentage = iProgress;
            this.StatusText = sStatus;
        }

        /// <summary>
        /// Returns zero, one or two distinct, non-empty pool names, with the admin pool first. A
        /// lookup that throws is logged, and the names found before it are still returned, so a
        /// failing aspx lookup still leaves the admin pool.
        /// </summary>
        private string[] GetApplicationPoolNames(IISManager iis, string sAdminSitePath, string sAspxSitePath)
        {
            List<string> lstPoolNames = new List<string>();

            try
            {
                string sAppPoolName = iis.GetAppPoolName(sAdminSitePath);
                if (!string.IsNullOrEmpty(sAppPoolName))
                {
                    lstPoolNames.Add(sAppPoolName);
                }

                sAppPoolName = iis.GetAppPoolName(sAspxSitePath);
                if (!string.IsNullOrEmpty(sAppPoolName) && !lstPoolNames.Contains(sAppPoolName))
                {
                    lstPoolNames.Add(sAppPoolName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lstPoolNames.ToArray();
        }
    }
}
