<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SingleLogon.aspx.cs" Inherits="Dorneno.SydaFen.SingleLogon" EnableViewState="false" EnableEventValidation="false" EnableViewStateMac="false" Theme="Dorneno" EnableSessionState="false" ValidateRequestMode="Disabled" %>



<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>Dorneno Single Login</title>
  
  <script type="text/javascript" language="javascript">
    function DoSingleLogon() {
      try {
        var bShowLogin = true;
        // For Internet Explorer we attempt to use the VERSION_CONTROL control
        // to do client side collection of single logon data.
        function IsIEBrowser() {
          var agt = navigator.userAgent.toLowerCase();
          return (agt.indexOf("msie") >= 0) || ((agt.indexOf("; trident") >= 0) && (agt.indexOf("; rv:") >= 0));
        }
        if (IsIEBrowser() && (document.getElementById('AutoLogin').value == "1"))
        {
          bShowLogin = false;
          document.write("<object id='VERSION_CONTROL' name='VERSION_CONTROL' classid='clsid:6C270B41-B16C-11D4-8258-204C4F4F5020' style='visibility:hidden; display:none'></object>");
          try {
            VERSION_CONTROL.Authenticate();
            if (document.getElementById('AUTO').value.length == 0)
              bShowLogin = true; // version control failed to authenticate user
            SetCookie('HASDDC', '1', 30000); // If we can instiantiate the version control, DDC should be present too
          } catch (e) {
            bShowLogin = true;
          }
        }
        if (document.getElementById('AutoLogin').value == "3") bShowLogin = false;
        // AutoLogin.value will have been set to "2" by the server if single logon was successful
        if (document.getElementById('AutoLogin').value == "2")
        {
          bShowLogin = false;
          parent.location.href = document.loginform.AUTO.value;
        }
        if (bShowLogin)
          parent.ShowLoginPanel();
      }
      catch (e) { }
    }
    function AutoLoginRedirectUrl() {
      if (document.getElementById('AutoLogin').value == "3") {
        window.setTimeout(LoadJoinNow, 100); //set time out so response is return to EO Client and it do not get hang.
      }
    }
    function LoadJoinNow() {
      //Redirecting to Login.aspx or JoinNowAppStarup.aspx page
      location.href = decodeURIComponent(document.loginform.AUTO.value);
    }
  </script>
  
</head>
<body>
  <form id="loginform" name="loginform" runat="server">
    <input type="hidden" id="UID" name="UID" runat="server" />
    <input type="hidden" id="AUTO" name="AUTO" runat="server" />
    <input type="hidden" id="AutoLogin" name="AutoLogin" value="1" runat="server" />
  </form>
  <script type="text/javascript">
    DoSingleLogon();
  </script>
</body>
</html>
