<%@ Control Language="C#" Inherits="DornenoMenuControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control DornenoMenuControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Panel ID="pnlBookContent" runat="server" />
<asp1:DornenoTreeControl ID="dtBooks" runat="server" />
