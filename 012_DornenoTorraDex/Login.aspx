<%@ Page Language="C#" %>
<%-- The sign-in page the forms authentication names (loginUrl): the user's name and password, checked by the site's
     membership provider (454's DornenoMembershipProvider). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>Sign in</title></head>
<body>
  <form id="form1" runat="server">
    <asp:Login ID="LoginForm" runat="server" DisplayRememberMe="false" />
  </form>
</body>
</html>
