<%@ Control Language="C#" Inherits="IxtaVex.DornenoEntityDefinitionControl" %>
<%-- The plainest markup of the control IxtaVex.DornenoEntityDefinitionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:UpdatePanel ID="upEntityDefinition" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblEntityType" runat="server" />
<asp:Label ID="lblEntityTypeValue" runat="server" />
<asp:Label ID="lblEntityDescription" runat="server" />
<asp:TextBox ID="txtEntityDescription" runat="server" />
<table><tr id="trEntityDefintion" runat="server"></tr></table>
<asp:Label ID="lblEntityDefinitionID" runat="server" />
<asp:TextBox ID="txtEntityDefinitionId" runat="server" />
<table><tr id="trSystemKey" runat="server"></tr></table>
<asp:Label ID="lblSystemKey" runat="server" />
<asp:DropDownList ID="ddlSystems" runat="server" />
<table><tr id="trItemType" runat="server"></tr></table>
<asp:Label ID="lblItemType" runat="server" />
<asp:DropDownList ID="ddlItemTypes" runat="server" />
<table><tr id="trBooks" runat="server"></tr></table>
<asp:Label ID="lblBooks" runat="server" />
<asp:DropDownList ID="ddlBooks" runat="server" />
<table><tr id="trUniqueField" runat="server"></tr></table>
<asp:Label ID="lblUniqueField" runat="server" />
<asp:DropDownList ID="ddlFields" runat="server" />
<table><tr id="trExternalIdType" runat="server"></tr></table>
<asp:Label ID="lblExternalIdType" runat="server" />
<asp:DropDownList ID="ddlExternalIdTypes" runat="server" />
<asp:Label ID="lblRights" runat="server" />
<asp:CheckBox ID="chkRead" runat="server" />
<asp:CheckBox ID="chkChange" runat="server" />
<asp:CheckBox ID="chkAdd" runat="server" />
<asp:CheckBox ID="chkDelete" runat="server" />
