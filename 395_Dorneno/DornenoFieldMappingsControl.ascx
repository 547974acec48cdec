<%@ Control Language="C#" Inherits="IxtaVex.DornenoFieldMappingsControl" %>
<%-- The plainest markup of the control IxtaVex.DornenoFieldMappingsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:UpdatePanel ID="upFieldMappings" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<table id="tblFieldMappings" runat="server"></table>
