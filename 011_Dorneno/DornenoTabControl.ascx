<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoTabControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoTabControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="ulPendingItemTabs" runat="server"></div>
<asp:PlaceHolder ID="phTabs" runat="server" />
<asp1:DornenoThumbnailViewer ID="wpThumbnailViewer" runat="server" />
<div id="dvWFItemGrid" runat="server"></div>
<asp1:WorkflowItemGrid ID="wpWorkflowItemGrid" runat="server" />
<div id="spanCommentsHeader" runat="server"></div>
<asp1:WfItemNotes ID="wpIc" runat="server" />
