<%@ Page Language="C#" Inherits="Dorneno.SydaFen.info" %>
<%-- The plainest markup of the page Dorneno.SydaFen.info (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<asp:Label ID="lblConfigDllVersion" runat="server" />
<asp:Label ID="lblDataConnCurrentDatabaseVersion" runat="server" />
<asp:Label ID="lblDataConnDbType" runat="server" />
<asp:Label ID="lblDataConnServerVersion" runat="server" />
<asp:PlaceHolder ID="FullTextSettings" runat="server" />
<asp:Label ID="lblConfigLicenseCompanyName" runat="server" />
<asp:PlaceHolder ID="ConfigLicenseModules" runat="server" />
<asp:Label ID="lblConfigLicenseUsers" runat="server" />
<asp:Label ID="lblConfigLicenseViewClients" runat="server" />
<asp:Label ID="lblConfigLicenseDornenoDirectUsers" runat="server" />
<asp:Label ID="lblConfigLicenseWorkstationUsers" runat="server" />
<asp:PlaceHolder ID="ConnectSystemsAllowed" runat="server" />
<asp:PlaceHolder ID="InstalledLinks" runat="server" />
<asp:Label ID="lblConfigDocRoot" runat="server" />
<asp:Label ID="lblConfigDotRoot" runat="server" />
<asp:Label ID="lblConfigScanRoot" runat="server" />
<asp:Label ID="lblConfigScanSource" runat="server" />
<asp:Label ID="lblConfigTempPath" runat="server" />
<asp:Label ID="lblConfigIndexRoot" runat="server" />
<asp:Label ID="lblConfigLimIndexRoot" runat="server" />
<asp:Label ID="lblConfigIndexAspPath" runat="server" />
<asp:Label ID="lblConfigReportRoot" runat="server" />
<asp:Label ID="lblConfigMideTecSite" runat="server" />
<asp:Label ID="lblConfigDDCServerName" runat="server" />
<asp:Label ID="lblConfigReportRootHtml" runat="server" />
<asp:PlaceHolder ID="ConnectServiceUrls" runat="server" />
<asp:Image ID="imgDocker" runat="server" />
<asp:Image ID="imgKuberNetes" runat="server" />
<asp:Image ID="imgWindows" runat="server" />
<asp:Label ID="lblReplicas" runat="server" />
<asp:Label ID="lblPageRequest_LOCAL_ADDR" runat="server" />
<asp:Label ID="lblPageRequest_SERVER_PORT" runat="server" />
<asp:Label ID="lblPageRequest_SERVER_NAME" runat="server" />
<asp:Label ID="lblPageRequest_SERVER_SOFTWARE" runat="server" />
<asp:Label ID="lblPageRequest_HTTP_USER_AGENT" runat="server" />
<asp:Label ID="lblPageRequest_HTTPS" runat="server" />
<asp:Label ID="lblConfigUseSoap" runat="server" />
<asp:Label ID="lblConfigIsProfiling" runat="server" />
<asp:Label ID="lblConfigErrorLogging" runat="server" />
<asp:Label ID="lblConfigUseVersionManagement" runat="server" />
<asp:Label ID="lblConfigSingleLogonEnabled" runat="server" />
<asp:Label ID="lblConfigAllowEditEmail" runat="server" />
<asp:Label ID="lblConfigDefaultRightText" runat="server" />
<asp:Label ID="lblConfigLanguages" runat="server" />
<asp:PlaceHolder ID="ConnectSystems" runat="server" />
</asp:Content>
