<%@ Control Language="C#" Inherits="Dorneno.TorraDex.WfDetailsForm" %>
<%-- The plainest markup of the control Dorneno.TorraDex.WfDetailsForm (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<table id="wflinkinstancedetails" runat="server"></table>
<asp:Label ID="lblWfTitle" runat="server" />
<table id="wfprogresslegend" runat="server"></table>
<div id="lblLegend" runat="server"></div>
<div id="lblLegendActive" runat="server"></div>
<div id="lblLegendActiveTooLate" runat="server"></div>
<div id="lblLegendOnTime" runat="server"></div>
<div id="lblLegendTooLate" runat="server"></div>
<a id="aPrint" runat="server"></a>
