<%@ Page Language="C#" Inherits="Dorneno.SydaFen.DornenoHtmlEmailPreviewer" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.DornenoHtmlEmailPreviewer (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<cc1:DornenoScriptManager ID="smEditForm" runat="server" />
<asp:Literal ID="litSubject" runat="server" />
<asp:Literal ID="litSubjectValue" runat="server" />
<asp:Literal ID="litTo" runat="server" />
<asp:Literal ID="litToValue" runat="server" />
<asp:Literal ID="litCC" runat="server" />
<asp:Literal ID="litCCValue" runat="server" />
<asp:Literal ID="litBCC" runat="server" />
<asp:Literal ID="litBCCValue" runat="server" />
<asp:Literal ID="litFrom" runat="server" />
<asp:Literal ID="litFromValue" runat="server" />
<asp:Literal ID="litDate" runat="server" />
<asp:Literal ID="litDateValue" runat="server" />
<asp:Literal ID="litAttachments" runat="server" />
<asp:Literal ID="litAttachmentsValue" runat="server" />
<div id="divPreviewer" runat="server"></div>
<asp:Button ID="cmdSend" runat="server" />
<asp:Button ID="cmdCancel" runat="server" />
<asp:HiddenField ID="hfSubject" runat="server" />
<asp:HiddenField ID="hfSenderAddress" runat="server" />
<asp:HiddenField ID="hfSenderName" runat="server" />
<asp:HiddenField ID="hfSendAttachment" runat="server" />
</form>
</body>
</html>
