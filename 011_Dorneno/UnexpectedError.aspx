<%@ Page Language="C#" Inherits="Dorneno.SydaFen.UnexpectedError" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.UnexpectedError (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:DornenoScriptManager ID="ScriptManager1" runat="server" />
<asp2:DornenoUnexpectedErrorControl ID="errControl" runat="server" />
</asp:Content>
