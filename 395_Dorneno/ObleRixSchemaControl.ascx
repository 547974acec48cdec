<%@ Control Language="C#" Inherits="Dorneno.TorraDex.ObleRixSchemaControl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.ObleRixSchemaControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:TreeView ID="tvSchema" runat="server" />
<asp:HiddenField ID="hfValuePath" runat="server" />
<asp:Label ID="lblXPathText" runat="server" />
<asp:Label ID="lblXPath" runat="server" />
<asp:HiddenField ID="hfXPath" runat="server" />
<asp:Label ID="lblConditionText" runat="server" />
<asp:DropDownList ID="ddlSign" runat="server" />
<asp:TextBox ID="txtCondition" runat="server" />
<div id="btnAdd" runat="server"></div>
<asp:Label ID="lblXPathQueryText" runat="server" />
<asp:TextBox ID="txtXPathQuery" runat="server" />
<asp:Button ID="btnOK" runat="server" />
