<%@ Control Language="C#" Inherits="EventSubscriptionControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control EventSubscriptionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="tbEventSubscription" runat="server" />
