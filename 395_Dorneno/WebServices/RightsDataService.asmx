<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.RightsDataService, QuanoBex" %>
