<%@ Control Language="C#" AutoEventWireup="true" Inherits="Dorneno.TorraDex.BulkControls.DornenoBulkAssignActivityToUserControl" %>
<%@ Register TagPrefix="dorneno" Namespace="EditFormControls" Assembly="Dorneno.TorraDex.EditFormControls" %>
<div class="editformbulk" id="divMain" style="overflow: auto;">
    <asp:Panel runat="server" ID="pnlData">
        <div id="divHelpText" class="helpText">
            <img src="images/notificon_info.png" />
            <asp:Label runat="server" ID="lblHelpText"></asp:Label>
        </div>
        <div id="divForwardItem" class="ForwardItemSettingsDiv">
            <div class="row defaultfontforhandlerui">
                <div class="row">
                    <div class="col_3 ForwardItemTextAlign">
                        <dorneno:EditFormFieldDescription ID="effDesc" runat="server" />
                    </div>
                    <div class="col_8 ForwardItemReasonTBDiv">
                        <dorneno:EditFormTextFieldValue ID="effText" Runat="server" />
                    </div>
                </div>
            </div>
            <div class="row">
                <div class="col_3 ForwardItemTextAlign">
                    <asp:Label CssClass="editformfielddesc ForwardLabel" runat="server" ID="lblRemarks" AssociatedControlID="tb_e_Remarks"></asp:Label> 
                </div>
                <div class="col_8 ForwardItemReasonTBDiv">
                    <asp:TextBox runat="server" class="ForwardItemReasonTB" ID="tb_e_Remarks" TextMode="MultiLine"></asp:TextBox>
                </div>
            </div>

        </div>
        <div class="row">
            <div class="pendingitempopupfooter">
                <asp:Button ID="btnSave" runat="server" CssClass="subtitlegreen" OnClientClick="return HandleBulkAssign();" AutoPostBack="false" click="btn_Save" />
            </div>
        </div>
    </asp:Panel>
</div>
<script type="text/javascript">
  var m_sUnknownHandler = '<%= sUnknownHandler %>';
</script>
<script type="text/javascript" src="Dorneno.TorraDex.Javascript.ascx.decosbulkassignactivitiestouserfromuserrole.js.axd?v=24.11.632.37598"></script>
