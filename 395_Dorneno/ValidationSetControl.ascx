<%@ Control Language="C#" Inherits="QuanoBex.Controls.ValidationSetControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control QuanoBex.Controls.ValidationSetControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<uc:TabControl ID="Tab1" runat="server" />
