<%@ Page Language="C#" Inherits="QuanoBex.MergeAddressFrame" %>
<%@ Register TagPrefix="uc" TagName="MergeAddressBooks" Src="~/MergeAddressBooks.ascx" %>
<%-- The plainest markup of the page QuanoBex.MergeAddressFrame (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<uc:MergeAddressBooks ID="MergeAddressBooksControl1" runat="server" />
</form>
</body>
</html>
