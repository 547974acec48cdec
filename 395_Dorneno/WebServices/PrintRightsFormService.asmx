<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.PrintRightsFormService, QuanoBex" %>
