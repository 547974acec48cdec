<%@ Page Language="C#" Inherits="Userprofiles" %>
<%@ Register TagPrefix="uc" TagName="UserProfileControl" Src="~/UserProfileControl.ascx" %>
<%-- The plainest markup of the page Userprofiles (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:UserProfileControl ID="UserProfile1" runat="server" />
</form>
</body>
</html>
