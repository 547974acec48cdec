/*
 * Immutable event data that carries a progress value and the I/O action it belongs to; the
 * constructor fixes both and read-only properties expose them.
 */
using Dorneno.EldeTra.Interfaces;
using System;

namespace Dorneno.EldeTra
{
    public class IOProgressChangedEventArgs : EventArgs, IDbFileStorageIOProgressChangedEventArgs
    {
        private readonly int                              m_iProgress;
        private readonly IOProgressAction                 m_iopsState;

        public int Progress
        {
            get
            {
                return m_iProgress;
            }
        }

        public IOProgressAction Action
        {
            get
            {
                return m_iopsState;
            }
        }

        /// <summary>
        /// Both values are stored as given, with no range check on iProgress.
        /// </summary>
        public IOProgressChangedEventArgs(int iProgress, IOProgressAction iopsState)
        {
            m_iProgress = iProgress;
            m_iopsState = iopsState;
        }
    }
}
