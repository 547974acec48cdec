<%@ Control Language="C#" Inherits="RestoreControl" %>
<%-- The plainest markup of the control RestoreControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
