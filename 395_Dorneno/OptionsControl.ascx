<%@ Control Language="C#" Inherits="OptionsControl" %>
<%-- The plainest markup of the control OptionsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
