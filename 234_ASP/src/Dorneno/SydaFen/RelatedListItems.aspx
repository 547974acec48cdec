<%@ Page Language="C#" AutoEventWireup="true" Inherits="Dorneno.SydaFen.RelatedListItems" EnableEventValidation="false" EnableViewStateMac="false" Theme="Dorneno" %>
<%@ Register TagPrefix="dorneno" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"></head>
<body class="whitebackground">
  <form id="frmRelatedListItems" runat="server">
    <dorneno:DornenoScriptManager ID="smRelatedDocuments" runat="server" EnableScriptGlobalization="true" EnableScriptLocalization="true">
      <Services>
        <asp:ServiceReference Path="~/WebServices/EditFormServices.asmx" />
        <asp:ServiceReference Path="~/WebServices/ListServices.asmx" />
        <asp:ServiceReference Path="~/Webservices/BackgroundService.asmx" />
      </Services>
    </dorneno:DornenoScriptManager>
		<script>
		var m_sIFrameId = '<%= IFrameId %>';

			function SetParentWindowHeight() {
				RelatedlistitemSetParentWindowHeight(m_sIFrameId);
			}
			// >> Issue/1557
			function onRowClick(evMouseClick, sItemKey, sItemUrl) { // Issue/1507
        if (typeof sItemKey != 'undefined' && sItemKey.length > 0) {
          showItemDetailPopup(sItemKey); // SAH-10982
				}
				return false;
			}
			DornenoEventInit(m_sIFrameId);
			// << Issue/1557
			function showItemDetailPopup(sItemKey) {// SAH-10982
				var sUrl = "<%= Dorneno.TorraDex.Common.DornenoApp.Config.ItemPagePopupWindowShortUrl %>" + sItemKey;
				DornenoEventSend(m_sIFrameId, 'DornenoPendingItem', 'OpenMoreInfo', sUrl); // DWE/8424
				return false;
			}

			function DornenoEventInit(m_sIFrameId) {

				DornenoEventRegisterWindow(m_sIFrameId, null, null);
			}
	
		</script>
		 <div id="divNoAccessMsg" runat="server" class="accessdeniedmessage" visible="false"></div> 
    <dorneno:DornenoBookTable ID="dbtDocumentList" runat="server" GaltaNiaUrl="%1" ShowFilterBar="true" ShowCurrentRecord="false" ResizeColumns="true"
      PaginationAboveList="false" NonScrollingHeader="true" MaxColumns="0" PanelWidth="100%" IncludeCharFilter="false"
      OnRowClick="onRowClick(%1, %2, %3);" ShowActionsDropdown="true" ShowBookFields="true" DoNotShowSettingButton="true" /> 
  </form>
</body>
</html>
<script type="text/javascript" src="Dorneno.TorraDex.Javascript.aspx.relatedlistitems.js.axd?v=24.11.632.37598"></script>
