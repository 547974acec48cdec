<%@ Control Language="C#" Inherits="EDISubscriptionControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control EDISubscriptionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="tbEDISubscription" runat="server" />
