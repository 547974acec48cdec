<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="O365Dialog.aspx.cs" Inherits="Dorneno.SydaFen.O365Dialog" Theme="" EnableViewState="false" EnableEventValidation="false" EnableViewStateMac="false" ValidateRequestMode="Disabled" %>

<!DOCTYPE html>
<html>
<head runat="server">
  <meta charset="UTF-8" />
  <meta name="viewport" content="width=device-width, initial-scale=1.0" />
  <title>JOIN Outlook add-in</title>
  <style>
    body {
      font-family: Arial, sans-serif;
      text-align: center;
      padding: 20px;
    }

    #message {
      margin-bottom: 20px;
      white-space: pre-wrap;
    }

    button {
      padding: 8px 16px;
      font-size: 14px;
      cursor: pointer;
    }

    a {
      color: blue;
      text-decoration: underline;
    }
  </style>
  <script>
    function closeDialog() {
      try {
        Office.context.ui.messageParent("closed");
      } catch (e) {
        console.error(e);
        window.close();
      }
      return false;
    }
  </script>
  <script src="https://appsforoffice.microsoft.com/lib/1.1/hosted/office.js"></script>
</head>
<body>
    <div id="message" runat="server"></div>
    <button onclick="return closeDialog()">OK</button>
</body>
</html>
