/*
 * Finds runs of items under a parent whose chosen fields match, and stores them as groups of
 * likely duplicates for a merge. Work reads PARENTKEY, BOOKTYPE and the FIELDS nodes from a
 * FILTERCONDITION element. It loads the parent's items of that type, keeping only rows where each
 * field is not null and sorting them by those fields, then compares each row with the next one on
 * a prefix of each field. Consecutive matching rows are collected in a Hashtable keyed by the
 * first item of the run, with the later keys joined by '|'. SaveSelectedItemKeys turns that table
 * into DUPLICATES XML and stores it as a global memo for the current user, and
 * OnCreateReportProgressChanged marks the process done on MATCHING_COMPLETED.
 */
using System;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Text;
using System.Xml;
using System.Collections;
using System.Data;

namespace Dorneno.BackgroundServices
{
    public class DornenoBackgroundProcessMergeItemGeneration : DornenoBackgroundProcess
    {
        public DornenoBackgroundProcessMergeItemGeneration() : base(false) { }

        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {
                SetStartTime();
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);


                //Haal het filter op uit de doorgegeven Parameter.
                XmlDocument pXmlParameters = DornenoGlobal.CreateXmlDocument(Parameters, true, true);

                StringBuilder oFields = new StringBuilder();
                Hashtable ht = new Hashtable();


                DataSet dsFilenames = new DataSet();

                DataRow dr, drNew;

                string sField = string.Empty;
                string sValue = string.Empty;
                string sValueNext = string.Empty;

                bool fFilter = false;
                bool fFilterNext = false;
                bool fFilterNextDup = false;

                int iLength = 0;

                string sItemKeyBase = string.Empty;




                // Select the filter nodes...
                //
                XmlNode oNode = pXmlParameters.SelectSingleNode("//ROOT//FILTERCONDITION");

                string sParentKey = oNode.Attributes["PARENTKEY"].Value;
                string sBookType = oNode.Attributes["BOOKTYPE"].Value;


                

                // Each non-empty FIELDS entry adds an IS NOT NULL condition on m_di before
                // SetItemFromParent loads the rows.
                m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_App);

                foreach (XmlNode oChildNode in oNode.ChildNodes)
                {
                    if (String.Compare(oChildNode.Name, "FIELDS", true) == 0)
                    {
                        sField = DornenoGlobal.ConvertNullAndTrim(oChildNode.InnerText);

                        if (sField.Length > 0)
                        {
                            // Every field is prefixed with a comma, and Substring(1) drops the
                            // first one. For example, TITLE and AUTHOR become ",TITLE,AUTHOR" and
                            // then the order "TITLE,AUTHOR". Sorting places equal values next to
                            // each other, which the row-to-next comparison relies on.
                            oFields.Append("," + sField);
                            m_di.Filter.AddFilter(sField, " IS NOT NULL");
                        }
                    }
                }

                sField = oFields.ToString();

