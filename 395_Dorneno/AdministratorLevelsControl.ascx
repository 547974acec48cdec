<%@ Control Language="C#" Inherits="AdministratorLevelsControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control AdministratorLevelsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="tbAdminLevel" runat="server" />
