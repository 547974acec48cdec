<%@ Page Language="C#" Inherits="QuanoBex.Member" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%@ Register TagPrefix="uc" TagName="LanguageSwitch" Src="~/LanguageSwitch.ascx" %>
<%-- The plainest markup of the page QuanoBex.Member (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<asp:Literal ID="litAppTitle" runat="server" />
<asp:Literal ID="Literal1" runat="server" />
<asp1:DornenoMember ID="wpChangePassword" runat="server" />
<div id="divInfoBar" runat="server"></div>
<uc:LanguageSwitch ID="LanguageSwitch" runat="server" />
</form>
</body>
</html>
