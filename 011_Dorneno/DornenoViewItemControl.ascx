<%@ Control Language="C#" Inherits="Dorneno.SydaFen.DornenoViewItemControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.SydaFen.DornenoViewItemControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:HiddenField ID="hdnPageControlClicked" runat="server" />
<div id="wpSettings_left" runat="server"></div>
<asp1:DornenoTreeControl ID="dtc" runat="server" />
<asp1:DornenoButtonBar ID="dbb" runat="server" />
<div id="divMetaData" runat="server"></div>
<div id="hrSeparator" runat="server"></div>
<asp:Label ID="lblNoBookSelected" runat="server" />
<asp:Label ID="lblNoItemSelected" runat="server" />
<asp:Label ID="lblItemDeleted" runat="server" />
<table><tr id="trBookContent" runat="server"></tr></table>
<asp:Panel ID="pnlBookContent" runat="server" />
<asp1:DornenoBookTable ID="dbt" runat="server" />
