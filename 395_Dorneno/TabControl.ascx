<%@ Control Language="C#" Inherits="TabControl" %>
<%-- The plainest markup of the control TabControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Literal ID="literal1" runat="server" />
