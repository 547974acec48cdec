<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.CustomFunctionsFormService, QuanoBex" %>
