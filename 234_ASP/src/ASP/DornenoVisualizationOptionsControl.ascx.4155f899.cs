/*
 * Places one client-side script block in the output of the visualization options user control; on
 * the server the control holds nothing else. In the browser, CheckChanged takes a URL, a checked
 * flag and an option ID. With a URL, it adds or removes an iframe row in the page's
 * "Visualizations" table and then calls AdjustFullTextFrameHeight on the parent window when that
 * function is defined. With an ID, it sends the ID and flag through the SearchServices script
 * proxy, using the two callbacks defined at the end of the script.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using AjaxControlToolkit;

    
    public class DornenoVisualizationOptionsControl : global::Dorneno.TorraDex.DornenoVisualizationOptionsControl {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoVisualizationOptionsControl() {
            // The framework reads this app-relative path as the location of the control's markup.
            this.AppRelativeVirtualPath = "~/DornenoVisualizationOptionsControl.ascx";
            if ((DornenoVisualizationOptionsControl.@__initialized == false)) {
                DornenoVisualizationOptionsControl.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoVisualizationOptionsControl @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // In addElement each new frame starts at 250px high; for a URL containing
            // 'VisualType=0' the height is then set to offsetWidth, which is read only after the
            // row is appended because width is known only once the frame is laid out, so a frame
            // laid out 480px wide becomes 480px high. removeElement removes the row that holds a
            // matching frame, which is the frame's grandparent (iframe, td, tr). The success
            // callback ignores the result, and the failure callback shows the error text in an
            // alert.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
 
<script type=""text/javascript"" language=""javascript"">
  function CheckChanged(sUrl, bChecked, sID) {
    if (sUrl) {
      RemoveOrAddElement(sUrl, bChecked);
      if (parent && (typeof parent.AdjustFullTextFrameHeight != 'undefined'))
        parent.AdjustFullTextFrameHeight(""ctl00_MainContent_frVisualizations"", ""Visualizations"")
    }
    if (sID) {
      Dorneno.TorraDex.DornenoFullTextControls.SearchServices.AddOrRemoveVisualizationOption(sID, bChecked, VisSucceededCallback, VisFailedCallback, null);
    }
  }

  function RemoveOrAddElement(sUrl, bChecked) {
    var table = document.getElementById(""Visualizations"");
    var bShown = false;
    if (table) {
      if (bChecked) {
        addElement(table, sUrl);
      }
      else {
        removeElement(table, sUrl);
      }
    }
  }
  
  function addElement(table, sUrl) {
    var tBody = table.getElementsByTagName('tbody')[0];
    var newTR = document.createElement('tr');
    var newTD = document.createElement('td');
    var newFrame = document.createElement('iframe');
    newFrame.setAttribute('src', sUrl);
    newFrame.className = ""VisualizationFrame"";
    newFrame.style.width = ""100%"";
    newFrame.style.height = ""250px"";
    newFrame.scrolling = ""auto""; //Alex D5.1 issue # 490
    newFrame.frameBorder = ""0"";
    newFrame.style.backgroundColor = ""white !important"";//Sam/D5UI/934
    newFrame.style.borderTop = ""solid 1px #2d3d53"";//Sam/D5UI/934
    newTD.appendChild(newFrame);
    newTR.appendChild(newTD);
    tBody.appendChild(newTR);
    // Make google map square
    if (sUrl.indexOf('VisualType=0') >= 0)
      newFrame.style.height = newFrame.offsetWidth + ""px"";
  }

  function removeElement(table, sUrl) {
    var aobjArrayOfFrames = table.getElementsByTagName(""iframe"");
    for (var i = 0; i < aobjArrayOfFrames.length; i++) {
      if (aobjArrayOfFrames[i].src == sUrl) {
        var d = table.getElementsByTagName('tbody')[0];
        if (d)
          d.removeChild(aobjArrayOfFrames[i].parentNode.parentNode);
      }
    }
  }

  VisSucceededCallback = function(result, userContext, sMethodName) {
  }

  VisFailedCallback = function(error, userContext, methodName) {
    alert(error.toString());
  }
</script>
"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
