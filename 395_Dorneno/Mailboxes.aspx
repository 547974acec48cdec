<%@ Page Language="C#" Inherits="Mailboxes" %>
<%@ Register TagPrefix="uc" TagName="MailboxControl" Src="~/MailboxControl.ascx" %>
<%-- The plainest markup of the page Mailboxes (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:MailboxControl ID="MailboxControl1" runat="server" />
</form>
</body>
</html>
