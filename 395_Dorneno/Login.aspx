<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Login" %>
<%@ Register TagPrefix="uc" TagName="LoginControl" Src="~/LoginControl.ascx" %>
<%-- The sign-in page the forms authentication names (loginUrl); the controls its code-behind declares. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title><asp:Literal ID="litAppTitle" runat="server" /></title></head>
<body>
  <form id="form1" runat="server">
    <uc:LoginControl ID="LoginControl1" runat="server" />
  </form>
</body>
</html>
