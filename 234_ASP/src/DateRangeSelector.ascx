<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DateRangeSelector" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<link href="<%= ResolveUrl("~/MngmntReport.css") %>" rel="stylesheet" type="text/css" />
<div class="Checkbox">
  <asp:CheckBox ID="CheckBoxSpecificTime" runat="server" Text="" OnClick="ShowView()" />
  <asp:Label ID="label" runat="server" AssociatedControlID="CheckBoxSpecificTime" CssClass="CheckBoxLabel"></asp:Label>
</div>
<div class="divDateSelector">
  <div id="Calendar" runat="server" class="Calender">
    <asp:Label class="lblDates" ID="lblStartDate" runat="server"></asp:Label>
  <asp:TextBox ID="txtExpectedStartDate" runat="server" onkeydown="EditFieldKeyDown(this,event)" onkeyup="EditFieldKeyUp(this,event)" onfocus="SetCurrentEditableFocusField(this)" CssClass="editformfield PostponeItemDateTB"></asp:TextBox>
      <asp:Button ID="btnSelectStartdate" runat="server" Text=".." OnClientClick="CalendarButtonClick(this)" CssClass="buttonbase calendarbutton" TabIndex="-1" />
  <ajaxToolkit:CalendarExtender ID="cexStartDatePicker" runat="server" PopupPosition="BottomLeft" Animated="true" TargetControlID="txtExpectedStartDate" PopupButtonID="btnSelectStartdate" />
    <br />
    <asp:Label class="lblDates" ID="lblEndDate" runat="server"></asp:Label>
 <asp:TextBox ID="txtExpectedEndDate" runat="server" onkeydown="EditFieldKeyDown(this,event)" onkeyup="EditFieldKeyUp(this,event)" onfocus="SetCurrentEditableFocusField(this)" CssClass="editformfield PostponeItemDateTB"></asp:TextBox>
      <asp:Button ID="btnSelectEndDate" runat="server" Text=".." OnClientClick="CalendarButtonClick(this)" CssClass="buttonbase calendarbutton" TabIndex="-1" />
  <ajaxToolkit:CalendarExtender ID="cexEndDatePicker" runat="server" PopupPosition="BottomLeft" Animated="true" TargetControlID="txtExpectedEndDate" PopupButtonID="btnSelectEndDate" />
  </div>
  <script type="text/javascript">
  
    var currentlySelectedNode = null; //global variable to hold previous selected node
    var currentlySelectedNodeClass = null; //global variable to hold previous selected node's class

    function TreeView_SelectNode(value, node) {
      EnableGenerateButton("DateRangeSelector");
      var selectedNode = document.getElementById(node.id);
      var nodeId = node.id;
      var index = nodeId.indexOf("DateTreen");
      var nodeNum = 0;
      if (index >= 0) {
        var nodeSubstr = nodeId.substring(index + 9);
        nodeNum = parseInt(nodeSubstr);
      }
      if (currentlySelectedNode == null) //first time node click
      {
        
        currentlySelectedNode = selectedNode;
        currentlySelectedNodeClass = selectedNode.className;
        
      }
      else  //deselect previous node
      {
        currentlySelectedNode.className = "SelectedNodecss";
        currentlySelectedNode = selectedNode;
        currentlySelectedNodeClass = selectedNode.className;
      }
      SetValueHiddenFields(value);
      try{
        TreeView_ToggleNode(ctl00_MainContent_dateRangeSelector_DateTree_Data, nodeNum, document.getElementById('ctl00_MainContent_dateRangeSelector_DateTreen' + nodeNum), ' ', document.getElementById('ctl00_MainContent_dateRangeSelector_DateTreen' + nodeNum + 'Nodes'))
      }catch(exception){
          
      }
      selectedNode.className = "SelectednodeStyle";   //setting the style for currently selected node
    }
    function SetNodeAfterPostback(Node) {
      if (Node != null) {
        var selectedNode = document.getElementById(Node.id);
        currentlySelectedNode = selectedNode;
        currentlySelectedNodeClass = selectedNode.className;
        SetValueHiddenField();
        selectedNode.className = "SelectednodeStyle";
      }
    }

 

    function SetValueHiddenFields(value) {
      var hiddenFieldID = document.getElementById("hidDateRangeTreeNodeId");
      var hiddenFieldValue = document.getElementById("hidTreeValue");
      if (hiddenFieldID && currentlySelectedNode)
      {
        var is_chrome = navigator.userAgent.toLowerCase().indexOf('chrome') > -1;
        if (is_chrome) {
          hiddenFieldID.textContent = currentlySelectedNode.id;
          hiddenFieldValue.textContent = value;
        } else {
          hiddenFieldID.innerText = currentlySelectedNode.id;
          hiddenFieldValue.innerText = value;
        }
        return true;
      }
      return false;
    }

    function ShowView() {
      var vCheckbox = document.getElementById('ctl00_MainContent_dateRangeSelector_CheckBoxSpecificTime');
      var vTree = document.getElementById('ctl00_MainContent_dateRangeSelector_DateTree');
      var vCal = document.getElementById('ctl00_MainContent_dateRangeSelector_Calendar');

      if (vCheckbox.checked) {
        vTree.style.display = 'none';
        vCal.style.display = 'block';
        EnableGenerateButton("DateRangeSelector");
   
      } else {
        vTree.style.display = 'block';
        vCal.style.display = 'none';
        if (currentlySelectedNode != null) {
          EnableGenerateButton("DateRangeSelector");
        } else {
          DisableGenerateButton();
        }
    
      }
    }
  </script>
  
  <asp:HiddenField ID="hidDateRangeTreeNodeId" runat="server" ClientIDMode="Static" />
  <asp:HiddenField ID="hidTreeValue" runat="server" ClientIDMode="Static" />
  <div class="divTreeview">
    <asp:TreeView ID="DateTree" runat="server" SkipLinkText="" ShowExpandCollapse="false" EnableClientScript="true" NodeStyle-CssClass="cssTreeview"></asp:TreeView>
  </div>

</div>
