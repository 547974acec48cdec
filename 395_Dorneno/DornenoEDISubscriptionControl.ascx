<%@ Control Language="C#" Inherits="IxtaVex.DornenoEDISubscriptionControl" %>
<%@ Register TagPrefix="cc1" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the control IxtaVex.DornenoEDISubscriptionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Panel ID="pnlEDISubscription" runat="server" />
<asp:Label ID="lblEntityDefinition" runat="server" />
<asp:DropDownList ID="ddlEntityDefinition" runat="server" />
<asp:Label ID="lblEDISubscriptionDescription" runat="server" />
<asp:TextBox ID="txtEDISubscriptionDescription" runat="server" />
<asp:Label ID="lblEDISubscriptionEndpointType" runat="server" />
<asp:RadioButton ID="rbEndPointUrl" runat="server" />
<asp:TextBox ID="txtEDISubscriptionEndpointURL" runat="server" />
<cc1:AutoCompleteExtender ID="aceEndpointUrl" runat="server" />
<asp:RadioButton ID="rbEndPointAssembly" runat="server" />
<asp:TextBox ID="txtEDISubscriptionEndpointAssembly" runat="server" />
<cc1:AutoCompleteExtender ID="aceEndpointAssembly" runat="server" />
<asp:Label ID="lblEDISubscriptionEndpointClass" runat="server" />
<asp:TextBox ID="txtEDISubscriptionEndpointClass" runat="server" />
<cc1:AutoCompleteExtender ID="aceEndpointClass" runat="server" />
<asp:Label ID="lblRelatedEntityDefinitions" runat="server" />
<asp:DropDownList ID="ddlRelatedEntityDefinitions" runat="server" />
<table><tr id="trSharedSystem" runat="server"></tr></table>
<asp:Label ID="lblSystemKey" runat="server" />
<select id="ddlSystems" runat="server"></select>
<asp:HiddenField ID="hdfSelectedSystemKeys" runat="server" />
<asp:HiddenField ID="hdfOriginalSystemKey" runat="server" />
