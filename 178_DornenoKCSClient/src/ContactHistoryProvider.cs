/*
 * Converts the contact history from an IKcsDataProvider, which arrives as a DataSet, into a list
 * of KcsNote objects. Get fetches the data and passes it to ToNotes, which reads each row of the
 * item table and keeps only rows that have a title. An exception from the fetch or the conversion
 * is traced and makes Get return null, while absent data gives an empty list.
 */
namespace Dorneno.KCS.Client
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    public class ContactHistoryProvider
    {
        private readonly IKcsDataProvider m_oKcsDataProvider;

        public ContactHistoryProvider(IKcsDataProvider oKcsDataProvider)
        {
            m_oKcsDataProvider = oKcsDataProvider;
        }

        /// <summary>
        /// Returns null only when an exception is thrown, such as the ArgumentNullException the
        /// provider throws for an empty identifier; a null DataSet from the provider still gives an
        /// empty list.
        /// </summary>
        public List<KcsNote> Get(string sIdentifier, string sCollectionId, string sEntityType)
        {
            List<KcsNote> kcsNotes = null;
            try
            {
                DataSet dsCotactHistory = m_oKcsDataProvider.Get(sIdentifier, sCollectionId, sEntityType);
                kcsNotes = ToNotes(dsCotactHistory);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return kcsNotes;
        }

        private List<KcsNote> ToNotes(DataSet dsCotactHistory)
        {
            List<KcsNote> notes = new List<KcsNote>();

            // Each check covers one missing level, so a null DataSet or one with no item table
            // gives an empty list.
            if (dsCotactHistory != null && dsCotactHistory.Tables["item"] != null && dsCotactHistory.Tables["item"].Rows != null)
            {
                foreach (DataRow r in dsCotactHistory.Tables["item"].Rows)
                {
                    var question = DornenoGlobal.ConvertNullAndTrim(r["title"]);
                    // Rows with an empty title are skipped, so the title is the one field every
                    // note must have.
                    if (!string.IsNullOrEmpty(question))
                    {
                        var note = new KcsNote();
                        // If parsing fails, date is left as DateTime.MinValue and the note is
                        // still added.
                        DateTime.TryParse(r["contactStartDate"].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date);
                        note.Date = date;
                        note.Question = question;
                        note.Answer = DornenoGlobal.ConvertNullAndTrim(r["description"]);
                        // Unlike the remark columns, these columns are read without a Contains
                        // check; a missing one makes the indexer throw, and Get catches that.
                        note.UserName = r["employeeUsername"].ToString();
                        note.Link = r["link"].ToString();

                        if (r.Table.Columns.Contains("questionremark"))
                        {
                            note.QuestionRemark = DornenoGlobal.ConvertNullAndTrim(r["questionremark"]);
                        }

                        if (r.Table.Columns.Contains("answerremark"))
                        {
                            note.AnswerRemark = DornenoGlobal.ConvertNullAndTrim(r["answerremark"]);
                        }

                        notes.Add(note);
                    }
                }
            }

            return notes;
        }
    }
}
