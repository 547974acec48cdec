<%@ Control Language="C#" Inherits="ClearCacheControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control ClearCacheControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="Tab1" runat="server" />
