<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UnexpectedError.aspx.cs" Inherits="Dorneno.SydaFen.UnexpectedError" EnableEventValidation="false" Theme="Dorneno" %>
<%@ Register Assembly="Dorneno.TorraDex" Namespace="Dorneno.TorraDex" TagPrefix="dwapl" %>
<%@ Register Src="~/DornenoUnexpectedErrorControl.ascx" TagName="DornenoUnexpectedErrorControl" TagPrefix="uc" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
  <dwapl:DornenoScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="true" />
  <uc:DornenoUnexpectedErrorControl ID="errControl" runat="server" />
</asp:Content>
