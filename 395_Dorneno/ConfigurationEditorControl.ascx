<%@ Control Language="C#" Inherits="QuanoBex.Controls.ConfigurationEditorControl" %>
<%-- The plainest markup of the control QuanoBex.Controls.ConfigurationEditorControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<div id="divConfigEditor" runat="server"></div>
