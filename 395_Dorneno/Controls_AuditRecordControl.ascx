<%@ Control Language="C#" Inherits="Controls_AuditRecordControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control Controls_AuditRecordControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="AuditTrailTab" runat="server" />
