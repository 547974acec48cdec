<%@ Page Language="C#" Inherits="EventsRestore" %>
<%@ Register TagPrefix="uc" TagName="EventsRestoreControl" Src="~/EventsRestoreControl.ascx" %>
<%-- The plainest markup of the page EventsRestore (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:EventsRestoreControl ID="EventsRestoreControl1" runat="server" />
</form>
</body>
</html>
