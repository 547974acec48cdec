<%@ Control Language="C#" AutoEventWireup="true" Inherits="Dorneno.SydaFen.DornenoViewReportControl" %>
<%@ Register TagPrefix="dorneno" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %><div id="wpSettings_top" runat="server" class="WebPartEditorHidden" visible="false" style="width:450px">
  <div class="EditorPart" style="padding-left: 10px; padding-bottom: 0px">
    <asp:Label ID="lblSelectReport" runat="server" meta:resourcekey="lblSelectReport" />
    <dorneno:DornenoDropDownList ID="ddlReport" runat="server" Width="400px" />
  </div>
</div>
<div id="ViewGrid" style="height: auto; width: auto;">
  <table id="tblReportView" width="100%" height="100%">
    <tr>
      <td>
        <iframe id="ifReport" runat="server" contenteditable="false" visible="false" width="100%" height="100%" style="background-color:White"></iframe>
        <asp:Label ID="lblNoReport" runat="server" CssClass="webpartmsg" style="white-space: pre-wrap" Visible="false" meta:resourcekey="lblNoReport" />
        <asp:Label ID="lblReportNotFound" runat="server" CssClass="webpartmsg" Visible="false" meta:resourcekey="lblReportNotFound" />
      </td>
    </tr>
  </table>
</div>
<script type="text/javascript" language="javascript">
<%= ClientScriptBlock %>
</script>
