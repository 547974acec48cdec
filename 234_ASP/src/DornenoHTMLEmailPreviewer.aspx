<%@ Page Language="C#" Inherits="Dorneno.SydaFen.DornenoHtmlEmailPreviewer" EnableViewState="false" EnableEventValidation="false" EnableViewStateMac="false" Theme="Dorneno" ValidateRequestMode="Disabled" %>
<%@ Register Assembly="Dorneno.TorraDex" Namespace="Dorneno.TorraDex" TagPrefix="wapl" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title></title>
    <style type="text/css">
      .styleTD
      {
        width: 100px;
        font-weight:bold;
      }
    </style>
   
</head>
<body  style="font-family: Tahoma, Arial, Helvetica, sans-serif;	font-size: 11px;" onresize="resizeViewer()">
    <form id="form1" runat="server">
    
    <wapl:DornenoScriptManager ID="smEditForm" runat="server" EnableScriptGlobalization="true">
      <Services>
        <asp:ServiceReference Path="~/Webservices/BackgroundService.asmx" />
      </Services>
    </wapl:DornenoScriptManager>    
    
    <table ID="tblPageHeader" border='0' cellpadding='0' cellspacing='0' width='100%' height='46' background='images/treeheaderback.png'>
      <tr>
        <td align='left' valign='top'>
          <img alt="" src="images/treemenulogo.png" />          
        </td>
      </tr>
    </table>
    <div>
      <table border='0' cellpadding='0' cellspacing='0' width='100%' height='100%'  >
        <tr>
          <td>
            <table id="tblHeader" border='0' cellpadding='0' cellspacing='0' width='100%' height="100px" background='images/back.png'>
              <tr>
                <td style="vertical-align:top;">
                  <table id="tblIDDetails" border='0' cellpadding='0' cellspacing='0' width='100%'> 
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litSubject" runat="server" Text=" Subject : " />
                      </td>
                      <td>
                        <asp:Literal ID="litSubjectValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                    
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litTo" runat="server" Text=" To : " />
                      </td>
                      <td>
                        <asp:Literal ID="litToValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                    
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litCC" runat="server" Text=" CC : " />
                      </td>
                      <td>
                        <asp:Literal ID="litCCValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                    
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litBCC" runat="server" Text=" BCC : " />
                      </td>
                      <td>
                        <asp:Literal ID="litBCCValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                    
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litFrom" runat="server" Text=" From : " />
                      </td>
                      <td>
                        <asp:Literal ID="litFromValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                    
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litDate" runat="server" Text=" Date : " />
                      </td>
                      <td>
                        <asp:Literal ID="litDateValue" runat="server" Mode="Encode" />
                      </td>
                    </tr>
                  </table>
                </td>
                <td style="vertical-align:top;">
                  <table id="tblAttachments" border='0' cellpadding='0' cellspacing='0' width='100%'>
                    <tr>
                      <td class="styleTD">
                        <asp:Literal ID="litAttachments" runat="server" Text=" Attachments: " />
                      </td>
                    </tr>
                    <tr>
                      <td>
                        <asp:Literal ID="litAttachmentsValue" runat="server" />
                      </td>
                    </tr>
                  </table>
                </td>
              </tr>                                     
            </table>
          </td>
        </tr>
        <tr>
          <td id="tdViewer" style="background-color:White; border-top-color:Blue; border-top-style:solid; border-top-width:thin; vertical-align:top">
            <div id="divPreviewer" runat="server">
            </div>
          </td>
        </tr>
        <tr>
          <td style="vertical-align:bottom;" >
            <table id="tblButtons" border='0' cellpadding='0' cellspacing='0' width='100%' height="50px">
              <tr>
                <td>
                  <asp:Button ID="cmdSend" runat="server" Text="Send" OnClick="cmdSend_Click" /> 
                  <asp:Button ID="cmdCancel" runat="server" Text="Close" OnClientClick="CloseWindow()" />                  
                </td>
              </tr>
            </table> 
          </td>
        </tr>
      </table>               
    </div>
    
    <asp:HiddenField ID="hfSubject" runat="server" />  
    <asp:HiddenField ID="hfSenderAddress" runat="server" />  
    <asp:HiddenField ID="hfSenderName" runat="server" />  
    <asp:HiddenField ID="hfSendAttachment" runat="server" />  
    
    </form>
</body>
</html>
