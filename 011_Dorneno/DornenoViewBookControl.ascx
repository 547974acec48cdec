<%@ Control Language="C#" Inherits="Dorneno.SydaFen.DornenoViewBookControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.SydaFen.DornenoViewBookControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Panel ID="pnlBookContent" runat="server" />
<asp1:DornenoBookTable ID="dbtContent" runat="server" />
<asp:Label ID="lblNoItemSelected" runat="server" />
<div id="wpSettings_left" runat="server"></div>
<asp1:DornenoTreeControl ID="dtBooks" runat="server" />
