<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoPendingItemSummary" %>
<%@ Register TagPrefix="cc1" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoPendingItemSummary (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divsummaryfirstrow" runat="server"></div>
<div id="divsummarydatafirstrow" runat="server"></div>
<a id="hlMoreinfo" runat="server"></a>
<asp:Label ID="lblMoreInfo" runat="server" />
<div id="divsummarysecondrow" runat="server"></div>
<div id="divsummarydatasecondrow" runat="server"></div>
<div id="divShareSettings" runat="server"></div>
<a id="hlShare" runat="server"></a>
<asp:Label ID="lblShare" runat="server" />
<cc1:PopupControlExtender ID="popupPendingItemShareOptions" runat="server" />
<asp:Panel ID="pnlShareSettings" runat="server" />
<div id="lstColumns" runat="server"></div>
<div id="divsummarythirdrow" runat="server"></div>
<div id="divsummarydatathirdrow" runat="server"></div>
