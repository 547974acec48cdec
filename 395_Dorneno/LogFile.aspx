<%@ Page Language="C#" Inherits="QuanoBex.LogFile" %>
<%-- The plainest markup of the page QuanoBex.LogFile (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<asp:Literal ID="ltrlLogFile" runat="server" />
</asp:Content>
