using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Where a running disposal (destruction list) stands, kept in the background request's
    /// PROGRESS_DATA as "total|current|next item key|confirmed item key", so that a restarted
    /// request resumes where it stopped.
    /// </summary>
    public class DisposalProgressData
    {
        private const char Separator = '|';

        public int TotalRows { get; set; }
        public int CurrentRow { get; set; }
        public string NextItemKey { get; set; }
        public string ConfirmedItemKey { get; set; }

        /// <summary>True while nothing has been recorded (a fresh run).</summary>
        public bool IsEmpty
        {
            get { return TotalRows == 0; }
        }

        /// <summary>The progress saved for the request of that key; empty when there is none.</summary>
        public static DisposalProgressData FromBgRequestKey(App app, string sBgRequestKey)
        {
            BgRequest request = string.IsNullOrEmpty(sBgRequestKey) ? null : BgRequest.FromKey(app, sBgRequestKey);
            return Parse(request == null ? null : request.ProgressData);
        }

        public static DisposalProgressData Parse(string sProgressData)
        {
            var data = new DisposalProgressData();
            string[] parts = (sProgressData ?? string.Empty).Split(Separator);
            if (parts.Length >= 2)
            {
                data.TotalRows = DornenoGlobal.ConvertNullToInt32(parts[0]);
                data.CurrentRow = DornenoGlobal.ConvertNullToInt32(parts[1]);
            }
            if (parts.Length >= 3 && parts[2].Length > 0)
                data.NextItemKey = parts[2];
            if (parts.Length >= 4 && parts[3].Length > 0)
                data.ConfirmedItemKey = parts[3];
            return data;
        }

        /// <summary>
        /// The row to resume at: the row of the next item key; all rows are done when no next key
        /// was saved; the first row when the key is no longer in the table.
        /// </summary>
        public int FindCurrentRowByKey(DataTable dt, int iKeyColumn)
        {
            if (string.IsNullOrEmpty(NextItemKey))
                return dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dt.Rows[i][iKeyColumn]), NextItemKey, true) == 0)
                    return i;
            }
            return 0;
        }

        public override string ToString()
        {
            return string.Join(Separator.ToString(), TotalRows, CurrentRow, NextItemKey ?? string.Empty, ConfirmedItemKey ?? string.Empty);
        }
    }
}
