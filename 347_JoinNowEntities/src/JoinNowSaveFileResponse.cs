/*
 * Returns a saved file's two keys, its local path and an integer dialog result. Both keys are
 * backed by fields that start as String.Empty, so they read as empty rather than null until set.
 */
using System;

namespace JoinNow.Entities
{
    public class JoinNowSaveFileResponse
    {
        private string m_sFileKey = String.Empty;
        private string m_sOdmaFileKey = String.Empty;

        public string FileKey
        {
            get
            {
                return m_sFileKey;
            }
            set
            {
                m_sFileKey = value;
            }
        }

        public string LocalFilePath { get; set; }
        public int DialogResult { get; set; }

        public string OdmaFileKey
        {
            get
            {
                return m_sOdmaFileKey;
            }
            set
            {
                m_sOdmaFileKey = value;
            }
        }
    }
}
