<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GaltaNiaDetails.aspx.cs" Inherits="Dorneno.SydaFen.GaltaNiaDetails" EnableEventValidation="false" Theme="Dorneno" %>
<%@ Register Assembly="Dorneno.TorraDex" Namespace="Dorneno.TorraDex" TagPrefix="dwapl" %>
<%@ Register Src="~/DornenoThumbnailViewer.ascx" TagName="DornenoThumbnailViewer" TagPrefix="uc" %>
<%@ Register Src="~/DornenoMainItemDetails.ascx" TagName="DornenoMainItemDetails" TagPrefix="uc" %>


<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
  <dwapl:DornenoScriptManager ID="smRelatedListItems" runat="server" EnableScriptGlobalization="true" EnableScriptLocalization="true" /> 
  <div id="divTop" class="row">
    <div id="divNoAccessMsg" runat="server" class="accessdeniedmessage" visible="false"></div> 
    <uc:DornenoThumbnailViewer ID="wpThumbnailViewer" runat="server" />   
    <uc:DornenoMainItemDetails ID="wpDornenoMainItemDetails" runat="server" />
    <uc:DornenoMainItemDetails ID="wpMetadataDetails" runat="server" Visible="false" /> 
  </div>
  <div id="divBottom" class="row" >
    <div class="pendingitempopupfooter" style="width: 200px;">
      <asp:Button ID="btnOpenItem" runat="server" CssClass="subtitlegreen" OnClientClick="return false;" />
    </div> 
  </div>
</asp:Content>
