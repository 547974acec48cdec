<%@ Control Language="C#" Inherits="DornenoSearchNumberControl" %>
<%-- The plainest markup of the control DornenoSearchNumberControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Label ID="lblQuery" runat="server" />
<asp:TextBox ID="txtQuery" runat="server" />
<asp:HyperLink ID="hlExecute" runat="server" />