                if (sField.Length > 0 && sBookType.Length > 0)
                {

                    m_di.OrderBy = sField.Substring(1);
                    m_di.SetItemFromParent(sBookType);
                    dsFilenames = m_di.ItemDataSet;

                    OnCreateReportProgressChanged(20, "MATCHING_STARTED");

                    if (dsFilenames.Tables.Count > 0 && dsFilenames.Tables["ITEM"].Rows.Count > 0)
                    {
                        // The loop stops at the second-to-last row so that row i + 1 always
                        // exists; a single row gives no iterations.
                        for (int i = 0; i <= dsFilenames.Tables["ITEM"].Rows.Count - 2; i++)
                        {

                            // fFilterNextDup carries the previous pair's final fFilterNext. A
                            // matching pair extends the current group when that value is true, and
                            // starts a new group otherwise.
                            fFilterNextDup = fFilterNext;
                            fFilterNext = true;
                            fFilter = false;


                            dr = dsFilenames.Tables["ITEM"].Rows[i];
                            drNew = dsFilenames.Tables["ITEM"].Rows[i + 1];

                            foreach (XmlNode oChildNode in oNode.ChildNodes)
                            {
                                if (String.Compare(oChildNode.Name, "FIELDS", true) == 0)
                                {
                                    sField = DornenoGlobal.ConvertNullAndTrim(oChildNode.InnerText);

                                    // Each FIELDS node with text must have a LENGTH attribute;
                                    // without one, .Value throws and the outer catch ends the
                                    // process.
                                    if (sField.Length > 0)
                                        iLength = DornenoGlobal.ConvertNullToInt32(oChildNode.Attributes["LENGTH"].Value);


                                    if (sField.Length > 0)
                                    {
                                        sValue = DornenoGlobal.ConvertNullAndTrim(dr[sField]);

                                        // A LENGTH of 9999 compares the whole current value. When
                                        // that value is empty the length becomes 0, which goes to
                                        // the else branch and rules the pair out.
                                        if(iLength == 9999){
                                            iLength = sValue.Length;
                                        }
                                        
                                        if (iLength > 0)
                                        {
                                            if (sValue.Length > 0)
                                                sValue = sValue.Substring(0, GetComparableLength(sValue, iLength));

                                            sValueNext = DornenoGlobal.ConvertNullAndTrim(drNew[sField]);

                                            if (sValueNext.Length > 0)
                                                sValueNext = sValueNext.Substring(0, GetComparableLength(sValueNext, iLength));

                                            // The first field that differs sets fFilterNext to
                                            // false, and the fields after it are no longer
                                            // compared. A field that is empty on either side is
                                            // skipped and does not break a match.
                                            if (fFilterNext && sValueNext.Length > 0 && sValue.Length > 0)
                                            {
                                                fFilterNext = false;

                                                if (String.Compare(sValue, sValueNext, true) == 0)
                                                {
                                                    fFilterNext = true;
                                                    fFilter = true;
                                                }
                                            }
                                        }else{
                                            fFilterNext = false;
                                        }
                                    }
                                }
                            }

                            // A pair matches only when at least one field compared equal (the
                            // prefix comparison ignores case) and no field cleared fFilterNext.
                            // For example, rows A, B and C share a value and D differs: (A,B) sets
                            // ht[A] = "B", (B,C) makes it "B|C", and (C,D) adds nothing.
                            if (fFilter & fFilterNext)
                            {
                                if (!fFilterNextDup)
                                {
                                    sItemKeyBase = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                                    ht[sItemKeyBase] = DornenoGlobal.ConvertNullAndTrim(drNew["ITEM_KEY"]);
                                }
                                else
                                {
                                    // Progress moves to 40 and ActionDetail takes the current
                                    // group count only when a run grows to a third item, not when
                                    // a new group starts.
                                    ht[sItemKeyBase] = ht[sItemKeyBase]?.ToString() + "|" + DornenoGlobal.ConvertNullAndTrim(drNew["ITEM_KEY"]);
                                
                                    ActionDetail = DornenoGlobal.ConvertNullAndTrim(ht.Count);

                                    StatusPercentage = 40;

                                    StatusMessage = "ITEMS_MATCHED";

                                    OnCreateReportProgressChanged(StatusPercentage, StatusMessage);
                                }
                            }
                        }
                    }
                }

                // When no groups were found, no memo is written.
                if (ht.Count > 0)
                    SaveSelectedItemKeys(ht);

