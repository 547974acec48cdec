/*
 * Wraps an UpdatePanel's content in a configurable element that carries the panel's client id, an
 * optional CSS class and any extra attributes. On a full page render, RenderChildren writes that
 * element around the children. During an asynchronous partial update it defers to the base
 * rendering of the children alone.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Dorneno.TorraDex.EditFormControls
{
	public class CSSUpdatePanel : UpdatePanel
    {
        string _cssClass;
        System.Web.UI.AttributeCollection _attributes;
        
        [DefaultValue(""), Description("Applies a CSS style to the panel.")]
        public string CssClass
        {
            // Never returns null, so RenderChildren can test its length without a null check.
            get { return _cssClass ?? String.Empty; }
            set { _cssClass = value; }
        }

        public System.Web.UI.AttributeCollection Attributes
        {
            get 
            {
                if (_attributes == null)
                {
                    // Created on first access and backed by the control's ViewState, so the
                    // attributes are stored with the panel's view state.
                    _attributes = new System.Web.UI.AttributeCollection(ViewState);
                }
                
                return _attributes; 
            }
            set 
            { 
                _attributes = value; 
            }
        }

        [DefaultValue(HtmlTextWriterTag.Div)]
        [Description("The tag to render for the panel.")]
        public HtmlTextWriterTag Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }    
        private HtmlTextWriterTag _tag = HtmlTextWriterTag.Div;

        /// <summary>
        /// Hidden from the designer and the editor but still forwarded to the base property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new UpdatePanelRenderMode RenderMode
        {
            get
            {
                return base.RenderMode;
            }
            set
            {
                base.RenderMode = value;
            }
        }

        protected override void RenderChildren(HtmlTextWriter writer)
        {
            if (IsInPartialRendering)
            {
                base.RenderChildren(writer);
            } 
            else 
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                
                if (CssClass.Length > 0)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
                }

                // Reads the field rather than the property, so rendering never creates an empty
                // collection.
                if (_attributes != null && _attributes.Count > 0) 
                {
                    foreach (string key in _attributes.Keys) 
                    {
                        writer.AddAttribute(key, _attributes[key]);
                    }
                }

                writer.RenderBeginTag(Tag);

                foreach(Control child in Controls) 
                {
                    child.RenderControl(writer);
                }

                writer.RenderEndTag();
            }
        }
    }
}
