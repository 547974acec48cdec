/*
 * A WebPartZone that hands every part to MideTecPartChromeTemplate for rendering and exposes the
 * settings that chrome reads: a template file path, an inline template and a flag that turns on
 * the shared file cache. The inline template can only be assigned before OnInit has run, outside
 * design mode.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;

namespace Dorneno.SydaFen {
/// <summary>
/// WebPartZone that renders its webparts through a chrome template.
/// Adjusted for use in Dorneno FM
/// </summary>

public class MideTecPartZoneTemplate : WebPartZone
{
    /// <summary>
    /// Set once OnInit has run, after which the ChromeTemplate setter refuses new values.
    /// </summary>
    private bool _registrationComplete;
    private string _chromeTemplateFile;
    private System.Web.UI.ITemplate _chromeTemplate;
    private bool _enableChromeFileCache;

    public MideTecPartZoneTemplate ()
    {
        // Default to not using cache for templates
        _enableChromeFileCache = false ;
    }

    protected override void OnInit ( EventArgs e )
    {
        base.OnInit ( e ) ;
        this._registrationComplete = true ;
    }

    protected override WebPartChrome CreateWebPartChrome ()
    {
        // Every part in this zone is rendered by the template chrome, which is what lets that
        // chrome cast its Zone to this type.
        return new MideTecPartChromeTemplate ( this , this.WebPartManager ) ;
    }

    // Override ContentTableCssClass proper
    protected override void RenderBody ( HtmlTextWriter writer )
    {
        // Added before the base opens its content table, so the class lands on that table.
        writer.AddAttribute ( HtmlTextWriterAttribute.Class , "wpztable" ) ;

        // Render contents <table>
        base.RenderBody ( writer ) ;
    }

    protected override void RenderHeader ( HtmlTextWriter writer )
    {
        base.RenderHeader ( writer ) ;
    }

    protected override void RenderDropCue ( HtmlTextWriter writer )
    {
        base.RenderDropCue ( writer ) ;
    }

    [DefaultValue ( null ) ]
    [Browsable ( false ) ]
    [PersistenceMode ( PersistenceMode.InnerProperty ) ]
    [TemplateInstance ( TemplateInstance.Single ) ]
    public virtual System.Web.UI.ITemplate ChromeTemplate
    {
        get
        {
            return _chromeTemplate ;
        }
        set
        {
            // The template has to be assigned while the page is still being built; assigning it
            // after initialization throws, except in design mode.
            if ( !this.DesignMode && this._registrationComplete )
            {
                throw new InvalidOperationException ( "Too late to set the WebPartTemplate" ) ;
            }

            _chromeTemplate = value ;
        }
    }

    [DefaultValue ( null ) ]
    [Editor ( "System.Web.UI.Design.UrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" , typeof ( System.Drawing.Design.UITypeEditor ) ) ]
    [Bindable ( true ) ]
    [UrlProperty]
    public string ChromeTemplateFile
    {
        get
        {
            return _chromeTemplateFile ;
        }
        set
        {
            _chromeTemplateFile = value ;
        }
    }

    [DefaultValue ( false ) ]
    public bool EnableChromeTemplateCache
    {
        get
        {
            // When true, the chrome keeps each template file's contents in a static collection
            // shared across requests instead of reading the file for every part.
            return _enableChromeFileCache ;
        }
        set
        {
            _enableChromeFileCache = value ;
        }
    }
}
}
