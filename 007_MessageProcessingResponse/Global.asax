<%@ Application Inherits="MessageProcessingResponse.Global" Language="C#" %>
