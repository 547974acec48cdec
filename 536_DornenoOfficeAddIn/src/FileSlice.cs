using System;
using System.Diagnostics;
using System.Text;
using Dorneno.DornenoApp;

namespace Dorneno.Office.AddIn
{
    /// <summary>
    /// The slices of a file the add-in uploads for a message (FileSliceRequest), kept as the global
    /// memos FILESLICE_&lt;hash of the id&gt;_&lt;slice&gt;, slices numbered from 0.
    /// </summary>
    public class FileSlice : IDisposable
    {
        private App m_App;
        private readonly string m_sName;

        public FileSlice(App app, string sId)
        {
            m_App = app;
            m_sName = "FILESLICE_" + Config.Hash(sId) + "_";
        }

        public void Dispose()
        {
            m_App = null;
        }

        /// <summary>
        /// The slices' text joined when all iCount slices are there; false (and no text) while one
        /// is missing. iErrorCount counts the slices that could not be read.
        /// </summary>
        public bool TryGetTextFromSlices(int iCount, out StringBuilder sb, out int iErrorCount)
        {
            sb = null;
            iErrorCount = 0;
            StringBuilder sbText = new StringBuilder();
            bool bComplete = iCount > 0;
            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    string s = m_App.Config.GetGlobalMemo(m_sName + i, true);
                    if (string.IsNullOrEmpty(s))
                        bComplete = false;
                    else
                        sbText.Append(s);
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                    iErrorCount++;
                    bComplete = false;
                }
            }
            if (bComplete)
                sb = sbText;
            return bComplete;
        }

        /// <summary>Deletes the slices, from the first until one is missing.</summary>
        public void RemoveSlices()
        {
            for (int i = 0; m_App.Config.GetGlobalMemo(m_sName + i, true).Length > 0; i++)
            {
                m_App.Config.DeleteGlobalMemo(m_sName + i);
            }
        }
    }
}
