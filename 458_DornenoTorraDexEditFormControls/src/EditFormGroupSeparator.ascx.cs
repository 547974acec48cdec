/*
 * Renders a collapsible separator that groups edit-form rows. It consists of a ruler image showing
 * the collapsed or expanded state, a hidden field listing the grouped row IDs joined by "|", and
 * an optional label. When there are grouped rows, PreRender registers a client script object. On
 * save, that object scans the current tab's images by their file names and adds a
 * GROUPSEPARATOR_<key> element set to '1' or '0' to the form XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex.EditFormControls
{
    public class EditFormGroupSeparator : EditFormField
    {
        protected System.Web.UI.HtmlControls.HtmlImage imgRuler;
        protected System.Web.UI.HtmlControls.HtmlGenericControl spnGroupLabel;
        protected System.Web.UI.WebControls.HiddenField hdfRuler;

        /// <summary>
        /// Client-side IDs of the rows this separator shows or hides; they are written to the
        /// hidden field on Page_Load.
        /// </summary>
        private List<string> m_lsGroupedRowIds = new List<string>();
        private string m_sGroupLabel = string.Empty;
        private bool m_bCollapse = false;

        protected override void InitEditFormField()
        {
            base.InitEditFormField();

            // Only except the following, as we do not register and enhanced ID on this module
            if (m_bInitialised == false)
            {
                if (this.Properties != null)
                {
                    // Both IDs end with the profile key. The client script recovers the key from
                    // the text after "_imgRuler_" in the image ID.
                    this.imgRuler.ID = "imgRuler_" + this.Properties.ProfileKey;
                    this.hdfRuler.ID = "hdfRuler_" + this.Properties.ProfileKey;
                    this.Properties.SetContentControlContext(this.imgRuler ); 
                }

                // All separator images share this name attribute.
                this.imgRuler.Attributes["name"] = "editformrulerimage";
            }
        }

        public List<string> GroupedRowIds
        {
            get
            {
                return m_lsGroupedRowIds;
            }
            set
            {
                m_lsGroupedRowIds = value;
            }
        }

        public string GroupLabel
        {
            get
            {
                //Check if group label has been set in display context
                if (this.Item != null && this.Item.DisplayContext.Contains("GroupLabel"))
                {
                    // A GroupLabel in the item's display context overrides the stored value and
                    // overwrites it, so a value set through the setter is lost whenever the
                    // context has one.
                    m_sGroupLabel = DornenoGlobal.ConvertNullAndTrim(this.Item.DisplayContext["GroupLabel"]);
                }
                return m_sGroupLabel;
            }
            set
            {
                m_sGroupLabel = value;
            }
        }

        public bool Collapse
        {
            get
            {
                return m_bCollapse;
            }
            set
            {
                m_bCollapse = value;
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitEditFormField();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.GroupedRowIds != null && GroupedRowIds.Count > 0)
            {
                // For example, rows "r1" and "r2" become "r1|r2" in the hidden field.
                string sRulerValue = string.Join("|", GroupedRowIds.ToArray()); ;
                this.hdfRuler.Value = sRulerValue;
            }

            FormatImageButton();

            // set group label
            if (!string.IsNullOrEmpty(GroupLabel))
            {
                spnGroupLabel.InnerText = GroupLabel;
            }
            else
            {
                spnGroupLabel.Visible = false;
            }

        }

        protected override void OnPreRender(EventArgs e)
        {
            // Without grouped rows, no client object is registered, and this separator's state is
            // not added to the XML by this control.
            if (this.GroupedRowIds != null && GroupedRowIds.Count > 0)
            {
                RegisterCustomObjectScriptBlock();
            }

            base.OnPreRender(e);
        }

        //********************************************************************************************************
        // Format image
        //********************************************************************************************************
        private void FormatImageButton()
        {
            try
            {
                
                // The client script detects the state from these two file names, so changing
                // either path here must be matched in the script below.
                if (Collapse)
                {
                    imgRuler.Src = "~/images/HandlerUI/collapsed@2x.png";
                }
                else
                {
                    imgRuler.Src = "~/images/HandlerUI/expanded@2x.png";
                }
                
            }
            catch (System.Exception eHandled)
            {
                Trace.WriteLine(eHandled);
            }
        }

        private void RegisterCustomObjectScriptBlock()
            
        {
            try
            {
                string sCode = string.Empty;
                sCode += "var m_oEditFormGroupSeparator = {}; // Create custom object" + Environment.NewLine;

                sCode += "m_oEditFormGroupSeparator.AppendFieldsToXml = function(xdRoot) {" + Environment.NewLine;
                sCode += "  if (xdRoot != null && xdRoot != undefined && m_oEditFormCurrentTab && typeof m_oEditFormCurrentTab.getElementsByTagName != 'undefined') {" + Environment.NewLine;
                sCode += "    var aImg = m_oEditFormCurrentTab.getElementsByTagName('img');" + Environment.NewLine;

                sCode += "    if (aImg) {" + Environment.NewLine;
                sCode += "      for (var i = 0; i < aImg.length; i++) {" + Environment.NewLine;
                // The index must be greater than zero, so only images whose src contains one of
                // the ruler paths after some prefix count as separators.
                sCode += "        if (aImg[i].src.indexOf('images/HandlerUI/collapsed@2x.png') > 0 || aImg[i].src.indexOf('images/HandlerUI/expanded@2x.png') > 0)" + Environment.NewLine;
                sCode += "          AddGroupSeparatorFieldToXml(xdRoot, aImg[i]);" + Environment.NewLine;
                sCode += "      }" + Environment.NewLine;
                sCode += "    }" + Environment.NewLine;
                sCode += "  }" + Environment.NewLine;
                sCode += "}" + Environment.NewLine;

                sCode += "function AddGroupSeparatorFieldToXml(xmlEditForm, eltImg) {" + Environment.NewLine;
                sCode += "var sCollapse = false;" + Environment.NewLine;
                // A collapsed image produces '1'; any other matching image produces '0'.
                sCode += "if (eltImg.src.indexOf('images/HandlerUI/collapsed@2x.png') > 0) " + Environment.NewLine;
                sCode += "  sCollapse = '1';" + Environment.NewLine;
                sCode += "else" + Environment.NewLine;
                sCode += "  sCollapse = '0';" + Environment.NewLine;
                sCode += "var iId = eltImg.id.lastIndexOf('_imgRuler_');" + Environment.NewLine;
                sCode += "if (iId > 0) {" + Environment.NewLine;
                // The offset of 10 skips the characters of "_imgRuler_". For example, ID
                // "ctl00_imgRuler_grp1" yields element "GROUPSEPARATOR_GRP1".
                sCode += "  var sDornenoFieldName = 'GROUPSEPARATOR_' + eltImg.id.substr(iId + 10).toUpperCase();" + Environment.NewLine;
                sCode += "  var xmlField = xmlEditForm.createElement(sDornenoFieldName); " + Environment.NewLine;
                sCode += "  xmlField.text = sCollapse;" + Environment.NewLine;
                sCode += "  xmlEditForm.documentElement.appendChild(xmlField);" + Environment.NewLine;
                sCode += "  }" + Environment.NewLine;
                sCode += "}" + Environment.NewLine;

                // Register custom object
                sCode += "function InitEditFormGroupSeparatorObject() {" + Environment.NewLine;
                // The object is registered only if the page defines RegisterCustomFormFieldObject;
                // otherwise the script is inert.
                sCode += "  if (typeof RegisterCustomFormFieldObject == 'function') {" + Environment.NewLine;
                sCode += "    RegisterCustomFormFieldObject('EDITFORMGROUPSEPARATOR' ,m_oEditFormGroupSeparator);" + Environment.NewLine;
                sCode += "  }" + Environment.NewLine;
                sCode += "}" + Environment.NewLine;
                sCode += "InitEditFormGroupSeparatorObject();" + Environment.NewLine;

                if (!string.IsNullOrEmpty(sCode))
                {
                    // The type and the fixed key are the same for every instance, so several
                    // separators on one page register the script once.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "APPENDSFIELDTOXML", sCode, true);
                }
            }
            catch (System.Exception eHandled)
            {
                Trace.WriteLine(eHandled);
            }
        }
    }
}
