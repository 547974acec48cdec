<%@ Control Language="C#" Inherits="ChecklistControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control ChecklistControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<asp:Literal ID="litScript" runat="server" />
<uc:TabControl ID="Tab1" runat="server" />
