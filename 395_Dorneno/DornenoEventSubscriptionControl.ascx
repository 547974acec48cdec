<%@ Control Language="C#" Inherits="IxtaVex.DornenoEventSubscriptionControl" %>
<%@ Register TagPrefix="cc1" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the control IxtaVex.DornenoEventSubscriptionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Panel ID="pnlEventSubscription" runat="server" />
<asp:Label ID="lblEntityDefinition" runat="server" />
<asp:DropDownList ID="ddlEntityDefinition" runat="server" />
<asp:Label ID="lblEventSubscriptionDescription" runat="server" />
<asp:TextBox ID="txtEventSubscriptionDescription" runat="server" />
<asp:Label ID="lblEventSubscriptionEndpointType" runat="server" />
<asp:RadioButton ID="rbEndPointUrl" runat="server" />
<asp:TextBox ID="txtEventSubscriptionEndpointURL" runat="server" />
<cc1:AutoCompleteExtender ID="aceEndpointUrl" runat="server" />
<asp:RadioButton ID="rbEndPointAssembly" runat="server" />
<asp:TextBox ID="txtEventSubscriptionEndpointAssembly" runat="server" />
<cc1:AutoCompleteExtender ID="aceEndpointAssembly" runat="server" />
