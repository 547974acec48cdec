<%@ Control Language="C#" AutoEventWireup="true" CodeFile="DornenoInputControl.ascx.cs" Inherits="DornenoInputControl" EnableViewState="false" %>
<%@ Register Assembly="Dorneno.TorraDex" Namespace="Dorneno.TorraDex" TagPrefix="wapl" %>

<script type="text/javascript">
  function OpenNewItemPopUP(sTitle, sUrl) {
    showpopup(sUrl);
  }  
</script>

<table id="tblInputCtl" runat="server" width="100%" align="left">
  <tr>
    <td align="left">
      <asp:Label ID="lblAddress" runat="server" CssClass="InputWebPartLabelStyle" Text="<%$ Resources:lblAddress.Text %>"></asp:Label>
    </td>
    <td class="InputWebPartTDStyle" align="left">
      <asp:TextBox ID="txtAddress" runat="server" CssClass="inputWebPartTB"></asp:TextBox>
    </td>
    <td>
      <asp:ImageButton ID="imgAddress" runat="server" ImageUrl_Collapse="<%$ Resources:imgButton.ImageUrl_Collapse %>" ImageUrl="<%$ Resources:imgButton.ImageUrl %>" OnClick="imgAddress_OnClick" />
    </td>
    <td align="left">
      <asp:LinkButton ID="lbAddress" runat="server" CssClass="inputWebPartHyperlink" Text="<%$ Resources:lbAddress.Text %>"></asp:LinkButton><br />
    </td>
  </tr>
  <tr>
    <td></td>
    <td colspan="1" align="left">
      <asp:Panel ID="pnlAddress" runat="server" Visible="false" Width="100%">
        <div class="TreeViewDiv" style="width: 100%; height: 200px; overflow: auto;">
          <wapl:DornenoTreeControl ID="dtAddress" runat="server" BookTypes="ADDRESS" OnSelectedDornenoBookChanged="dtAddress_OnSelectedDornenoBooksChanged" />
        </div>
      </asp:Panel>
    </td>
  </tr>
  <tr>
    <td align="left">
      <asp:Label ID="lblContact" runat="server" CssClass="InputWebPartLabelStyle" Text="<%$ Resources:lblContact.Text %>"></asp:Label>
    </td>
    <td class="InputWebPartTDStyle" align="left">
      <asp:TextBox ID="txtContact" runat="server" CssClass="inputWebPartTB"></asp:TextBox>
    </td>
    <td>
      <asp:ImageButton ID="imgContact" runat="server" ImageUrl_Collapse="<%$ Resources:imgButton.ImageUrl_Collapse %>" ImageUrl="<%$ Resources:imgButton.ImageUrl %>" OnClick="imgContact_OnClick" />
    </td>
    <td align="left">
      <asp:LinkButton ID="lbContact" runat="server" CssClass="inputWebPartHyperlink" Text="<%$ Resources:lbContact.Text %>"></asp:LinkButton><br />
    </td>
  </tr>
  <tr>
    <td></td>
    <td colspan="1" align="left">
      <asp:Panel ID="pnlContact" runat="server" Visible="false" Width="100%">
        <div class="TreeViewDiv" style="width: 100%; height: 200px; overflow: auto;">
          <wapl:DornenoTreeControl ID="dtContact" runat="server" BookTypes="CONTACT" OnSelectedDornenoBookChanged="dtContact_OnSelectedDornenoBooksChanged" />
        </div>
      </asp:Panel>
    </td>
  </tr>
  <tr>
    <td align="left">
      <asp:Label ID="lblDocument" runat="server" CssClass="InputWebPartLabelStyle" Text="<%$ Resources:lblDocument.Text %>"></asp:Label>
    </td>
    <td class="InputWebPartTDStyle" align="left">
      <asp:TextBox ID="txtDocument" runat="server" CssClass="inputWebPartTB"></asp:TextBox>
    </td>
    <td>
      <asp:ImageButton ID="imgDocument" runat="server" ImageUrl_Collapse="<%$ Resources:imgButton.ImageUrl_Collapse %>" ImageUrl="<%$ Resources:imgButton.ImageUrl %>" OnClick="imgDocument_OnClick" />
    </td>
    <td align="left">
      <asp:LinkButton ID="lbDocument" runat="server" CssClass="inputWebPartHyperlink" Text="<%$ Resources:lbDocument.Text %>"></asp:LinkButton><br />
    </td>
  </tr>
  <tr>
    <td></td>
    <td colspan="1" align="left">
      <asp:Panel ID="pnlDocument" runat="server" Visible="false" Width="100%">
        <div class="TreeViewDiv" style="width: 100%; height: 200px; overflow: auto;">
          <wapl:DornenoTreeControl ID="dtDocument" runat="server" BookTypes="DOCUMENT" OnSelectedDornenoBookChanged="dtDocument_OnSelectedDornenoBooksChanged" />
        </div>
      </asp:Panel>
    </td>
  </tr>
  <tr></tr>
  <tr>
    <td align="left">
      <asp:Label ID="lblFolder" runat="server" CssClass="InputWebPartLabelStyle" Text="<%$ Resources:lblFolder.Text %>"></asp:Label>
    </td>
    <td class="InputWebPartTDStyle" align="left">
      <asp:TextBox ID="txtFolder" runat="server" CssClass="inputWebPartTB"></asp:TextBox>
    </td>
    <td>
      <asp:ImageButton ID="imgFolder" runat="server" ImageUrl_Collapse="<%$ Resources:imgButton.ImageUrl_Collapse %>" ImageUrl="<%$ Resources:imgButton.ImageUrl %>" OnClick="imgFolder_OnClick" />
    </td>
    <td align="left">
      <asp:LinkButton ID="lbFolder" runat="server" CssClass="inputWebPartHyperlink" Text="<%$ Resources:lbFolder.Text %>"></asp:LinkButton><br />
    </td>
  </tr>
  <tr>
    <td></td>
    <td colspan="1" align="left">
      <asp:Panel ID="pnlFolder" runat="server" Visible="false" Width="100%">
        <div class="TreeViewDiv" style="width: 100%; height: 200px; overflow: auto;">
          <wapl:DornenoTreeControl ID="dtFolder" runat="server" BookTypes="FOLDER" OnSelectedDornenoBookChanged="dtFolder_OnSelectedDornenoBooksChanged" />
        </div>
      </asp:Panel>
    </td>
  </tr>
</table>
<asp:Label ID="lblViewClient" runat="server" Visible="false" Text="<%$ Resources:lblViewClient.Text %>"></asp:Label>
<asp:HiddenField ID="hfAddress" runat="server" />
<asp:HiddenField ID="hfContact" runat="server" />
<asp:HiddenField ID="hfDocument" runat="server" />
<asp:HiddenField ID="hfFolder" runat="server" />
<asp:HiddenField ID="hfVisiblePanel" runat="server" />
<asp:HiddenField ID="hdnModalPopup" runat="server" />
<wapl:DornenoModalPopup ID="dmpModalPopup" runat="server" TargetControlID="hdnModalPopup" />
