<%@ Control Language="C#" Inherits="SystemConfigurationControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control SystemConfigurationControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="tbSystemConfiguration" runat="server" />
