<%@ Control Language="C#" Inherits="QuanoBex.Controls.CleanDirControl" %>
<%-- The plainest markup of the control QuanoBex.Controls.CleanDirControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
