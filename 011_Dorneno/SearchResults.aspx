<%@ Page Language="C#" Inherits="Dorneno.SydaFen.SearchResults" %>
<%@ Register TagPrefix="uc" TagName="DornenoSearchResults" Src="~/DornenoSearchResults.ascx" %>
<%-- The plainest markup of the page Dorneno.SydaFen.SearchResults (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:DornenoSearchResults ID="dsr" runat="server" />
</form>
</body>
</html>
