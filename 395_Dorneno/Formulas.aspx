<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Formulas" %>
<%@ Register TagPrefix="uc" TagName="FormulaControl" Src="~/FormulaControl.ascx" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.Formulas (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:FormulaControl ID="Formula1" runat="server" />
</form>
</body>
</html>
