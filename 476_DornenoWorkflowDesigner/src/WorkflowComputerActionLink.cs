/*
 * Represents a workflow link that runs a computer action and keeps its settings in a Properties
 * object whose concrete type follows the call method and, for standard actions, the chosen action.
 * The CallMethodType and StandardAction setters swap Properties to the matching type, and
 * StandardAction takes effect only while CallMethodType is StandardAction, so the call method must
 * be set first. Load maps the numeric WEBCALL_TYPE code in the link item's XML to these two values
 * and then fills Properties from the same XML. Commit appends Properties as XML to the item's memo
 * after the base commit.
 */
using System;
using System.Xml;
using System.ComponentModel;

using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.Workflow.Designer.Interfaces;

using System.Runtime.Serialization;
using System.Diagnostics;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// The known types let serialization carry whichever Properties subclass is in use, and
    /// IsReference preserves object references.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    [KnownType(typeof(ComputerActionProperties))]
    [KnownType(typeof(WebServiceCallProperties))]
    [KnownType(typeof(CreateMergeFileProperies))]
    [KnownType(typeof(ChangeSingleFieldProperties))]
    [KnownType(typeof(CreateHTMLEmailProperties))]
    [KnownType(typeof(CreateItemAndStartWorkflowProperties))]
    public class WorkflowComputerActionLink : WorkflowLink, IWorkflowComputerActionLink
    {
        private StandardActionTypes       m_StdActionType;
        private ComputerActionCallMethods m_CallMethodType;
        private ComputerActionProperties  m_Properties = new ComputerActionProperties();

        /// <summary>
        /// With the call method set to Default, the StandardAction setter does not store its value
        /// here, and Properties stays a plain ComputerActionProperties.
        /// </summary>
        public WorkflowComputerActionLink()
        {
            LinkType         = LinkTypes.ComputerAction;
            CallMethodType   = ComputerActionCallMethods.Default;
            StandardAction   = StandardActionTypes.CreateMergeFile;
            LinkAction.Supported = true;   
        }

        public WorkflowComputerActionLink(IGaltaNiaWFLink diWFLink)
            : base(diWFLink)
        {
        }

        /// <summary>
        /// Always reports ComputerAction; the setter ignores the value passed.
        /// </summary>
        public override LinkTypes LinkType
        {
            get
            {
                return LinkTypes.ComputerAction;
            }
            set
            {
                base.LinkType = LinkTypes.ComputerAction;
            }
        }

        [DataMemberAttribute(IsRequired = false)]
        [Browsable(false)]
        public StandardActionTypes StandardAction
        {
            get
            {
                return m_StdActionType;
            }
            // Values are stored only while CallMethodType is StandardAction. Properties is
            // replaced only when it is not already of the needed type, and a subclass also counts,
            // so choosing the same action again keeps its settings. Any action type not listed
            // gets WebServiceCallProperties.
            set
            {
                if (CallMethodType == ComputerActionCallMethods.StandardAction)
                {
                    m_StdActionType = value;
                    switch (value)
                    {
                        case StandardActionTypes.CreateMergeFile:
                            if (Properties is CreateMergeFileProperies == false)
                                Properties = new CreateMergeFileProperies();
                            break;

                        case StandardActionTypes.CreateHTMLEmailing:
                            if (Properties is CreateHTMLEmailProperties == false)
                                Properties = new CreateHTMLEmailProperties();
                            break;

                        case StandardActionTypes.ChangeSingleFieldValue:
                            if (Properties is ChangeSingleFieldProperties == false)
                                Properties = new ChangeSingleFieldProperties();
                            break;

                        case StandardActionTypes.CreateItemAndStartWorkflow:
                            if (Properties is CreateItemAndStartWorkflowProperties == false)
                                Properties = new CreateItemAndStartWorkflowProperties();
                            break;

                        default:
                            if (Properties is WebServiceCallProperties == false)
                                Properties = new WebServiceCallProperties();

                            break;
                    }
                }
            }
        }

        [DataMemberAttribute]
        [Browsable(false)]
        public ComputerActionCallMethods CallMethodType
        {
            get
            {
                return m_CallMethodType;
            }
            // Default and Website need exactly ComputerActionProperties, and WebService exactly
            // WebServiceCallProperties. The exact type check replaces a subclass instance, such as
            // a standard action's properties. StandardAction leaves Properties unchanged until
            // StandardAction is assigned, and a null Properties is never replaced.
            set
            {
                m_CallMethodType = value;
                switch (m_CallMethodType)
                {
                    case ComputerActionCallMethods.Default:
                        if (Properties != null && Properties.GetType() != typeof(ComputerActionProperties))
                        {
                            Properties = new ComputerActionProperties();
                        }
                        break;

                    case ComputerActionCallMethods.Website:
                        if (Properties != null && Properties.GetType() != typeof(ComputerActionProperties))
                        {
                            Properties = new ComputerActionProperties();
                        }
                        break;

                    case ComputerActionCallMethods.WebService:
                        if (Properties != null && Properties.GetType() != typeof(WebServiceCallProperties))
                        {
                            Properties = new WebServiceCallProperties();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        [DataMemberAttribute]
        [Category("COMPUTERACTION")]
        [CategoryOrder(3)]
        [PropertyEditor(EditorType.ComputerActionEditor, new string[] { })]        
        public ComputerActionProperties Properties
        {
            get
            {
                return m_Properties;
            }
            set
            {
                m_Properties = value;
            }
        }

        public override String DesignerDescription
        {
            get
            {
                return base.DesignerDescription;
            }
            set
            {
                base.DesignerDescription = value;
            }
        }

        public override String DesignerSubDescription
        {
            // Filled on first read from the link item's action code name when it is empty and an
            // action code key is set; the getter stores the value through the setter, so later
            // reads return the stored text.
            get
            {
                if(String.IsNullOrEmpty(base.DesignerSubDescription) && LinkAction != null && !String.IsNullOrEmpty(LinkAction.ActionCodeKey))
                {
                    DesignerSubDescription = base.LinkItem.ActionCodeName;
                }
                return base.DesignerSubDescription;
            }
            set
            {
                base.DesignerSubDescription = value;
            }
        }



        /// <summary>
        /// Returns true only when the base commit succeeds, the link item exists and Properties
        /// produces non-empty XML for the current call method; that XML is appended to the item's
        /// memo.
        /// </summary>
        public override bool Commit()
        {
            bool bResult = false;
            try
            {
                if (base.Commit() && LinkItem != null && LinkItem.Exists)
                {

                    String sXmlData = Properties.ToXML(CallMethodType);                    
                    if (!String.IsNullOrEmpty(sXmlData))
                    {
                        QuanoBexGlobal.Application.Item.AppendXmlDataInToMemo(LinkItem.ItemKey,sXmlData);
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;

        }

        public override void Load()
        {
            try
            {
                // The base data is loaded first, and the rest reads the link item's XML data.
                base.Load();

                   if (LinkItem != null && LinkItem.Exists)
                   {                       
                       String sXmlData = LinkItem.XmlData;

                       if (!String.IsNullOrEmpty(sXmlData))
                       {
                           XmlDocument xmlData = new XmlDocument();
                           xmlData.LoadXml(sXmlData);
                           
                           if(DornenoGlobal.IsXMLDocumentNullOrEmpty(xmlData) == false)
                           {

                             // WEBCALL_TYPE is read as a direct child of the root; when it is
                             // missing or not positive, the call method stays as it is and
                             // Properties is not read.
                             XmlNode xmlCallType = xmlData.DocumentElement.SelectSingleNode("WEBCALL_TYPE");
                             int iCallType = -1;

                             if (xmlCallType != null)
                             {
                                 iCallType = DornenoGlobal.ConvertNullToInt32(xmlCallType.InnerText);
                             }

                             if (iCallType > 0)
                             {
                                 // Codes 1 and 2 select Website and WebService, 3 and 4 a merge
                                 // file, and 5 and 6 an HTML email, where 4 and 6 also turn on
                                 // CreateNewItem. Code 7 selects a single field change and 8
                                 // creating an item and starting a workflow. Any other positive
                                 // code leaves the call method unchanged but still reads
                                 // Properties.
                                 switch (iCallType)
                                 {
                                     case 1:
                                         {
                                             CallMethodType = ComputerActionCallMethods.Website;
                                             break;
                                         }
                                     case 2:
                                         {
                                             CallMethodType = ComputerActionCallMethods.WebService;
                                             break;
                                         }

                                     case 3:
                                     case 4:
                                         {
                                             // The call method is set first so that the
                                             // StandardAction setter accepts the value and
                                             // replaces Properties with the matching type, which
                                             // makes the cast below succeed.
                                             CallMethodType = ComputerActionCallMethods.StandardAction;
                                             StandardAction = StandardActionTypes.CreateMergeFile;

                                             if (iCallType == 4)
                                                 (Properties as CreateMergeFileProperies).CreateNewItem = true;

                                             break;
                                         }

                                     case 5:
                                     case 6:
                                         {
                                             CallMethodType = ComputerActionCallMethods.StandardAction;
                                             StandardAction = StandardActionTypes.CreateHTMLEmailing;

                                             if (iCallType == 6)
                                                 (Properties as CreateHTMLEmailProperties).CreateNewItem = true;
                                             break;

                                         }


                                     case 7:
                                         {
                                             CallMethodType = ComputerActionCallMethods.StandardAction;
                                             StandardAction = StandardActionTypes.ChangeSingleFieldValue;
                                             break;

                                         }

                                     case 8:
                                         {
                                             CallMethodType = ComputerActionCallMethods.StandardAction;
                                             StandardAction = StandardActionTypes.CreateItemAndStartWorkflow;
                                             break;
                                         }
                                 }
                                 // Runs after the type switches, so the XML fills the Properties
                                 // object that matches the code.
                                 Properties.FromXML(xmlData);
                             }                           
                           }
                       }
                    }                
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Re-reads the item's XML into the current Properties without base.Load or the
        /// WEBCALL_TYPE mapping, so Properties must already be of the right type; failures are only
        /// traced.
        /// </summary>
        public void LoadProperties()
        {
            try
            {
                if (LinkItem != null && LinkItem.Exists)
                {
                    String sXmlData = LinkItem.XmlData;

                    if (!String.IsNullOrEmpty(sXmlData))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        xmlData.LoadXml(sXmlData);

                        Properties.FromXML(xmlData);                                        
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }            
        }
    }
}
