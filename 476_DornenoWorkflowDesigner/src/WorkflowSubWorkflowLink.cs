/*
 * Models a designer link that points to a sub-workflow inside a book, and keeps it in sync with
 * the columns of its backing link item. Load reads the book key from TEXT2 and derives the display
 * name and book type from it. It then resolves the workflow key in TEXT1 to the latest instance
 * through the archive lookup, and pulls that instance's name and decision table key. Commit
 * reverses part of this: after the base commit succeeds, it writes the instance key, book key and
 * name back and marks the linked item type. Book type is never stored by Load directly; it is
 * recomputed by a web service call every time BookKey is assigned.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using Dorneno.Shared;
using Dorneno.Workflow.Designer.Interfaces;
using GaltaNiaWorkFlow = Dorneno.GaltaNias.OGaltaNiaWorkFlow;

namespace Dorneno.Workflow.Designer
{
    [DataContract]
    public class WorkflowSubWorkflowLink : WorkflowDecisionLink, IWorkflowSubWorkflowLink
    {

        #region Constructor

        public WorkflowSubWorkflowLink()
            : base()
        {
            LinkType = LinkTypes.SubWorkflowDecision;
        }

        public WorkflowSubWorkflowLink(IGaltaNiaWFLink diWFLink)
            : base(diWFLink)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// The getter always reports SubWorkflowDecision, and the setter ignores the incoming value
        /// and pins the base to the same type, so no assignment can turn this link into another
        /// kind.
        /// </summary>
        public override LinkTypes LinkType
        {
            get { return LinkTypes.SubWorkflowDecision; }
            set { base.LinkType = LinkTypes.SubWorkflowDecision; }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override WFLinkAction LinkAction
        {
            get { return base.LinkAction; }
            set { base.LinkAction = value; }
        }

        private string m_sBookKey = string.Empty;
        private string m_sBookType = string.Empty;
        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "BOOKTYPE", "BookKey")]
        [PropertyOrder(1)]
        [System.ComponentModel.Category("DEFAULTCATEGORY")] // This is needed, because a property has to have a category otherwise it will show nothing in the properties window!!!!!!!!!!!!!!!!!!!
        public string BookType
        {
            // The lookup runs only when the field is null; with the string.Empty initial value,
            // the getter returns the cached text until something assigns null.
            get
            {
                if (m_sBookType == null)
                {
                    m_sBookType = WebServiceCallProperties.GetBookType(m_sBookKey, "CASES", "FOLDER");
                }

                return m_sBookType;
            }

            set { m_sBookType = value; }
        }

        private string m_sBookName = string.Empty;
        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "BOOKS|", "BookName")]
        [System.ComponentModel.Category("DEFAULTCATEGORY")] // This is needed, because a property has to have a category otherwise it will show nothing in the properties window!!!!!!!!!!!!!!!!!!!
        [CategoryOrder(1)]
        [PropertyOrder(2)]
        public string BookKey
        {
            get { return m_sBookKey; }
            // Assigning the key immediately re-queries the book type for it, so BookType always
            // follows the last key set, including the one set during Load.
            set {
                m_sBookKey = value;
                BookType = WebServiceCallProperties.GetBookType(m_sBookKey, "CASES", "FOLDER");
            }
        }


        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string BookName
        {
            get { return m_sBookName; }
            private set { m_sBookName = value; }
        }

        private string m_sSubWFName = string.Empty;
        private string m_sSubWFItemKey = string.Empty;
        [DataMember]
        [PropertyEditor(EditorType.DropDownEditor, "", "SubWorkflowName")]
        [System.ComponentModel.Category("DEFAULTCATEGORY")] // This is needed, because a property has to have a category otherwise it will show nothing in the properties window!!!!!!!!!!!!!!!!!!!
        [PropertyOrder(3)]
        public string SubWorkflowItemKey
        {
            get { return m_sSubWFItemKey; }
            set { m_sSubWFItemKey = value; }
        }

        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string SubWorkflowName
        {
            get { return m_sSubWFName; }
            private set { m_sSubWFName = value; }
        }

        private String m_sDecisionTableKey = String.Empty;
        [DataMember]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string DecisionTableKey
        {
            get { return m_sDecisionTableKey; }
            private set { m_sDecisionTableKey = value; }
        }

        public override string DesignerDescription
        {
            get { return base.DesignerDescription; }
            set { base.DesignerDescription = value; }
        }

        public override string DesignerSubDescription
        {
            get { return base.DesignerSubDescription; }
            set { base.DesignerSubDescription = value; }
        }


        #endregion

        #region Implemenation

        #region Load and Commit

        /// <summary>
        /// Base data is loaded first so that LinkItem is available; any failure is traced and
        /// swallowed, leaving the properties as far as they got.
        /// </summary>
        public override void Load()
        {
            try
            {
                base.Load();
                // Load custom data
                if (LinkItem != null && LinkItem.Exists)
                {
                    // Going through the BookKey setter rather than the field is what triggers the
                    // BookType lookup for the stored key.
                    BookKey = DornenoGlobal.ConvertNullAndTrim(LinkItem.ItemDataRow["TEXT2"]);
                    BookName = QuanoBexGlobal.Application.Item.BookName(BookKey);
                    // TEXT1 holds a workflow key that is mapped to the latest instance key; Commit
                    // later writes SubWorkflowItemKey back to TEXT1, so a save stores the resolved
                    // instance key.
                    string sLatestWFInstanceKey = QuanoBexGlobal.Application.WorkFlow.GetLatestWorkflowFromArchived(DornenoGlobal.ConvertNullAndTrim(LinkItem.ItemDataRow["TEXT1"]));

                    // When no instance is found, SubWorkflowItemKey, SubWorkflowName and
                    // DecisionTableKey keep their previous values.
                    if (!String.IsNullOrEmpty(sLatestWFInstanceKey))
                    {
                        IGaltaNiaWorkFlow wfiItem = new GaltaNiaWorkFlow(sLatestWFInstanceKey, QuanoBexGlobal.Application);
                        SubWorkflowItemKey = sLatestWFInstanceKey;
                        SubWorkflowName = DornenoGlobal.ConvertNullAndTrim(wfiItem.ItemDataRow["SUBJECT1"]);
                        DecisionTableKey = DornenoGlobal.ConvertNullAndTrim(wfiItem.ItemDataRow["DEPARTMENT"]);
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Returns true only when the base commit succeeds and the link item commit completes
        /// without an exception; exceptions are traced and yield false.
        /// </summary>
        public override bool Commit()
        {
            bool bRetVal = false;
            try
            {
                if (Commit(true))
                {
                    // With an empty book key, the sub-workflow columns are left untouched, yet the
                    // item type and the commit below still go through.
                    if (!String.IsNullOrEmpty(BookKey))
                    {
                        LinkItem.ItemDataRow["TEXT1"] = SubWorkflowItemKey;
                        LinkItem.ItemDataRow["TEXT2"] = BookKey;
                        LinkItem.ItemDataRow["SUBJECT1"] = SubWorkflowName;
                    }
                    LinkItem.ItemDataRow["ITEMTYPE_KEY2"] = "WORKFLOWINSTANCE";
                    LinkItem.Commit();
                    bRetVal = true;
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
        #endregion

        #endregion
    }

}
