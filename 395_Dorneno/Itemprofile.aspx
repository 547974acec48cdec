<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Itemprofile" %>
<%@ Register TagPrefix="uc" TagName="ItemprofileControl" Src="~/ItemprofileControl.ascx" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.Itemprofile (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:ItemprofileControl ID="ItemProfileControl" runat="server" />
</form>
</body>
</html>
