<%@ Control Language="C#" AutoEventWireup="true" Inherits="Dorneno.SydaFen.DornenoMenuControl" EnableViewState="false" %>
<%@ Register TagPrefix="dorneno" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %><asp:Panel ID="pnlBookContent" runat="server">
  <dorneno:DornenoTreeControl ID="dtBooks" runat="server" NodeIcons="true" BookTypes="" OnSelectedDornenoBookChanged="dtBooks_OnSelectedDornenoBookChanged" />
</asp:Panel>
