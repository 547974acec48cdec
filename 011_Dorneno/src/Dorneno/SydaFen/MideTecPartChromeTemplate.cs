/*
 * Renders each web part of a MideTecPartZoneTemplate zone by filling an HTML chrome template and
 * wrapping the result in a one-row, one-cell table. RenderWebPart picks the template from the part
 * itself first, then the zone's ChromeTemplateFile, then the zone's inline ChromeTemplate.
 * GenerateContentFromTemplate then swaps the WebPartDragSurfaceId, WebPartIndex, WebPartIcon,
 * WebPartTitle, WebPartVerbs and WebPartBody tokens for HTML built by the Render helpers. File
 * templates can be shared by every instance through a static cache guarded by a lock, while the
 * inline template and the part counter belong to one chrome instance. Hidden parts and parts
 * without a template go through the base WebPartChrome rendering.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using System.IO;
using System.Reflection;

namespace Dorneno.SydaFen {
/// <summary>
/// Custom webparpchromestyle uses a template to render a webpart based on a template control.
/// Code adjusted for use in DornenoFM WebPartZoneTemplate
/// </summary>

public class MideTecPartChromeTemplate : WebPartChrome
{
    /// <summary>
    /// Maps a template file path to its full text, filled only when the zone enables the cache;
    /// being static, it is shared by all chrome instances, and an entry already stored is reused
    /// even if the file changes.
    /// </summary>
    private static NameValueCollection _templates;
    /// <summary>
    /// Lock object that serializes every check-and-add on the static template cache.
    /// </summary>
    private static object _object;
    /// <summary>
    /// The zone's inline template rendered to a string, built once on first use by this chrome
    /// instance.
    /// </summary>
    private string _webPartTemplate;
    /// <summary>
    /// Reset at the start of each part and set once the drag surface token has used the title
    /// client ID, so RenderTitleText does not give a second element the same id.
    /// </summary>
    private bool _dragSurfaceRendered;
    /// <summary>
    /// Running count of parts rendered by this instance, written into the WebPartIndex token before
    /// it is incremented.
    /// </summary>
    private int _webPartCount;

    static MideTecPartChromeTemplate ( )
    {
        _templates = new NameValueCollection ( ) ;
        _object = new object ( ) ;
    }

    public MideTecPartChromeTemplate ( WebPartZoneBase zone , WebPartManager manager )
        : base ( zone , manager )
    {
    }

    public override void RenderWebPart ( HtmlTextWriter writer , WebPart webPart )
    {
        if ( webPart == null )
        {
            throw new ArgumentNullException ( "webPart" ) ;
        }

        // Hidden parts skip the template entirely and are rendered by the base chrome.
        if ( webPart.Hidden )
        {
            base.RenderWebPart ( writer , webPart ) ;
            return;
        }

        // Resolving the template can throw if the zone is not a MideTecPartZoneTemplate or if a
        // named template file does not exist.
        string template = InitializeTemplate ( webPart ) ;

        // No template -> just use base
        if ( string.IsNullOrEmpty ( template ) )
        {
            base.RenderWebPart ( writer , webPart ) ;
            return;
        }

        // Get zone orientation
        Boolean bVerticalZone = ( Zone.LayoutOrientation == Orientation.Vertical ) ;

        // Restrict the width
        writer.AddAttribute ( HtmlTextWriterAttribute.Cellspacing , "0" ) ;
        writer.AddAttribute ( HtmlTextWriterAttribute.Cellpadding , "1" ) ;
        writer.AddAttribute ( HtmlTextWriterAttribute.Border , "0" ) ;
        // Vertical zones stretch the part table across the full width, while horizontal zones
        // stretch it to full height instead.
        if ( bVerticalZone )
        {
            writer.AddStyleAttribute ( HtmlTextWriterStyle.Width , "100%" ) ;
        }
        else
        {
            // Restrict height for minimal webparts (vertically displayed) 
            if ( webPart.ChromeState != PartChromeState.Minimized )
            {
                // A minimized part in a horizontal zone keeps its natural height, so it does not
                // fill the row.
                writer.AddStyleAttribute ( HtmlTextWriterStyle.Height , "100%" ) ;
            }
        }

        // Add webpart identifier
        writer.AddAttribute ( HtmlTextWriterAttribute.Id , GetWebPartChromeClientID ( webPart ) ) ;

        // If we are running in browser mode and the webpart is supposed to be invisible, hide it
        if ( Zone.Page.Site == null )
        {
        }
        else
        {
            if ( Zone.Page.Site.DesignMode )
            {
            }
            else
            {
                if ( webPart.Hidden && WebPartManager != null )
                {
                    if ( !WebPartManager.DisplayMode.ShowHiddenWebParts )
                    {
                        writer.AddStyleAttribute ( HtmlTextWriterStyle.Display , "none" ) ;
                    }
                }
            }
        }

        // Open webpart table
        writer.RenderBeginTag ( HtmlTextWriterTag.Table ) ;

        // Open row
        writer.RenderBeginTag ( HtmlTextWriterTag.Tr ) ;

        // These attributes are added after the row tag is opened, so they apply to the cell opened
        // next, making it fill the row and align its content to the top.
        if ( !bVerticalZone )
        {
            writer.AddStyleAttribute ( HtmlTextWriterStyle.Height , "100%" ) ;
            writer.AddAttribute ( HtmlTextWriterAttribute.Valign , "top" ) ;
        }

        // Add padding on right for webpart on the left (bottom)
        if ( string.Compare ( webPart.Zone.ID , "wpzLeftBottom" , true ) == 0 )
        {
            // Gives the left-bottom part a right gutter whenever the page is not in browse mode or
            // the right-bottom zone holds at least one part, so the two columns do not touch.
            if ( (WebPartManager.DisplayMode != WebPartManager.BrowseDisplayMode) || WebPartManager.Zones [ "wpzRightBottom" ].WebParts.Count > 0 )
            {
                writer.AddStyleAttribute ( HtmlTextWriterStyle.PaddingRight , "15px" ) ;
            }
        }

        // Open cell
        writer.RenderBeginTag ( HtmlTextWriterTag.Td ) ;

        // The filled template is written as raw HTML, so the Render helpers are responsible for
        // encoding what they produce.
        writer.Write ( GenerateContentFromTemplate ( template , webPart ) ) ;

        // Close cell
        writer.RenderEndTag ( ) ;

        // Close row
        writer.RenderEndTag ( ) ;

        // Close table
        writer.RenderEndTag ( ) ;
    }

    private string GenerateContentFromTemplate ( string template , WebPart webPart )
    {
        // The drag surface token is replaced before the title token, so this flag is already
        // correct by the time RenderTitleText checks it.
        _dragSurfaceRendered = false;
        if ( webPart.Title.Contains ( "onderdelen" ) )
        {
            Trace.Write(webPart.Title);
        }

        // Parse template token by token
        string result = template;

        // Drag title support
        if ( DragDropEnabled && System.Text.RegularExpressions.Regex.IsMatch ( result , @"<#\s*WebPartDragSurfaceId\s*#>" ) )
        {
            // The drag surface token is only replaced when drag-and-drop is enabled; otherwise it
            // stays in the output and the title element keeps its id.
            result = System.Text.RegularExpressions.Regex.Replace ( result , @"<#\s*WebPartDragSurfaceId\s*#>" , GetWebPartDragSurfaceID ( webPart ) , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) ;
        }

        // Webpart index
        result = System.Text.RegularExpressions.Regex.Replace ( result , @"<#\s*WebPartIndex\s*#>" , _webPartCount.ToString ( ) , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) ;

        // Icon
        result = System.Text.RegularExpressions.Regex.Replace ( result , @"<#\s*WebPartIcon\s*#>" , RenderTitleIcon ( webPart ).Replace ( "$" , "$$" ) , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) ;

        // Title
        result = System.Text.RegularExpressions.Regex.Replace ( result , @"<#\s*WebPartTitle\s*#>" , RenderTitleText ( webPart ).Replace ( "$" , "$$" ) , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) ;

        // Verbs
        result = System.Text.RegularExpressions.Regex.Replace ( result , @"<#\s*WebPartVerbs\s*#>" , RenderVerbs ( webPart ) , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) ;

        // Body
        if ( System.Text.RegularExpressions.Regex.IsMatch ( result , @"<#\s*WebPartBody\s*#>" , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) )
        {
            string partContent = RenderPartContents ( webPart ) ;
            // Take over 
            partContent = partContent.Replace("$","$$");
            // Regex.Replace reads the dollar sign in a replacement as a group reference, so the
            // dollar signs in the body, and likewise in the icon and title, are doubled first to
            // come out literally.
            result = System.Text.RegularExpressions.Regex.Replace(result,@"<#\s*WebPartBody\s*#>",partContent,System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        else
        {
          // Every template must contain the body token; a template without it makes every part
          // rendered with it fail.
          throw new HttpException("Can't find the <# WebPartBody #> element in the template.");
        }

        // The counter only advances once a part has rendered successfully, so WebPartIndex yields
        // 0, 1, 2 and so on in rendering order.
        _webPartCount++;

        return result ;
    }

    private string GenerateDescriptionText ( WebPart webPart )
    {
        // Builds the image alt text as the display title, followed by " - " and the description
        // when one is set; for example, a title of Orders with a description of Open items gives
        // "Orders - Open items".
        string descriptionText = webPart.DisplayTitle ;
              string description = webPart.Description ;

        if ( !string.IsNullOrEmpty(description))
        {
          descriptionText = descriptionText + " - " + description ;
        }

        return descriptionText ;
    }

    private string GetWebPartDragSurfaceID ( WebPart webPart )
    {
        // Remembers the fact that drag surface ID is rendered
        _dragSurfaceRendered = true ;

        // The drag surface reuses the title client ID, which is why RenderTitleText must not emit
        // that id again.
        return this.GetWebPartTitleClientID ( webPart ) ;
    }

    private string GetTemplateFromFile ( string templateFile )
    {
        if ( string.IsNullOrEmpty ( templateFile ) )
        {
            throw new ArgumentException ( "templateFile is null or empty." ) ;
        }

        // The path is resolved against the current request, so this needs an HttpContext; an empty
        // path or a missing file throws instead of returning null.
        string path = HttpContext.Current.Server.MapPath ( templateFile ) ;
        if ( !File.Exists ( path ) )
        {
            throw new FileNotFoundException ( string.Format ( "Can't find the template file '{0}'" , path ) ) ;
        }

        StreamReader m_objReader;
        m_objReader = File.OpenText ( path ) ;
        string template = m_objReader.ReadToEnd();
        m_objReader.Close ( ) ;

        return template ;
    }

    private string GetTemplateFromWebPart ( WebPart webPart )
    {
        // A template named by the part itself takes precedence over the zone's settings.
        ITemplatedWebPart templatedPart = webPart as ITemplatedWebPart ;
        // Check that this is a templated webpart, or a generic webpart hosting a templated control
        if ( templatedPart != null )
        {
            return templatedPart.ChromeTemplateFile ;
        }
        else
        {
            if ( webPart is GenericWebPart )
            {
                // User controls hosted in a GenericWebPart are checked through their child
                // control.
                templatedPart = ( (GenericWebPart)webPart ).ChildControl as ITemplatedWebPart ;
                if ( templatedPart != null )
                    return templatedPart.ChromeTemplateFile ;
            }
        }

        return null ;
    }

    private string GetTemplateFromWebPartZoneTemplate ( )
    {
        if ( _webPartTemplate == null )
        {
            Control rootControl = new Control ( ) ;
            ITemplate template = ( (MideTecPartZoneTemplate)Zone ).ChromeTemplate ;
            if ( template == null )
            {
                // A zone without an inline template yields null, which is not cached, so the check
                // is repeated for every part.
                return null ;
            }

            // The template is instantiated into a throwaway control, and rendering that control
            // turns the template markup into the string used for token replacement.
            template.InstantiateIn ( rootControl ) ;

            StringWriter innerHtmlStringWriter = new StringWriter ( ) ;
            HtmlTextWriter innerHtmlTextWriter = new HtmlTextWriter ( innerHtmlStringWriter ) ;
            rootControl.RenderControl ( innerHtmlTextWriter ) ;

            StringReader templateReader = new StringReader ( innerHtmlStringWriter.ToString ( ) ) ;
            _webPartTemplate = templateReader.ReadToEnd ( ) ;
        }

        return _webPartTemplate ;
    }

    private string GetWebPartTitle ( WebPart webPart )
    {
        string title = webPart.DisplayTitle;
        if ( !string.IsNullOrEmpty(webPart.Subtitle)) {
          title = title + " - " + webPart.Subtitle;
        }

        // Subtitle on MideTecPartBase returns HTML-encoded text, and the callers encode again with
        // WriteEncodedText, so decoding here keeps the text from being encoded twice; for example,
        // a subtitle "A & B" arrives as "A &amp; B", is decoded back to "A & B", and is written as
        // "A &amp; B".
        return HttpUtility.HtmlDecode ( title ) ;
    }

    private string InitializeTemplate ( WebPart webPart )
    {
        // Try to find a template on the webpart itself
        string templateFilePath = GetTemplateFromWebPart ( webPart ) ;

        // Didn't find one on the webpart, so try to find one on the Zone
        if ( string.IsNullOrEmpty ( templateFilePath ) )
        {
            // Zone must be a MideTecPartZoneTemplate, otherwise this cast throws.
            templateFilePath = ( (MideTecPartZoneTemplate)Zone ).ChromeTemplateFile ;
        }

        // If no template file provided, try for an ITemplate instance.
        if ( !string.IsNullOrEmpty ( templateFilePath ) )
        {
            // Without the cache, the file is read from disk for every part rendered.
            if ( !( (MideTecPartZoneTemplate)Zone ).EnableChromeTemplateCache )
            {
                return GetTemplateFromFile ( templateFilePath ) ;
            }

            lock ( _object )
            {
                if ( _templates [ templateFilePath ] == null )
                {
                    // The check and the add both happen inside the lock, so concurrent requests
                    // read a given path only once.
                    _templates.Add ( templateFilePath , GetTemplateFromFile ( templateFilePath ) ) ;
                }

                // The read happens inside the lock, after the entry is known to exist.
                return _templates [ templateFilePath ] ;
            }
        }
        else
        {
            // Defer initialization of WebPartTemplate until now, to allow override
            // to be provided
            return GetTemplateFromWebPartZoneTemplate ( ) ;
        }
    }

    private string RenderPartContents ( WebPart webPart )
    {
        // Render content:
        TextWriter bodyStringWriter = new StringWriter ( ) ;
        HtmlTextWriter bodyTextWriter = new HtmlTextWriter ( bodyStringWriter ) ;

        // Facilitate a special case for taking care of minimized webparts:
        // In this case contents of webpart must NOT be visible at all (even needs top reduce performance): Write nothing
        if ( webPart.ChromeState == PartChromeState.Minimized )
        {
            // Minimized parts render no body at all, which leaves the body token empty and spares
            // the cost of rendering the part.
            return string.Empty;
        }

        // Render webpart content
        RenderPartContents ( bodyTextWriter , webPart ) ;

        // Return rendered html
        StringReader reader = new StringReader ( bodyStringWriter.ToString ( ));
        return reader.ReadToEnd ( ) ;

    }

    private string RenderTitleIcon ( WebPart webPart )
    {
        // An icon is only emitted when the part has an icon URL; otherwise the icon token is
        // replaced with an empty string.
        if ( !String.IsNullOrEmpty ( webPart.TitleIconImageUrl ) )
        {
            StringWriter titleStringWriter = new StringWriter ( ) ;
            HtmlTextWriter titleTextWriter = new HtmlTextWriter ( titleStringWriter ) ;
            titleTextWriter.AddAttribute(HtmlTextWriterAttribute.Src, Zone.ResolveClientUrl(webPart.TitleIconImageUrl)); titleTextWriter.AddAttribute(HtmlTextWriterAttribute.Alt, GenerateDescriptionText(webPart));
            titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Class , "webparticon" ) ;

            titleTextWriter.RenderBeginTag ( HtmlTextWriterTag.Img ) ;
            titleTextWriter.RenderEndTag ( ) ;

            StringReader reader = new StringReader ( titleStringWriter.ToString() );
            return reader.ReadToEnd();
        }

        return string.Empty ;
    }

    private string RenderTitleText ( WebPart webPart )
    {
        StringWriter titleStringWriter = new StringWriter ( ) ;
        HtmlTextWriter titleTextWriter = new HtmlTextWriter ( titleStringWriter ) ;

        if ( !string.IsNullOrEmpty ( webPart.Description ) )
        {
            titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Title , webPart.Description , true ) ;
        }

        // The id goes on the title element only when no drag surface in the template has already
        // claimed it.
        if ( !_dragSurfaceRendered )
        {
            titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Id , this.GetWebPartTitleClientID ( webPart ) ) ;
        }

        if ( !string.IsNullOrEmpty ( webPart.TitleUrl ) && !DragDropEnabled )
        {
            // A TitleUrl starting with "onclick:" becomes a script handler on a link to "#"; for
            // example, "onclick:show()" gives href "#" with onclick "show()". Any other value is
            // resolved as a client URL. No link is rendered while drag-and-drop is enabled.
            if ( webPart.TitleUrl.StartsWith ( "onclick:" ) )
            {
                titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Href , "#" ) ;
                titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Onclick , webPart.TitleUrl.Substring ( "onclick:".Length ) ) ;
            }
            else
            {
                titleTextWriter.AddAttribute ( HtmlTextWriterAttribute.Href , Zone.ResolveClientUrl ( webPart.TitleUrl ) ) ;
            }

            titleTextWriter.RenderBeginTag ( HtmlTextWriterTag.A ) ;
            titleTextWriter.WriteEncodedText ( GetWebPartTitle ( webPart ) ) ;
            titleTextWriter.RenderEndTag ( ) ;
        }
        else
        {
            titleTextWriter.RenderBeginTag ( HtmlTextWriterTag.Span ) ;
            titleTextWriter.WriteEncodedText ( GetWebPartTitle ( webPart ) ) ;
            titleTextWriter.RenderEndTag ( ) ;
        }
        // A non-breaking space always follows the title, whether it is rendered as a link or a
        // span.
        titleTextWriter.Write ( "&nbsp;" ) ;

        StringReader reader = new StringReader ( titleStringWriter.ToString() );
        return reader.ReadToEnd();
    }

    private string RenderVerbs ( WebPart webPart )
    {
        // Render verbs
        TextWriter verbStringWriter = new StringWriter ( ) ;
        HtmlTextWriter verbWriter = new HtmlTextWriter ( verbStringWriter ) ;
        verbWriter.RenderBeginTag ( HtmlTextWriterTag.Table ) ;

        // Temporary wrap web part render in edit display mode so that verb html writer logic works correctly
        WebPartDisplayMode modeOld = WebPartManager.DisplayMode;
        // Catalog mode is switched to edit mode only for the verb rendering call and switched back
        // after it, so the verbs render as they would in edit mode.
        if ( modeOld == WebPartManager.CatalogDisplayMode )
        {
            // The base verb rendering is a non-public method of WebPartChrome, reached here by
            // reflection with the verb writer, the part and the number 1 as arguments.
            WebPartManager.DisplayMode = WebPartManager.EditDisplayMode ;
        }

        // Sadly we need to fake it, because we cannot call RenderVerbs() directly
        typeof ( WebPartChrome ).GetMethod ( "RenderVerbsInTitleBar" , BindingFlags.Instance|BindingFlags.NonPublic ).Invoke ( this , new object [ ] {
        verbWriter ,
        webPart ,
        1
                        } ) ;

        verbWriter.RenderEndTag ( ) ;

        StringReader reader = new StringReader ( verbStringWriter.ToString() );

        // Restore mode
        if ( modeOld == WebPartManager.CatalogDisplayMode )
        {
            WebPartManager.DisplayMode = WebPartManager.CatalogDisplayMode;
        }

        // Fix table layout
        System.Text.StringBuilder sb = new System.Text.StringBuilder(reader.ReadToEnd());
        // The base output places a cell directly inside the table with no row, so a row is wrapped
        // around it; for example, "<table>\r\n\t<td " becomes "<table><tr><td ".
        sb.Replace("<table>\r\n\t<td ", "<table><tr><td ");
        sb.Replace("</td>\r\n</table>", "</td></tr></table>");

        // Alter close verb action in edit mode
        string sRenderedVerbs = sb.ToString ( ) ;

        // only for edit mode
        if(modeOld == WebPartManager.EditDisplayMode)
        {
          // Checks modeOld, so these changes apply only when the page was already in edit mode,
          // not to the catalog-to-edit switch above. When the manager holds a single part, its
          // delete verb is made to show an alert and stop.
          if ( WebPartManager.WebParts.Count == 1 )
          {
              int index = sRenderedVerbs.IndexOf ( "if (__wpmDeleteWarning" ) ;

              string message = TorraDex.Common.DornenoApp.LoadString ( "WEBPARTREMOVE_ERROR_MESSAGE" );
              if ( index > 0 )
              {
                  // The alert and return are placed just before the delete-warning check, so the
                  // verb stops before the delete confirmation is ever shown. The message is
                  // encoded for JavaScript.
                  sRenderedVerbs = sRenderedVerbs.Substring(0,index) + "alert('" + HttpUtility.JavaScriptStringEncode ( message ) + "');return false;" + sRenderedVerbs.Substring(index);
              }
          }
          else if ( sRenderedVerbs.IndexOf("!confirm(__wpmDeleteWarning)) { return false; };") > 0)
          {
            // Uses the child control of a GenericWebPart, or the part itself otherwise, to find the
            // template control.
            string strCategory = Path.GetFileNameWithoutExtension(((webPart is GenericWebPart) ? ((GenericWebPart)webPart).ChildControl : webPart).TemplateControl.AppRelativeVirtualPath) + " - " + webPart.Title;
            // For other parts, a tracking script runs after the delete confirmation. Its category
            // is the control's file name without extension plus the part title; for example, a
            // control at ~/Parts/Tasks.ascx titled Open gives "Tasks - Open".
            sRenderedVerbs = sRenderedVerbs.Replace("!confirm(__wpmDeleteWarning)) { return false; };","!confirm(__wpmDeleteWarning)) { return false; };" + TorraDex.Common.DornenoApp.Config.GetTrackEventScript("WebPartDelete" , DornenoGlobal.JSEncodeQuoted(strCategory))); 

          }
        }

        return sRenderedVerbs;
    }
}
}
