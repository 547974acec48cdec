<%@ Control Language="C#" Inherits="Dorneno.TorraDex.BulkControls.DornenoCreateDeliveryControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.BulkControls.DornenoCreateDeliveryControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divMain" runat="server"></div>
<asp:HiddenField ID="hfBookKey" runat="server" />
<div id="divTree" runat="server"></div>
<asp1:DornenoTreeControl ID="TreeControl" runat="server" />
<div id="divForm" runat="server"></div>
<asp:Label ID="lblFirstDelivery" runat="server" />
<asp:Label ID="lblNumberDeliveries" runat="server" />
<asp:TextBox ID="txtNumberDeliveries" runat="server" />
<asp:CheckBox ID="chkResumeNextYear" runat="server" />
<asp:Label ID="lblDeliveriesUntil" runat="server" />
<asp:Label ID="lblStartNumber" runat="server" />
<asp:Label ID="lblStartYear" runat="server" />
<asp:TextBox ID="txtStartNumber" runat="server" />
<asp:TextBox ID="txtStartYear" runat="server" />
<asp:Label ID="lblFrequency" runat="server" />
<asp:DropDownList ID="ddlFrequency" runat="server" />
<div id="spanQtyNumber" runat="server"></div>
<asp:TextBox ID="txtNoOfDays" runat="server" />
<div id="spanWeekDays" runat="server"></div>
<asp:DropDownList ID="ddlWeekDays" runat="server" />
<asp:Label ID="lblMailingcode" runat="server" />
<asp:DropDownList ID="ddlMailingcode" runat="server" />
<asp:Button ID="btnCreateDelivery" runat="server" />
