<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.DornenoFilterField" %>
<%@ Register TagPrefix="cc1" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.DornenoFilterField (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divff" runat="server"></div>
<asp:HiddenField ID="hidflt" runat="server" />
<asp:TextBox ID="txtNonSearchableExternalfld" runat="server" />
<asp:TextBox ID="txtFilter" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtWtrMrk" runat="server" />
<table id="tblBoolFilter" runat="server"></table>
<asp:Image ID="imgBoolFilter" runat="server" />
<asp:Label ID="lblBoolFilter" runat="server" />
<div id="filtersort" runat="server"></div>
<table id="tblSorted" runat="server"></table>
<table><tr id="trSortAsc" runat="server"></tr></table>
<asp:ImageButton ID="imgSortAsc" runat="server" />
<table><tr id="trSortDesc" runat="server"></tr></table>
<asp:ImageButton ID="imgSortDesc" runat="server" />