                // Math.Min caps 100 + 1 at 100, and MATCHING_COMPLETED sets REMOVEPROCESS and
                // Done. This also runs when no fields or no book type were given.
                OnCreateReportProgressChanged(100, "MATCHING_COMPLETED");

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                Done = true;
            }
        }

        /// <summary>
        /// Builds one DUPLICATE element per group. The base key is put first, so the ITEM children
        /// include the base item itself. For example, ht[A] = "B|C" gives DUPLICATE KEY="A"
        /// COUNT="3" with ITEM children A, B and C. The XML is saved as the global memo ADMINMERGE_
        /// plus the user name.
        /// </summary>
        private void SaveSelectedItemKeys(Hashtable htDuplicateKeys)
        {
            try
            {
                XmlDocument oXmlDoc = new XmlDocument();
                XmlNode oDuplicatesNode = oXmlDoc.CreateElement("DUPLICATES");

                if (oDuplicatesNode != null)
                {
                    foreach (object key in htDuplicateKeys.Keys)
                    {

                        string sDuplicateBaseKey = DornenoGlobal.ConvertNullAndTrim(key);
                        string sDuplicateKeys = sDuplicateBaseKey + "|" + DornenoGlobal.ConvertNullAndTrim(htDuplicateKeys[key]);

                        // add to selectionbox
                        if (sDuplicateBaseKey.Length > 0)
                        {
                            XmlNode oDuplicateBaseNode = oXmlDoc.CreateElement("DUPLICATE");

                            XmlAttribute oDuplicateBaseKeyAttribute = oXmlDoc.CreateAttribute("KEY");
                            XmlAttribute oDuplicateBaseCountAttribute = oXmlDoc.CreateAttribute("COUNT");

                            oDuplicateBaseKeyAttribute.Value = sDuplicateBaseKey;


                            string[] arrItemSelected = null;

                            
                            sDuplicateKeys = sDuplicateKeys.Replace("||", "|");
                            if (sDuplicateKeys.IndexOf('|') > 0)
                            {
                                arrItemSelected = sDuplicateKeys.Split('|');
                            
                            }

                            // COUNT is the number of parts after the split, so an empty part still
                            // counts even though the loop below skips it when adding ITEM
                            // elements.
                            oDuplicateBaseCountAttribute.Value = DornenoGlobal.ConvertNullAndTrim(arrItemSelected.Length);

                            oDuplicateBaseNode.Attributes.Append(oDuplicateBaseKeyAttribute);
                            oDuplicateBaseNode.Attributes.Append(oDuplicateBaseCountAttribute);

                            foreach (string item in arrItemSelected)
                            {

                                if (item.Length > 0)
                                {

                                    XmlNode oNodeItem = oXmlDoc.CreateElement("ITEM");
                                    XmlAttribute oKeyAttr = oXmlDoc.CreateAttribute("KEY");

                                    oKeyAttr.Value = DornenoGlobal.ConvertNullAndTrim(item);
                                    oNodeItem.Attributes.Append(oKeyAttr);

                                    oDuplicateBaseNode.AppendChild(oNodeItem);

                                }
                            }

                            oDuplicatesNode.AppendChild(oDuplicateBaseNode);
                        }
                    }


                    oXmlDoc.AppendChild(oDuplicatesNode);

                    // save user selection for later use
                    m_App.Config.SetGlobalMemo("ADMINMERGE_" + m_App.User.UserName, oDuplicatesNode.OuterXml, false);
                    
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }



        /// <summary>
        /// Returns the smaller of the string length and iMaxLength, so Substring never runs past
        /// the end. For example, "Smith" with 3 gives 3 ("Smi"), and with 10 gives 5.
        /// </summary>
        private int GetComparableLength(string sString, int iMaxLength)
        {
            if (sString.Length < iMaxLength)
                return sString.Length;
            else
                return iMaxLength;
        }

        /// <summary>
        /// Event called when the status changes.
        /// </summary>
        /// <param name="iProgress">Percentage of the progress.</param>
        /// <param name="sStatus">The status text.</param>
        private void OnCreateReportProgressChanged(int iProgress, string sStatus)
        {
            DornenoBackgroundProcess.WriteToProfiler("Status Changed: " + DornenoGlobal.ConvertNullAndTrim(iProgress + 1) + " " + sStatus, "OnCreateReportProgressChanged");

            // Adds 1 to the given value, so the call with 20 shows 21, and the call that passes
            // StatusPercentage after it was set to 40 shows 41.
            StatusPercentage = Math.Min(iProgress + 1, 100);
            StatusText = sStatus;

            if (String.Compare("MATCHING_COMPLETED", sStatus, true) == 0)
            {
                OutputAction = "REMOVEPROCESS";
                Done = true;
            }
        }

        public override string GetName()
        {
            return "Merge_Item";
        }

        /// <summary>
        /// The item list of the parent; it is set and used only in Work.
        /// </summary>
        private IGaltaNia m_di;
    }
}
