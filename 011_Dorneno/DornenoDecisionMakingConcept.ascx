<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoDecisionMakingConcept" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoDecisionMakingConcept (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:HiddenField ID="hdnDMDKey" runat="server" />
<div id="spanChaptersHeader" runat="server"></div>
<div id="divEditorButtons" runat="server"></div>
<asp:Repeater ID="repConcept" runat="server" />
<input type="hidden" id="inpMainItemKey" runat="server" />
<asp:Button ID="btnStatus" runat="server" />
<asp:UpdatePanel ID="upThumbnailViewer" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp1:DornenoThumbnailViewer ID="wpThumbnailViewer" runat="server" />
