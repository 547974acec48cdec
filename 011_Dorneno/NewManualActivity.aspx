<%@ Page Language="C#" Inherits="Dorneno.SydaFen.NewManualActivity" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.NewManualActivity (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:DornenoScriptManager ID="smManualWFItem" runat="server" />
<div id="divData" runat="server"></div>
<div id="dvWFItemGrid" runat="server"></div>
<asp2:WorkflowItemGrid ID="wpManualWorkflowItemGrid" runat="server" />
<div id="spanCommentsHeader" runat="server"></div>
<asp2:WfItemNotes ID="wpIc" runat="server" />
<asp:Button ID="btnSaveItem" runat="server" />
</asp:Content>
