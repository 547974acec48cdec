<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.OverviewFormService, QuanoBex" %>
